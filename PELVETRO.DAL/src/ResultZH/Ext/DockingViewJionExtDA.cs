/*
 * Extends DockingViewJionDA with one query over T_CGZH_DJGZ, listing the rows for a given item id
 * and item type.
 */
using System.Data;
using System.Data.SqlClient;
using HFFramework.Data;
using PELVETRO.Model.ResultZH;

namespace PELVETRO.DAL.ResultZH.Ext
{
    /// <summary>
    /// 对接单位最新答复数据访问扩展类
    /// </summary>
    public class DockingViewJionExtDA : DockingViewJionDA
    {
        /// <summary>
        /// 根据事项Id及事项类型ItemType(0 任务  1 活动) 查询 修订单位最新答复信息
        /// </summary>
        /// <param name="itemid">事项Id</param>
        /// <param name="itemtype">类型ItemType(0 任务  1 活动)</param>
        public DataSet GetDockingViewListByItemIdAndItemType(decimal itemid, string itemtype)
        {
            QueryParameterCollection querypara = new QueryParameterCollection();
            querypara.Add("ItemType", itemtype, DbType.AnsiString);
            querypara.Add("ItemId", itemid, DbType.VarNumeric);
            
            // Sorting by IS_RESPONSE descending, then VIEW_TIME descending, puts rows with the
            // larger IS_RESPONSE value first and, within each value, the latest view time first.
            string sql = @"select * from T_CGZH_DJGZ where ITEM_ID=@ItemId and ITEM_TYPE=@ItemType order by IS_RESPONSE desc,VIEW_TIME desc";
            return dal.ExecuteDataset(sql, querypara);
        }


    }
}
