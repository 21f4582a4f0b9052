/*
 * Reads expert assessment rows from T_CG_ZJJDPS, each tied to a T_CG_COMMITTEE member by
 * COMMITTEE_SID and filtered by an OSTYPE code. The single-row lookup takes CORD_ID from the first
 * match and loads the full ExpertAssessment through a new ExpertAssessmentDA, returning null when
 * nothing matches. The list methods return the raw join rows with the member's NAME and DUTY,
 * sorted by CORD_ID.
 */
using PELVETRO.Model.Result;
using System.Data;
using HFFramework.Data;

namespace PELVETRO.DAL.Result.Ext
{
    public class ExpertAssessmentExtDA : ExpertAssessmentDA
    {
        private const string GetExpertAssessmentByCommitteeSidAndSID_sql = "select * from T_CG_ZJJDPS where COMMITTEE_SID=@COMMITTEESID and SID=@SID  and OSTYPE=@OSTYPE";
        private const string GetExpertAssessmentedListByPJIDAndSID_sql = "select c.NAME,c.DUTY,z.* from T_CG_COMMITTEE c,T_CG_ZJJDPS z where c.COMMITTEE_SID=z.COMMITTEE_SID and c.PJID=@PJID and z.SID=@SID and z.OSTYPE=@OSTYPE order by z.CORD_ID";

        public ExpertAssessment GetExpertAssessmentByCommitteeSidAndSID(decimal CommitteeSid, decimal SID, char OSTYPE)
        {
            QueryParameterCollection queryParameters = new QueryParameterCollection();
            queryParameters.Add("COMMITTEESID", CommitteeSid, DbType.VarNumeric);
            queryParameters.Add("SID", SID, DbType.VarNumeric);
            // The char OSTYPE is bound as a fixed-length ANSI string for comparison with the
            // OSTYPE column.
            queryParameters.Add("OSTYPE", OSTYPE, DbType.AnsiStringFixedLength);

            DataSet ds = dal.ExecuteDataset(GetExpertAssessmentByCommitteeSidAndSID_sql, queryParameters);
            if(ds != null && ds.Tables[0].Rows.Count > 0)
            {
                // Only the first match's CORD_ID is used; the ExpertAssessment is then fetched by
                // that id in a separate query.
                decimal cord_id = decimal.Parse(ds.Tables[0].Rows[0]["CORD_ID"].ToString());
                ExpertAssessmentDA _ExpertAssessmentDA = new ExpertAssessmentDA();
                return _ExpertAssessmentDA.GetExpertAssessment(cord_id);
            }
            return null;
        }

        public DataSet GetExpertAssessmentedListByPJIDAndSID(decimal PJID, decimal SID, string OSTYPE)
        {
            QueryParameterCollection queryParameters = new QueryParameterCollection();
            queryParameters.Add("PJID", PJID, DbType.VarNumeric);
            queryParameters.Add("SID", SID, DbType.VarNumeric);
            queryParameters.Add("OSTYPE", OSTYPE, DbType.AnsiStringFixedLength);

            return dal.ExecuteDataset(GetExpertAssessmentedListByPJIDAndSID_sql, queryParameters);
        }

        public DataSet GetExpertAssessmentedListByCID(decimal CID, string OSTYPE)
        {
            QueryParameterCollection queryParameters = new QueryParameterCollection();
            queryParameters.Add("CID", CID, DbType.VarNumeric);

            string Sql = "";
            // A null or empty OSTYPE selects the query without the OSTYPE filter and binds only
            // CID, so every type for the committee member is returned; a value such as "A" adds
            // both the filter and its parameter.
            if (string.IsNullOrEmpty(OSTYPE))
            {
                Sql = "select c.NAME,c.DUTY,z.* from T_CG_COMMITTEE c,T_CG_ZJJDPS z where c.COMMITTEE_SID=z.COMMITTEE_SID   and  c.COMMITTEE_SID =@CID order by z.CORD_ID";
            }
            else
            {
                Sql = "select c.NAME,c.DUTY,z.* from T_CG_COMMITTEE c,T_CG_ZJJDPS z where c.COMMITTEE_SID=z.COMMITTEE_SID  and z.OSTYPE=@OSTYPE  and  c.COMMITTEE_SID =@CID  order by z.CORD_ID";
                queryParameters.Add("OSTYPE", OSTYPE, DbType.AnsiStringFixedLength);
            }

            return dal.ExecuteDataset(Sql, queryParameters);
        }
    }
}
