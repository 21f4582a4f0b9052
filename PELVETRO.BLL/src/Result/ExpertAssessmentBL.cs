/*
 * Handles expert assessment records. Plain create, read, update and delete go to
 * ExpertAssessmentDA, while lookups by committee, project and OSTYPE go to ExpertAssessmentExtDA,
 * each created per call. A static DataSet field and a reload flag sit in front of the full
 * listing, and GetPK is exposed beside Add.
 */
using System.Data;
using PELVETRO.Model.Result;
using PELVETRO.DAL.Result;
using PELVETRO.DAL.Result.Ext;
namespace PELVETRO.BLL.Result
{
	public class ExpertAssessmentBL
	{

		private static DataSet expertassessments=null;
		
		public static DataSet GetAllExpertAssessments()
		{
			return GETALLTCgZjjdpss(false);
		}
		public static DataSet GETALLTCgZjjdpss(bool reload)
		{
			// When the field is null or reload is true, the data layer's result is returned
			// straight to the caller.
			if(expertassessments==null || reload)
			{
				ExpertAssessmentDA da = new ExpertAssessmentDA();
				return(da.GETALLTCgZjjdps());
			}
			else return expertassessments;
		}

		#region 添加
		public int GetPK()
		{
			ExpertAssessmentDA da=new ExpertAssessmentDA();
			return da.GetPK();
		}
		public int Add(PELVETRO.Model.Result.ExpertAssessment expertassessment)
		{
			ExpertAssessmentDA da = new ExpertAssessmentDA();
			return da.Add(expertassessment);
		}
		#endregion

		#region 修改
		public ExpertAssessment GetExpertAssessment(decimal CORD_ID)
		{
			ExpertAssessmentDA da = new ExpertAssessmentDA();
			return da.GetExpertAssessment(CORD_ID);
		}

		public int UpdateExpertAssessment(ExpertAssessment expertassessment)
		{
			ExpertAssessmentDA da = new ExpertAssessmentDA();
			return da.Update(expertassessment);
		}
		#endregion

		#region 删除
		public int DeleteExpertAssessment(decimal CORD_ID)
		{
			ExpertAssessmentDA da = new ExpertAssessmentDA();
			// The decimal becomes an int through its text: 12m gives "12" and then 12. A value
			// printed with a decimal point, such as 12.5m or 12.0m, makes int.Parse throw
			// FormatException, and one above int.MaxValue throws OverflowException.
			return da.Delete(int.Parse(CORD_ID.ToString()));
		}
		#endregion

		#region extends
		/// <summary>
		/// 根据鉴定委员会Sid和SID查询专家鉴定评审书
		/// </summary>
		/// <param name="CommitteeSid"></param>
		/// <param name="SID"></param>
		/// <param name="OSTYPE"></param>
		/// <returns></returns>
		public ExpertAssessment GetExpertAssessmentByCommitteeSidAndSID(decimal CommitteeSid,decimal SID, char OSTYPE)
			{
				ExpertAssessmentExtDA _Param = new ExpertAssessmentExtDA();
				// OSTYPE is a char here but a string in the two list lookups below, so callers
				// pass it in different forms.
				return _Param.GetExpertAssessmentByCommitteeSidAndSID(CommitteeSid,SID,OSTYPE);
			}

		public DataSet GetExpertAssessmentedListByPJIDAndSID(decimal PJID,decimal SID,string OSTYPE)
		{
			ExpertAssessmentExtDA _Param = new ExpertAssessmentExtDA();
			return _Param.GetExpertAssessmentedListByPJIDAndSID(PJID,SID,OSTYPE);
		}
		/// <summary>
		/// 根据鉴定鉴定委员会id和OSTYPE查询已经评审了的专家评审意见
		/// </summary>
		/// <param name="CID"></param>
		/// <param name="OSTYPE"></param>
		/// <returns></returns>
		public DataSet GetExpertAssessmentedListByCID(decimal CID,string OSTYPE)
		{
			ExpertAssessmentExtDA _Param = new ExpertAssessmentExtDA();
			return _Param.GetExpertAssessmentedListByCID(CID,OSTYPE);
		}
		#endregion

	}
}
