/*
 * Adds lookups on T_CG_COPERATION_UNIT keyed by SID. One returns every row for an SID, and the
 * other reports whether a row with that SID and a given unit name is already stored.
 */
using System.Data;
using HFFramework.Data;
using PELVETRO.Model;
using DAL;

namespace PELVETRO.DAL.Result.Ext
{
    public class CoperationUnitExtDA : CoperationUnitDA
    {
        private const string getcubysid_sql = @"SELECT * FROM T_CG_COPERATION_UNIT WHERE SID=@SID";
        /// <summary>
        /// The name is compared with =, not LIKE, so only an exact match counts as existing.
        /// </summary>
        private const string IsExitCoperationUnitBySIDAndUnitName_sql = @"SELECT * FROM T_CG_COPERATION_UNIT WHERE SID=@SID and CO_UNIT_NAME=@CoUnitName";

        /// <summary>
        /// 根据科研项目SID获取合作单位
        /// </summary>
        /// <param name="SID"></param>
        /// <returns></returns>
        public DataSet GetCoperationUnitBySID(decimal SID)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("SID", SID, DbType.VarNumeric);
            DataSet ds = dal.ExecuteDataset(getcubysid_sql, parameters);
            // The DataSet is returned as the helper produced it, with no null or empty-table
            // check.
            return ds;
        }

        /// <summary>
        /// 根据科研项目SID和合作单位名称判断合作单位是否已经存在
        /// </summary>
        /// <param name="SID"></param>
        /// <param name="CoUnitName"></param>
        /// <returns></returns>
        public bool IsExitCoperationUnitBySIDAndUnitName(decimal SID, string CoUnitName)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("SID", SID, DbType.VarNumeric);
            parameters.Add("CoUnitName", CoUnitName, DbType.AnsiString);
            DataSet ds = dal.ExecuteDataset(IsExitCoperationUnitBySIDAndUnitName_sql, parameters);
            // Returns true when at least one row matches both SID and name, so duplicates also
            // count. A null DataSet gives false.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
