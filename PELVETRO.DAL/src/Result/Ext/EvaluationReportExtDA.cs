/*
 * Finds evaluation reports in T_CG_PJBG by SID together with either a committee key or a PJID. The
 * two single-report lookups read only REPORTID from the first matching row, then load the full
 * EvaluationReport through a new EvaluationReportDA. They return null when nothing matches. The
 * committee lookup returns the raw rows.
 */
using PELVETRO.Model.Result;
using System.Data;

namespace PELVETRO.DAL.Result.Ext
{
    public class EvaluationReportExtDA : EvaluationReportDA
    {
        private const string GetEvaluationReportBySIDAndCommitteeSid_sql = "select * from T_CG_PJBG where SID=@SID and COMMITTEE_SID=@CommitteeSid";
        /// <summary>
        /// The join through T_CG_COMMITTEE means a report is found only when its committee row
        /// carries the given PJID.
        /// </summary>
        private const string GetEvaluationReportBySIDAndPJID_sql = "select r.* from T_CG_PJBG r ,T_CG_COMMITTEE c where r.COMMITTEE_SID=c.COMMITTEE_SID and r.SID=@SID and c.PJID=@PJID ";
        private const string GetEvaluationReportByCommitteeSid_sql = "select * from T_CG_PJBG where  COMMITTEE_SID=@CommitteeSid";

        public EvaluationReport GetEvaluationReportBySIDAndCommitteeSid(decimal SID, decimal CommitteeSid)
        {
            HFFramework.Data.QueryParameterCollection queryParameters = new HFFramework.Data.QueryParameterCollection();
            queryParameters.Add("SID", SID, DbType.VarNumeric);
            queryParameters.Add("CommitteeSid", CommitteeSid, DbType.VarNumeric);

            DataSet ds = dal.ExecuteDataset(GetEvaluationReportBySIDAndCommitteeSid_sql, queryParameters);
            // If several rows match, only the first row's REPORTID is used.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                // The full report is loaded by a second query in a fresh EvaluationReportDA rather
                // than mapped from this row, so the result is whatever GetEvaluationReport returns
                // for that REPORTID.
                EvaluationReportDA _EvaluationReportDA = new EvaluationReportDA();
                return _EvaluationReportDA.GetEvaluationReport(decimal.Parse(ds.Tables[0].Rows[0]["REPORTID"].ToString()));
            }
            return null;
        }

        public EvaluationReport GetEvaluationReportBySIDAndPJID(decimal SID, decimal PJID)
        {
            HFFramework.Data.QueryParameterCollection queryParameters = new HFFramework.Data.QueryParameterCollection();
            queryParameters.Add("SID", SID, DbType.VarNumeric);
            queryParameters.Add("PJID", PJID, DbType.VarNumeric);

            // Same lookup shape as the committee variant; only the filter differs.
            DataSet ds = dal.ExecuteDataset(GetEvaluationReportBySIDAndPJID_sql, queryParameters);
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                EvaluationReportDA _EvaluationReportDA = new EvaluationReportDA();
                return _EvaluationReportDA.GetEvaluationReport(decimal.Parse(ds.Tables[0].Rows[0]["REPORTID"].ToString()));
            }
            return null;
        }

        public DataSet GetEvaluationReportByCommitteeSid(decimal CommitteeSid)
        {
            HFFramework.Data.QueryParameterCollection queryParameters = new HFFramework.Data.QueryParameterCollection();
            queryParameters.Add("CommitteeSid", CommitteeSid, DbType.VarNumeric);
            return dal.ExecuteDataset(GetEvaluationReportByCommitteeSid_sql, queryParameters);
        }
    }
}
