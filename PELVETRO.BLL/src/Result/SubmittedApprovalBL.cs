/*
 * Business layer for SubmittedApproval records over SubmittedApprovalDA, with the per-user
 * submission insert going through SubmittedApprovalExtDA. Every method creates its data-access
 * object per call. The static submittedapprovals field is read by the list methods.
 */
using System.Data;
using PELVETRO.DAL.Result;
using PELVETRO.DAL.Result.Ext;
using PELVETRO.Model.Result;

namespace PELVETRO.BLL.Result
{
    public class SubmittedApprovalBL
    {
        //获得列表
        private static DataSet submittedapprovals = null;
        public static DataSet GetAllSubmittedApprovals()
        {
            return GETALLTCgSbsps(false);            
        }
        /// <summary>
        /// 得到所有列表数据
        /// </summary>
        /// <param name="reload">是否重新加载数据库</param>
        /// <returns>Dataset</returns>
        public static DataSet GETALLTCgSbsps(bool reload)
        {
            // A null field or reload true returns the fresh GETALLTCgSbsp result without assigning
            // it to submittedapprovals. Otherwise the field is returned.
            if (submittedapprovals == null || reload)
            {
                SubmittedApprovalDA dlSubmittedApproval = new SubmittedApprovalDA();
                return dlSubmittedApproval.GETALLTCgSbsp();
            }
            return submittedapprovals;
        }
        public int GetPK()
        {
            SubmittedApprovalDA dl = new SubmittedApprovalDA();
            return dl.GetPK();
        }

        public int Add(SubmittedApproval submittedapproval)
        {
            SubmittedApprovalDA dl = new SubmittedApprovalDA();
            return dl.Add(submittedapproval);
        }


        public SubmittedApproval GetSubmittedApproval(decimal UPID)
        {
            SubmittedApprovalDA dl = new SubmittedApprovalDA();
            return dl.GetSubmittedApproval(UPID);
        }


        public int UpdateSubmittedApproval(SubmittedApproval submittedapproval)
        {
            SubmittedApprovalDA dl = new SubmittedApprovalDA();
            return dl.Update(submittedapproval);
        }


        /// <summary>
        /// UPID becomes an int through its string form, so a scaled value like 3.0 ("3.0") or one
        /// outside int range makes int.Parse throw.
        /// </summary>
        public int DeleteSubmittedApproval(decimal UPID)
        {
            SubmittedApprovalDA dl = new SubmittedApprovalDA();
            return dl.Delete(int.Parse(UPID.ToString()));
        }

        /// <summary>
        /// 今日我要申报
        /// </summary>
        /// <param name="submittedapproval"></param>
        /// <returns></returns>
        public int AddUserSubmittedApproval(SubmittedApproval submittedapproval)
        {
            SubmittedApprovalExtDA dl = new SubmittedApprovalExtDA();
            return dl.AddUserSubmittedApproval(submittedapproval);
        }

    }
}
