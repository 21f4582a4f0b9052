/*
 * Runs read-only joins over expert applications (T_CG_ZJSQ), committees and main committees, plus
 * one existence check. Each method builds its own parameter collection and hands a fixed SQL
 * constant to the dal object it inherits. Results come back as raw DataSets, or as a yes/no answer
 * for IsExitRequire.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using HFFramework.Data;
using PELVETRO.Common;
using PELVETRO.Model.Result;

namespace PELVETRO.DAL.Result.Ext
{
    /// <summary>
    /// ExpertApplicationExtDA 的摘要说明
    /// </summary>
    public class ExpertApplicationExtDA : ExpertApplicationDA
    {

        /// <summary>
        /// Returns each application of one user joined to its committee and main committee, newest
        /// APPLY_DATE first. The inner joins leave out any application without a matching committee
        /// or main committee row.
        /// </summary>
        const string GetMyAllRequire_sql = "select z.*,c.*,m.* from  T_CG_ZJSQ z,T_CG_COMMITTEE c,T_CG_MAINCOMMITTEE m"+
                                           " where z.COMMITTEE_SID=c.COMMITTEE_SID and c.PJID=m.PJID and z.USERID=@USERID order by z.APPLY_DATE desc";

        const string IsExitRequire_sql = "select z.* from  T_CG_ZJSQ z,T_CG_COMMITTEE c "+
                                          " where z.COMMITTEE_SID=c.COMMITTEE_SID and c.PJID=@PJID and z.USERID=@USERID ";

        const string GetMyConfirmedEvaluation_sql = "select m.*,c.*,z.* from T_CG_MAINCOMMITTEE m,T_CG_COMMITTEE c,T_CG_ZJSQ z "+
                                                    "where c.COMMITTEE_SID=z.COMMITTEE_SID  and m.PJID=c.PJID AND c.OSTYPE=@OSTYPE AND z.USERID=@USERID AND z.STATE=@STATE "+
                                                    "AND m.ENABLED='1' order by m.PJID DESC";

        //专家查询他的合格 评审的专业结果
        const string GetResultListByCommitteeSid_sql = "select a.*,z.* from T_CG_APPLY a ,T_CG_ZJCGGL z,T_CG_ZJSQ zj where a.SID=z.SID and z.COMMITTEE_SID=@COMMITTEESID "+
                                                     "and zj.COMMITTEE_SID=z.COMMITTEE_SID and zj.USERID=@USERSID ORDER BY a.SID ";
        /// <summary>
        /// 获取相关专委会
        /// </summary>
        /// <param name="usersid"></param>
        /// <returns></returns>
        public DataSet GetMyAllRequire(string usersid)
        {
            QueryParameterCollection qc = new QueryParameterCollection();
            qc.Add("USERID", usersid, DbType.AnsiString);
            return dal.ExecuteDataset(GetMyAllRequire_sql, qc);
        }

        /// <summary>
        /// 专家判断是否已经报名该专委会
        /// </summary>
        /// <param name="PJID"></param>
        /// <param name="usersid"></param>
        /// <returns></returns>
        public bool IsExitRequire(decimal PJID, string usersid)
        {
            QueryParameterCollection qc = new QueryParameterCollection();
            qc.Add("USERID", usersid, DbType.AnsiString);
            qc.Add("PJID", PJID, DbType.VarNumeric);
            DataSet ds = dal.ExecuteDataset(IsExitRequire_sql, qc);
            // Returns true as soon as the user has any application under any committee of the
            // given PJID. A null DataSet counts as not found.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// 获取已通过的专委会
        /// </summary>
        /// <param name="OsType"></param>
        /// <param name="UserSid"></param>
        /// <param name="State"></param>
        /// <returns></returns>
        public DataSet GetMyConfirmedEvaluation(char OsType, decimal UserSid, char State)
        {
            QueryParameterCollection qc = new QueryParameterCollection();
            // The decimal user id is sent as text, so 1001 becomes "1001", and the two single
            // characters are bound as fixed-length strings. The SQL also keeps only main
            // committees with ENABLED='1' and lists the newest PJID first.
            qc.Add("USERID", UserSid.ToString(), DbType.AnsiString);
            qc.Add("OSTYPE", OsType, DbType.AnsiStringFixedLength);
            qc.Add("STATE", State, DbType.AnsiStringFixedLength);
            return dal.ExecuteDataset(GetMyConfirmedEvaluation_sql, qc);
        }

        /// <summary>
        /// 根据专委会获取专家评审合格的 项目结果列表
        /// </summary>
        /// <param name="COMMITTEESID"></param>
        /// <param name="USERSID"></param>
        /// <returns></returns>
        public DataSet GetResultListByCommitteeSid(decimal COMMITTEESID,decimal USERSID)
        {
            QueryParameterCollection qc = new QueryParameterCollection();
            // Results are limited to the committee and also require the user to have an
            // application row in that same committee, so a user without one gets an empty set. If
            // the user has several such application rows, each result row repeats once per row.
            qc.Add("COMMITTEESID", COMMITTEESID, DbType.AnsiString);
            qc.Add("USERSID", USERSID.ToString(), DbType.String);
            return dal.ExecuteDataset(GetResultListByCommitteeSid_sql, qc);
        }
    }
}
