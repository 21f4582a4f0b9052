/*
 * Business layer for project applications that splits its calls between two data-access classes.
 * ApplyDA handles plain record operations, the key lookup and the static full-list read.
 * ApplyExtDA handles the base-info and part-info writes, the queries by reporting unit, accepting
 * unit, state and review committee, and the duplicate-name check. Each method makes a new
 * data-access object per call and returns its result unchanged, so this class adds no checks of
 * its own. The static applies field is read only by GETALLTCgApplies, which queries ApplyDA
 * whenever the field is null or reload is true.
 */
using System;
using System.Data;
using PELVETRO.Common;
using PELVETRO.DAL.Result;
using PELVETRO.DAL.Result.Ext;
using PELVETRO.Model.Result;
namespace PELVETRO.BLL.Result {
    /// <summary>
    /// ApplyBL
    /// </summary>
    public class ApplyBL {
        /// <summary>
        /// Static DataSet shared across the process. GETALLTCgApplies returns it instead of
        /// querying only when it is non-null and reload is false.
        /// </summary>
        private static DataSet applies = null;

        public static DataSet GetAllApplies() {
            return GETALLTCgApplies(false);
        }

        public static DataSet GETALLTCgApplies(bool reload) {
            if (applies == null || reload) {
                ApplyDA _da = new ApplyDA();
                // The fresh result goes straight back to the caller without being stored in
                // applies.
                return _da.GETALLTCgApply();
            } else
                return applies;
        }



        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetPK() {
            ApplyDA _apply = new ApplyDA();
            return _apply.GetPK();
        }

        #region 公共方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Apply apply) {
            ApplyDA _apply = new ApplyDA();
            return _apply.Add(apply);
        }

        /// <summary>
        /// 申报单位新增一条申报的项目的基本信息
        /// </summary>
        public int AddBase(Apply apply) {
            // AddBase, UpdateBase, AddApplyPart and UpdateApplyPart all take the same Apply model,
            // so which columns are written is decided by the ApplyExtDA method called, not by the
            // argument.
            ApplyExtDA _applyExtDA = new ApplyExtDA();
            return _applyExtDA.AddBase(apply);
        }

        /// <summary>
        /// 申报单位修改一条申报的项目的基本信息
        /// </summary>
        public int UpdateBase(Apply apply) {
            ApplyExtDA _applyExtDA = new ApplyExtDA();
            return _applyExtDA.UpdateBase(apply);
        }

        /// <summary>
        /// 申报单位修改一条申报的项目的基本信息
        /// </summary>
        public int AddApplyPart(Apply apply) {
            ApplyExtDA _applyExtDA = new ApplyExtDA();
            return _applyExtDA.AddApplyPart(apply);
        }

        /// <summary>
        /// 申报单位修改一条申报的项目的基本信息
        /// </summary>
        public int UpdateApplyPart(Apply apply) {
            ApplyExtDA _applyExtDA = new ApplyExtDA();
            return _applyExtDA.UpdateApplyPart(apply);
        }

        /// <summary>
        /// 取Model实体
        /// </summary>
        public Apply GetApply(decimal SID) {
            ApplyDA _apply = new ApplyDA();
            return _apply.GetApply(SID);
        }


        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int UpdateApply(Apply apply) {
            ApplyDA _apply = new ApplyDA();
            return _apply.Update(apply);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int DeleteApply(decimal SID) {
            ApplyDA _apply = new ApplyDA();
            // Same decimal-to-int conversion through a string as the other deletes. 7m passes as
            // 7, while a fractional or out-of-range SID throws before anything is deleted.
            return _apply.Delete(int.Parse(SID.ToString()));
        }

        /// <summary>
        /// 根据单位ID得到已经申报或者已提交的项目数据
        /// </summary>
        /// <param name="ReportedId"></param>
        /// <returns></returns>
        public DataSet GetApplySubmitedByReportedId(decimal ReportedId) {
            ApplyExtDA applyExtDA = new ApplyExtDA();
            return applyExtDA.GetApplySubmitedByReportedId(ReportedId);
        }
        /// <summary>
        /// 根据项目SID和状态判断项目是否删除，如果状态大于“已受理”（含已受理）als_state>5,则不允许删除
        /// </summary>
        public int DeleteUserApplyBySid(decimal SID) {
            ApplyExtDA applyExtDA = new ApplyExtDA();
            // Unlike DeleteApply, which goes through ApplyDA after an int conversion, this path
            // keeps SID as a decimal and hands it to ApplyExtDA. The int it returns comes back
            // unchanged.
            return applyExtDA.DeleteUserApplyBySid(SID);
        }
        /// <summary>
        /// 得到省受理单位已受理(SAState)的项目信息
        /// </summary>
        /// <param name="AcceptId">受理单位ID</param>
        public DataSet GetApplySubmitedByAcceptId(decimal AcceptId) {
            ApplyExtDA applyExtDA = new ApplyExtDA();
            return applyExtDA.GetApplySubmitedByAcceptId(AcceptId);
        }

        /// <summary>
        /// 得到部受理单位已受理(SAState)的终评项目信息
        /// </summary>
        /// <param name="AcceptId"></param>
        public DataSet GetApplyJDSubmitedByAcceptId(decimal AcceptId) {
            ApplyExtDA applyExtDA = new ApplyExtDA();
            return applyExtDA.GetApplyJDSubmitedByAcceptId(AcceptId);
        }

        /// <summary>
        /// 得到省受理单位已受理(SAState)审核状态的项目信息
        /// </summary>
        /// <param name="AcceptId">受理单位ID</param>
        public DataSet GetApplySubmitedByAcceptId(decimal AcceptId, string State) {
            // The two-argument forms of GetApplySubmitedByAcceptId and
            // GetApplyJDSubmitedByAcceptId add a State string filter on top of the accepting unit
            // used by the one-argument forms.
            ApplyExtDA applyExtDA = new ApplyExtDA();
            return applyExtDA.GetApplySubmitedByAcceptId(AcceptId, State);
        }

        /// <summary>
        /// 得到部受理单位已受理(SAState)的审核状态的项目信息
        /// </summary>
        public DataSet GetApplyJDSubmitedByAcceptId(decimal AcceptId, string State) {
            ApplyExtDA applyExtDA = new ApplyExtDA();
            return applyExtDA.GetApplyJDSubmitedByAcceptId(AcceptId, State);
        }

        /// <summary>
        /// 通过项目的SID，查询项目的单位申报信息
        /// </summary>
        /// <param name="SID">项目SID</param>
        /// <returns></returns>
        public DataSet GetApplyOptionBySID(decimal SID) {
            ApplyExtDA applyExtDA = new ApplyExtDA();
            return applyExtDA.GetApplyOptionBySID(SID);
        }
        /// <summary>
        /// 需要终评的项目
        /// </summary>
        public DataSet GetCommitteeNeedResult(decimal PJID) {
            // In the Need and NoNeed pairs, the Need queries take only the committee PJID, while
            // the NoNeed queries also narrow by AcceptId.
            ApplyExtDA _applyExtDA = new ApplyExtDA();
            return _applyExtDA.GetCommitteeNeedResult(PJID);
        }

        /// <summary>
        /// 不需要终评的项目
        /// </summary>
        public DataSet GetCommitteeNoNeedResult(decimal AcceptId, decimal PJID) {
            ApplyExtDA _applyExtDA = new ApplyExtDA();
            return _applyExtDA.GetCommitteeNoNeedResult(AcceptId, PJID);
        }
        /// <summary>
        /// GetCommitteeNeedResult
        /// </summary>
        /// <param name="PJID"></param>
        /// <returns></returns>
        public DataSet GetCommitteeNeedJDResult(decimal PJID) {
            // Mirrors GetCommitteeNeedResult with the same single PJID argument but calls the
            // separate JD query in ApplyExtDA.
            ApplyExtDA _applyExtDA = new ApplyExtDA();
            return _applyExtDA.GetCommitteeNeedJDResult(PJID);
        }
        /// <summary>
        /// 不需要终评的项目
        /// </summary>
        public DataSet GetCommitteeNoNeedJDResult(decimal AcceptId, decimal PJID) {
            ApplyExtDA _applyExtDA = new ApplyExtDA();
            return _applyExtDA.GetCommitteeNoNeedJDResult(AcceptId, PJID);
        }
        /// <summary>
        /// 根据项目SID得到项目的状态
        /// </summary>
        public int UpdateResultReg(Apply _param) {
            // Writes through ApplyExtDA.UpdateResultReg with the full Apply model and returns its
            // int. Nothing is read back into the model.
            ApplyExtDA applyExtDA = new ApplyExtDA();
            return applyExtDA.UpdateResultReg(_param);
        }

        /// <summary>
        /// 判断项目是否已经存在
        /// </summary>
        /// <param name="ReportedUnitId">单位ID</param>
        /// <param name="Name">课题名称</param>
        public bool IsExitApplyByName(decimal ReportedUnitId, string Name, DateTime StartDate, DateTime EndDate) {
            ApplyExtDA applyExtDA = new ApplyExtDA();
            // The unit, name, and start and end dates all go to ApplyExtDA for the match. Because
            // they are DateTime values they cannot be null, so a caller without dates must still
            // pass some value.
            return applyExtDA.IsExitApplyByName(ReportedUnitId, Name, StartDate, EndDate);
        }

        /// <summary>
        /// 根据项目SID和年度获取所有的初评提交的数据
        /// </summary>
        public DataSet GetSubmittedApprovalBySIDAndNo(decimal SID, decimal EVAL_ORDER) {
            ApplyExtDA applyExtDA = new ApplyExtDA();
            return applyExtDA.GetSubmittedApprovalBySIDAndNo(SID, EVAL_ORDER);
        }
        /// <summary>
        /// tops is forwarded unchanged as the count limit for the recommended-unit query.
        /// </summary>
        public DataSet GetApplyByRecommendedUnit(int tops) {
            ApplyExtDA ex = new ApplyExtDA();
            return ex.GetApplyByRecommendedUnit(tops);
        }
        #endregion
    }
}
