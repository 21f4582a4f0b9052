/*
 * Handles identification approval records. Plain create, read, update and delete go to
 * IdentificationApprovalDA. Lookups by SID together with a reported id or an identification number
 * go to IdentificationApprovalExtDA. Each method creates its own data-access object, so nothing is
 * held between calls except the static listing field.
 */
using System.Data;
using PELVETRO.Model.Result;
using PELVETRO.DAL.Result;
using PELVETRO.DAL.Result.Ext;

namespace PELVETRO.BLL.Result
{
	public class IdentificationApprovalBL
	{
		private static DataSet identificationapprovals=null;

		public static DataSet GetAllIdentificationApprovals()
		{
			return GETALLTCgJdsqsps(false);
		}
		public static DataSet GETALLTCgJdsqsps(bool reload)
		{
			// A null field or a true reload sends the call to the data layer, whose DataSet is
			// returned directly.
			if(identificationapprovals==null || reload)
			{
				IdentificationApprovalDA da = new IdentificationApprovalDA();
				return(da.GETALLTCgJdsqsp());
			}
			else return identificationapprovals;
		}

		#region 添加
		public int GetPK()
		{
			IdentificationApprovalDA da=new IdentificationApprovalDA();
			return da.GetPK();
		}
		public int Add(IdentificationApproval identificationapproval)
		{
			IdentificationApprovalDA da = new IdentificationApprovalDA();
			return da.Add(identificationapproval);
		}
		#endregion

		#region 修改
		public IdentificationApproval GetIdentificationApproval(decimal UPID)
		{
			IdentificationApprovalDA da = new IdentificationApprovalDA();
			return da.GetIdentificationApproval(UPID);
		}

		public int UpdateIdentificationApproval(IdentificationApproval identificationapproval)
		{
			IdentificationApprovalDA da = new IdentificationApprovalDA();
			return da.Update(identificationapproval);
		}
		#endregion

		#region 删除
		public int DeleteIdentificationApproval(decimal UPID)
		{
			IdentificationApprovalDA da = new IdentificationApprovalDA();
			// Converts UPID to int through its text, so it must be a whole number printed without
			// a decimal point that fits in an int. For example, 40m becomes 40, while 40.5m throws
			// FormatException.
			return da.Delete(int.Parse(UPID.ToString()));
		}
		#endregion

		public int AddUserIdentificationApproval(IdentificationApproval _param)
		{
			IdentificationApprovalExtDA da = new IdentificationApprovalExtDA();
			// Inserts through the extension data layer rather than through the Add above.
			return da.AddUserIdentificationApproval(_param);
		}

		public bool IsExitIdentificationApproval(decimal SID ,decimal REPORTEDID)
		{
			IdentificationApprovalExtDA da = new IdentificationApprovalExtDA();
			// Answers only whether a record exists for this SID and reported id.
			// GetIdentificationApprovalBySIDAndReportedID below fetches the record for the same
			// pair.
			return da.IsExitIdentificationApproval(SID,REPORTEDID);
		}

		public IdentificationApproval GetIdentificationApprovalBySIDAndReportedID(decimal SID ,decimal REPORTEDID)
		{
			IdentificationApprovalExtDA da = new IdentificationApprovalExtDA();
			return da.GetIdentificationApprovalBySIDAndReportedID(SID,REPORTEDID);
		}
		/// <summary>
		/// 根据SID和鉴定申请鉴定书编号查询
		/// </summary>
		/// <param name="SID"></param>
		/// <param name="IDENTICATION"></param>
		/// <returns></returns>
		public DataSet GetIdentificationApprovalBySIDAndNO(decimal SID ,decimal IDENTICATION)
		{
			IdentificationApprovalExtDA da = new IdentificationApprovalExtDA();
			return da.GetIdentificationApprovalBySIDAndNO(SID,IDENTICATION);
		}
	}
}
