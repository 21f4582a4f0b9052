/*
 * Adds one query to the inherited EvaluationDA: it returns, as a raw DataSet, all T_CG_EVALUATION
 * rows whose RESULT_SID equals the given value.
 */
using PELVETRO.Model.Result;
using System.Data;
using HFFramework.Data;

namespace PELVETRO.DAL.Result.Ext
{
    public class EvaluationExtDA : EvaluationDA
    {
        private const string getevaluationbysid_sql = "SELECT * FROM T_CG_EVALUATION WHERE RESULT_SID=@ResultSid";
        public DataSet GetEvaluationBySID(decimal SID)
        {
            QueryParameterCollection queryParameters = new QueryParameterCollection();
            queryParameters.Add("ResultSid", SID, DbType.VarNumeric);

            return dal.ExecuteDataset(getevaluationbysid_sql, queryParameters);
        }

    }
}
