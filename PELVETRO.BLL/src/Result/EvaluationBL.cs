using System.Data;
using System.Data.SqlClient;
using PELVETRO.Model.Result;
using PELVETRO.DAL.Result;
using PELVETRO.DAL.Result.Ext;
namespace PELVETRO.BLL.Result
{
	/// <summary>
	/// EvaluationBL 的摘要说明。
	/// </summary>
	public class EvaluationBL
	{
		public EvaluationBL()
		{
		}

		/// <summary>
		/// One DataSet shared by every caller in the process; GETALLTCgEvaluations returns it when
		/// it is set and reload is false.
		/// </summary>
		private static DataSet evaluations = null;

		public static DataSet GetAllEvaluations()
		{
			return GETALLTCgEvaluations(false);
		}

		/// <summary>
		/// Get all data from T_CG for drop down lists.
		/// </summary>
		/// <returns></returns>
		public static DataSet GETALLTCgEvaluations(bool reload)
		{
			// When evaluations is null or reload is true, a new EvaluationDA is asked for the data
			// and its DataSet is returned directly.
			if(evaluations == null || reload)
			{
				EvaluationDA tcg = new EvaluationDA();
				return tcg.GETALLTCgEvaluation();
			}
			return evaluations;
		}
		
		///<summary>
		///得到最新Cg对象的主键
		///</summary>
		///<returns>结果集</returns>
		public int GetPK()
		{
			EvaluationDA tcg = new EvaluationDA();
			return tcg.GetPK();
		}
		
		///<summary>
		///增加T_CG的一条记录。
		///</summary>
		///<param name="TCg">T_CG实体类</param>
		///<returns>int</returns>
		public int Add(Evaluation evaluation)
		{
			EvaluationDA tcg = new EvaluationDA();
			return tcg.Add(evaluation);
		}
		
		///<summary>
		///得到指定ID的T_CG。
		///</summary>
		///<param name="id">ID</param>
		///<returns>T_CG</returns>
		public Evaluation GetEvaluation(decimal EVALUATION_SID)
		{
			EvaluationDA tcg = new EvaluationDA();
			return tcg.GetEvaluation(EVALUATION_SID);
		}
		
		///<summary>
		///修改T_CG的一条记录。
		///</summary>
		///<param name="TCg">T_CG实体类</param>
		///<returns>int</returns>
		public int UpdateEvaluation(Evaluation evaluation)
		{
			EvaluationDA tcg = new EvaluationDA();
			return tcg.Update(evaluation);
		}
		
		///<summary>
		///删除T_CG的一条记录。
		///</summary>
		///<param name="ID">T_CG的ID</param>
		///<returns>int 0：删除失败 >1：删除成功</returns>
		public int DeleteEvaluation(decimal EVALUATION_SID)
		{
			EvaluationDA tcg = new EvaluationDA();
			// EVALUATION_SID must be a whole number within int range: 7 becomes 7, while 7.5, 7.0
			// (printed "7.0") or a value above 2147483647 makes int.Parse throw.
			return tcg.Delete(int.Parse(EVALUATION_SID.ToString()));
		}
		
		///<summary>
		///根据评价信息主键查询对应材料
		///</summary>
		///<param name="SID">评价信息主键</param>
		///<returns>DataSet 评价信息相关材料</returns>
		public DataSet GetEvaluationBySID(decimal SID)
		{
			EvaluationExtDA extDa = new EvaluationExtDA();
			return extDa.GetEvaluationBySID(SID);
		}
	}
}
