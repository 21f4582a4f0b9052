/*
 * Extends KnowledgePatentDA with a lookup by KID, the column that groups patent rows, instead of
 * by the PID key used by the inherited methods.
 */
using System.Data;

using HFFramework.Data;
using PELVETRO.Common;
using PELVETRO.Model.Result;
using PELVETRO.DAL.Result;

namespace PELVETRO.DAL.Result.Ext
{
    public class KnowledgePatentExtDA : KnowledgePatentDA
    {
        #region SQL
        private const string getkpbysid_sql = "SELECT * FROM T_CG_KNOWLEDGE_PATENT WHERE KID=@KID";
        #endregion

        #region 得到知识产权
        /// <summary>
        /// 得到知识产权
        /// </summary>
        /// <param name="KID">知识信息ID</param>
        /// <returns>知识产权列表</returns>
        public DataSet GetKnowledgePatentByKID(decimal KID)
        {
            QueryParameterCollection pc = new QueryParameterCollection();
            // KID is not the key, so the DataSet can hold any number of patent rows, including
            // none.
            pc.Add("KID", KID, System.Data.DbType.VarNumeric);
            DataSet ds = dal.ExecuteDataset(getkpbysid_sql, pc);
            return ds;
        }
        #endregion
    }
}
