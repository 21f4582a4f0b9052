/*
 * Looks up the KID of a T_CG_KNOWLEDGE row by its SID, and returns 0 when no row has that SID.
 */
using System.Data;
using HFFramework.Data;
using PELVETRO.Model.Result;

namespace PELVETRO.DAL.Result.Ext
{
    public class KnowledgeExtDA : KnowledgeDA
    {

        /// <summary>
        /// 根据SID获取KID
        /// </summary>
        private const string getkid_sql = "SELECT KID FROM T_CG_KNOWLEDGE WHERE SID=@SID";

        /// <summary>
        /// 根据SID获取KID
        /// </summary>
        /// <param name="SID"></param>
        /// <returns></returns>
        public decimal GetOnlyKIdBySID(decimal SID)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("SID" , SID , DbType.VarNumeric );
            DataSet ds = dal.ExecuteDataset(getkid_sql,param);
            // If several rows share the SID, the first row the query returns wins, because there
            // is no ORDER BY. A NULL KID makes decimal.Parse throw.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return decimal.Parse(ds.Tables[0].Rows[0][0].ToString());
            }
            else
            {
                return decimal.Parse("0");
            }
        }
    }
}
