/*
 * Adds filtered reads over T_CGZH_DJLY on top of DockingMessageJionDA. Each read returns a DataSet
 * sorted with the newest PUBTIME first. Rows can be selected by item id and type, by those plus a
 * check state, or by check state alone.
 */
using System.Data;
using HFFramework.Data;
using PELVETRO.Model.ResultZH;
using PELVETRO.Common;
namespace PELVETRO.DAL.ResultZH.Ext
{
    public class DockingMessageJionExtDA : DockingMessageJionDA
    {
        /// <summary>
        /// 根据itemid和itemtype查询对接列表
        /// </summary>
        /// <param name="itemid"></param>
        /// <param name="itemtype"></param>
        /// <returns></returns>
        public DataSet GetDockingMessageListByItemIdAndItemType(decimal itemid, string itemtype)
        {
            QueryParameterCollection _pmc = new QueryParameterCollection
            {
                {"ItemType", itemtype,DbType.AnsiString},
                {"ItemId", itemid,DbType.VarNumeric}
            };
            // Both filters are exact equality tests bound as parameters, and desc ordering puts
            // the latest message first.
            string sql = "select * from T_CGZH_DJLY where ITEM_ID=@ItemId and ITEM_TYPE=@ItemType order by PUBTIME desc";
            return dal.ExecuteDataset(sql, _pmc);
        }

        /// <summary>
        /// Runs the same query as the method above, narrowed to one CHECK_STATE value.
        /// </summary>
        public DataSet GetDockingMessageListByItemIdAndItemTypeAndCheckState(decimal itemid, string itemtype,string checkstate)
        {
            QueryParameterCollection _pmc = new QueryParameterCollection
            {
                {"ItemType", itemtype,DbType.AnsiString},
                {"ItemId", itemid,DbType.VarNumeric},
                { "CheckState",checkstate,DbType.AnsiString}
            };
            string sql = "select * from T_CGZH_DJLY where CHECK_STATE=@CheckState and ITEM_ID=@ItemId and ITEM_TYPE=@ItemType order by PUBTIME desc";
            return dal.ExecuteDataset(sql, _pmc);
        }

        /// <summary>
        /// Covers every item; only the check state filters the rows.
        /// </summary>
        public DataSet GetDockingMessageListByCheckState(string checkstate)
        {
            QueryParameterCollection _pmc = new QueryParameterCollection
            {
                { "CheckState",checkstate,DbType.AnsiString}
            };
            string sql = "select * from T_CGZH_DJLY where CHECK_STATE=@CheckState  order by PUBTIME desc";
            return dal.ExecuteDataset(sql, _pmc);
        }
    }
}
