/*
 * Business layer for review committee experts that forwards calls to two data-access classes.
 * CommitteePersionDA handles record operations, the key lookup and the static full list.
 * CommitteePersionExtDA handles the expert queries and the project-to-expert assignment writes.
 * Most query methods come in PJ and JD pairs with identical parameters that call separate data
 * methods. GetPJCheckedCommittee and GetJDCheckedCommittee instead share one data method and
 * differ only in a fixed "1" or "2" argument. Assignment can be done for a whole technology area,
 * for a DataSet of projects, or for one project by checking, deleting and saving.
 */
using System.Data;
using PELVETRO.Common;
using PELVETRO.DAL.Result;
using PELVETRO.DAL.Result.Ext;
using PELVETRO.Model.Result;
namespace PELVETRO.BLL.Result {
    /// <summary>
    /// CommitteePersionBL
    /// </summary>
    public class CommitteePersionBL {
        /// <summary>
        /// Static DataSet shared by all instances. GETALLTCgCommittees returns it instead of
        /// querying only when it is non-null and reload is false.
        /// </summary>
        private static DataSet committeepersions = null;

        public static DataSet GetAllCommitteePersions() {
            return GETALLTCgCommittees(false);
        }

        public static DataSet GETALLTCgCommittees(bool reload) {
            if (committeepersions == null || reload) {
                CommitteePersionDA _da = new CommitteePersionDA();
                // The query result is returned without being stored in committeepersions.
                return _da.GETALLTCgCommittee();
            } else
                return committeepersions;
        }



        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetPK() {
            CommitteePersionDA _committeepersion = new CommitteePersionDA();
            return _committeepersion.GetPK();
        }

        #region 公共方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(CommitteePersion committeepersion) {
            CommitteePersionDA _committeepersion = new CommitteePersionDA();
            return _committeepersion.Add(committeepersion);
        }

        /// <summary>
        /// 取Model实体
        /// </summary>
        public CommitteePersion GetCommitteePersion(decimal COMMITTEE_SID) {
            CommitteePersionDA _committeepersion = new CommitteePersionDA();
            return _committeepersion.GetCommitteePersion(COMMITTEE_SID);
        }


        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int UpdateCommitteePersion(CommitteePersion committeepersion) {
            CommitteePersionDA _committeepersion = new CommitteePersionDA();
            return _committeepersion.Update(committeepersion);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int DeleteCommitteePersion(decimal COMMITTEE_SID) {
            CommitteePersionDA _committeepersion = new CommitteePersionDA();
            // COMMITTEE_SID passes through its string into int.Parse, so 12m becomes 12, and a
            // fractional or out-of-range value throws before the delete.
            return _committeepersion.Delete(int.Parse(COMMITTEE_SID.ToString()));
        }

        /// <summary>
        /// 所有初评专家
        /// </summary>
        public DataSet GetPJCheckedCommittee(decimal pjid, string state) {
            CommitteePersionExtDA _committeepersionExtDA = new CommitteePersionExtDA();

            // Passes the literal "1" as the second argument to GetCommitteePersions.
            // GetJDCheckedCommittee sends "2" to the same method, so this fixed value alone
            // separates the two lists, and changing it changes which experts come back.
            return _committeepersionExtDA.GetCommitteePersions(pjid, "1", state);
        }

        /// <summary>
        /// 所有终评专家
        /// </summary>
        public DataSet GetJDCheckedCommittee(decimal pjid, string state) {
            CommitteePersionExtDA _committeepersionExtDA = new CommitteePersionExtDA();

            // Same call as GetPJCheckedCommittee with "2" in place of "1"; pjid and state are
            // forwarded as given.
            return _committeepersionExtDA.GetCommitteePersions(pjid, "2", state);
        }

        /// <summary>
        /// 根据评委会ID和上级隶属机构ID查询数据
        /// </summary>
        /// <param name="PJID">评委会ID</param>
        /// <param name="HightechArea">高新技术领域ID</param>
        public DataSet GetPJTaskedCommitteePersionsByHightechArea(decimal PJID, string HightechArea) {
            CommitteePersionExtDA _committeepersionExtDA = new CommitteePersionExtDA();

            // HightechArea is forwarded as an unchecked string. Here the PJ and JD variants call
            // separate data methods rather than passing a flag as the checked lists do.
            return _committeepersionExtDA.GetPJTaskedCommitteePersionsByHightechArea(PJID, HightechArea);
        }
        /// <summary>
        /// 根据评委会ID和上级隶属机构ID查询数据
        /// </summary>
        /// <param name="PJID">评委会ID</param>
        /// <param name="HightechArea">高新技术领域ID</param>
        public DataSet GetJDTaskedCommitteePersionsByHightechArea(decimal PJID, string HightechArea) {
            CommitteePersionExtDA _committeepersionExtDA = new CommitteePersionExtDA();

            return _committeepersionExtDA.GetJDTaskedCommitteePersionsByHightechArea(PJID, HightechArea);
        }

        /// <summary>
        /// 根据评委会ID和专家SID查询数据
        /// </summary>
        /// <param name="PJID">评委会ID</param>
        /// <param name="SID">专家SID</param>
        public DataSet GetPJTaskedCommitteePersionsBySID(decimal PJID, decimal SID) {
            CommitteePersionExtDA _committeepersionExtDA = new CommitteePersionExtDA();

            // Looks up by committee and expert together, whereas GetPJCommitteePersionsBySID below
            // takes the expert SID alone.
            return _committeepersionExtDA.GetPJTaskedCommitteePersionsBySID(PJID, SID);
        }
        /// <summary>
        /// 根据评委会ID和专家SID查询数据
        /// </summary>
        /// <param name="PJID">评委会ID</param>
        /// <param name="SID">专家SID</param>
        public DataSet GetJDTaskedCommitteePersionsBySID(decimal PJID, decimal SID) {
            CommitteePersionExtDA _committeepersionExtDA = new CommitteePersionExtDA();

            return _committeepersionExtDA.GetJDTaskedCommitteePersionsBySID(PJID, SID);
        }

        /// <summary>
        /// GetPJResultByCommitteePersionsID
        /// 根据专家SID得到专家的评委会SID
        /// </summary>
        /// <returns></returns>
        public DataSet GetPJResultByCommitteePersionsID(decimal PJID, decimal CommitteePersionsID) {
            CommitteePersionExtDA _committeepersionExtDA = new CommitteePersionExtDA();
            // PJID and the expert key are passed in that order. The JD variant below takes the
            // same two arguments but calls its own data method.
            return _committeepersionExtDA.GetPJResultByCommitteePersionsID(PJID, CommitteePersionsID);
        }

        /// <summary>
        /// GetJDResultByCommitteePersionsID
        /// 根据专家SID得到专家的评委会SID
        /// </summary>
        /// <returns></returns>
        public DataSet GetJDResultByCommitteePersionsID(decimal PJID, decimal CommitteePersionsID) {
            CommitteePersionExtDA _committeepersionExtDA = new CommitteePersionExtDA();
            return _committeepersionExtDA.GetJDResultByCommitteePersionsID(PJID, CommitteePersionsID);
        }

        /// <summary>
        /// 根据评委会ID删除专家信息
        /// </summary>
        /// <param name="COMMITTEESID"></param>
        /// <returns></returns>
        public int DeleteFromExpertJoinResultByCommitteeSid(decimal COMMITTEESID) {
            CommitteePersionExtDA _committeepersionExtDA = new CommitteePersionExtDA();
            // Uses CommitteePersionExtDA with COMMITTEESID kept as a decimal. By contrast,
            // DeleteCommitteePersion removes by COMMITTEE_SID through CommitteePersionDA after an
            // int conversion.
            return _committeepersionExtDA.DeleteFromExpertJoinResultByCommitteeSid(COMMITTEESID);
        }
        /// <summary>
        /// 根据高新技术领域得到项目查询结果
        /// </summary>
        /// <param name="PJID">评委会ID</param>
        /// <param name="HightechArea">高新技术领域</param>
        /// <returns></returns>
        public DataSet GetApplyByHightechAreaAndPjid(decimal PJID, string HightechArea) {
            CommitteePersionExtDA _committeepersionExtDA = new CommitteePersionExtDA();
            // Argument order here is PJID first, then the area string.
            return _committeepersionExtDA.GetApplyByHightechAreaAndPjid(PJID, HightechArea);

        }
        /// <summary>
        /// 根据高新技术领域把项目分配给专家
        /// </summary>
        /// <param name="HightechArea">高新技术领域</param>
        /// <param name="COMMITTEESID">评委会SID</param>
        public void SaveResultExpertByHightechArea(string HightechArea, decimal COMMITTEESID) {
            CommitteePersionExtDA _committeepersionExtDA = new CommitteePersionExtDA();
            // Argument order is area first, then committee SID, the reverse of
            // GetApplyByHightechAreaAndPjid. The method returns void, so it gives the caller no
            // count of rows written.
            _committeepersionExtDA.SaveResultExpertByHightechArea(HightechArea, COMMITTEESID);
        }

        /// <summary>
        /// 根据项目得到专家和长评员查询结果
        /// </summary>
        /// <param name="ApplyDataSet">专家申报信息</param>
        /// <param name="COMMITTEESID">评委会SID</param>
        public void SaveResultExpertByApplyDataSet(DataSet ApplyDataSet, decimal COMMITTEESID) {
            CommitteePersionExtDA _committeepersionExtDA = new CommitteePersionExtDA();
            // The caller's DataSet is passed through without any check for null or for rows;
            // reading its tables is left to CommitteePersionExtDA.
            _committeepersionExtDA.SaveResultExpertByApplyDataSet(ApplyDataSet, COMMITTEESID);
        }

        /// <summary>
        /// 项目SID获取是否已经分配专家SID
        /// </summary>
        /// <param name="SID">项目SID</param>
        /// <param name="COMMITTEESID">评委会SID</param>
        public bool IsResultExpertByOneApply(decimal SID, decimal COMMITTEESID) {
            // IsResultExpertByOneApply, DeleteResultExpertByOneApply and
            // SaveResultExpertByOneApply all key on a project SID and a committee SID. A caller
            // reassigning one project can check, delete, then save, but this class does not
            // enforce that order.
            CommitteePersionExtDA _committeepersionExtDA = new CommitteePersionExtDA();
            return _committeepersionExtDA.IsResultExpertByOneApply(SID, COMMITTEESID);
        }

        /// <summary>
        /// 删除项目已分配的专家
        /// </summary>
        /// <param name="SID">项目SID</param>
        /// <param name="COMMITTEESID">评委会SID</param>
        public int DeleteResultExpertByOneApply(decimal SID, decimal COMMITTEESID) {
            CommitteePersionExtDA _committeepersionExtDA = new CommitteePersionExtDA();
            return _committeepersionExtDA.DeleteResultExpertByOneApply(SID, COMMITTEESID);
        }

        /// <summary>
        /// 通过项目单个分配专家
        /// </summary>
        /// <param name="apply">项目</param>
        /// <param name="COMMITTEESID">评委会SID</param>
        public void SaveResultExpertByOneApply(Apply apply, decimal COMMITTEESID) {
            CommitteePersionExtDA _committeepersionExtDA = new CommitteePersionExtDA();
            // Takes the whole Apply model rather than just its SID, unlike the check and delete
            // calls, and returns nothing.
            _committeepersionExtDA.SaveResultExpertByOneApply(apply, COMMITTEESID);
        }

        /// <summary>
        /// 根据专家SID得到该专家信息
        /// </summary>
        /// <param name="SID"></param>
        /// <returns></returns>
        public DataSet GetPJCommitteePersionsBySID(decimal SID) {
            CommitteePersionExtDA _committeepersionExtDA = new CommitteePersionExtDA();
            // GetPJCommitteePersionsBySID and GetJDCommitteePersionsBySID take only the expert
            // SID, while the Tasked BySID methods above also need a PJID.
            return _committeepersionExtDA.GetPJCommitteePersionsBySID(SID);
        }

        public DataSet GetJDCommitteePersionsBySID(decimal SID) {
            CommitteePersionExtDA _committeepersionExtDA = new CommitteePersionExtDA();
            return _committeepersionExtDA.GetJDCommitteePersionsBySID(SID);
        }


        #endregion
    }
}
