/*
 * Extends SubmittedApprovalDA with its own insert and update for T_CG_SBSP. Both bind the same six
 * parameters from a SubmittedApproval model and find the row by UPID. The insert always writes 0
 * into EVAL_ORDER. The update leaves EVAL_ORDER as it is, so a value set elsewhere survives later
 * updates.
 */
using System;
using System.Data;

using HFFramework.Data;

using PELVETRO.Common;
using PELVETRO.Model.Result;
using PELVETRO.Model;

namespace PELVETRO.DAL.Result.Ext
{
    /// <summary>
    /// 提交审批数据访问
    /// </summary>
    public class SubmittedApprovalExtDA : SubmittedApprovalDA
    {
        #region SQL
        /// <summary>
        /// EVAL_ORDER is a literal 0 in the VALUES list, so no parameter is needed for it and the
        /// model has no say over it.
        /// </summary>
        private const string user_add_sql = "insert into T_CG_SBSP "
                                           + " (UPID,SID,ACCEPTID,REPORTEDID,REPORTEDTIME,STATE,EVAL_ORDER) values"
                                           + " (@UPID,@SID,@ACCEPTID,@REPORTEDID,@REPORTEDTIME,@STATE,0)";

       /// <summary>
       /// UPID appears only in WHERE, so the key cannot change. EVAL_ORDER is absent from SET and
       /// keeps its stored value.
       /// </summary>
       private const string UPDATE_TCgSbsp = "update T_CG_SBSP "
                                           + " set SID=@SID,ACCEPTID=@ACCEPTID,REPORTEDID=@REPORTEDID,REPORTEDTIME=@REPORTEDTIME,STATE=@STATE "
                                           + " WHERE UPID=@UPID";
       #endregion
        #region AddUserSubmittedApproval 增加及修改提交审批信息
        /// <summary>
        /// 增加提交审批信息
        /// </summary>
        /// <param name="_param">提交审批信息</param>
        /// <returns>受影响的行数</returns>
        public int AddUserSubmittedApproval(PELVETRO.Model.Result.SubmittedApproval _param)
        {
            QueryParameterCollection pc = new QueryParameterCollection();

            // The insert takes UPID from the model, so the caller must have set a key before
            // calling.
            pc.Add("UPID", _param.UPID, DbType.VarNumeric);
            pc.Add("SID", _param.SID, DbType.VarNumeric);
            pc.Add("ACCEPTID", _param.ACCEPTID, DbType.VarNumeric);
            pc.Add("REPORTEDID", _param.REPORTEDID, DbType.VarNumeric);
            pc.Add("REPORTEDTIME", _param.REPORTEDTIME, DbType.DateTime);
            // STATE is bound as a Unicode string here, not as the ANSI type used for text
            // elsewhere.
            pc.Add("STATE", _param.STATE, DbType.String);
            return dal.ExecuteNonQuery(user_add_sql, pc);
        }
        /// <summary>
        /// Builds the same parameters as the insert but runs the UPDATE; a UPID with no row changes
        /// nothing.
        /// </summary>
        public int UpdateUserSubmittedApproval(PELVETRO.Model.Result.SubmittedApproval _param)
        {
            QueryParameterCollection pc = new QueryParameterCollection();

            pc.Add("UPID", _param.UPID, DbType.VarNumeric);
            pc.Add("SID", _param.SID, DbType.VarNumeric);
            pc.Add("ACCEPTID", _param.ACCEPTID, DbType.VarNumeric);
            pc.Add("REPORTEDID", _param.REPORTEDID, DbType.VarNumeric);
            pc.Add("REPORTEDTIME", _param.REPORTEDTIME, DbType.DateTime);
            pc.Add("STATE", _param.STATE, DbType.String);
            return dal.ExecuteNonQuery(UPDATE_TCgSbsp, pc);
        }
        #endregion

    }
}
