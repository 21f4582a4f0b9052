/*
 * Adds lookup, filtered-list and bulk-delete queries for T_RSS_ITEM on top of RssItemDA's CRUD
 * methods. The IsExit methods test whether an item with a given source already exists and return
 * its ITEMID or 0. The GetRssList methods return DataSets highest ITEMID first, filtered by feed,
 * by the owning user through a join to T_RSS_FEED, and by keyword. DeleteRssItemByFeedid removes
 * every item of one feed.
 */
using System;
using System.Data;
using System.Data.Common;
using HFFramework.Data;
using PELVETRO.Common;
using PELVETRO.Model.RssFeed;
namespace PELVETRO.DAL.RssFeed.Ext
{
	/// <summary>
	/// 数据访问类:RssItemExtDA
	/// </summary>
    public class RssItemExtDA : PELVETRO.DAL.RssFeed.RssItemDA
    {
        #region SQL

        private const string IsExitRssItemByLink_sql = "select * from  T_RSS_ITEM where SOURCE=@Link";

        private const string IsExitRssItemByLinkAndFeedid_sql = "select * from  T_RSS_ITEM where SOURCE=@Link and FEEDID=@FEEDID";

        private const string GetRssListByFeedid_sql = "select * from  T_RSS_ITEM where FEEDID=@FEEDID order by itemid desc";

        private const string GetRssListByFeedidAndUserName_sql = "select i.* from  T_RSS_ITEM i,T_RSS_FEED f where i.FEEDID=@FEEDID and i.FEEDID=f.FEEDID and f.username=@USERNAME order by I.itemid desc";

        private const string GetRssListByUserName_sql = "select i.* from  T_RSS_ITEM i,T_RSS_FEED f where i.FEEDID=f.FEEDID and f.username=@USERNAME order by I.itemid desc";

        private const string GetRssListByFeedidAndUserNameAndKey_sql = "select i.* from  T_RSS_ITEM i,T_RSS_FEED f "
            + " where i.FEEDID=@FEEDID and i.FEEDID=f.FEEDID and f.username=@USERNAME and ((I.TITLE like @KEY) or (I.LINK like @KEY) or (I.AUTHOR like @KEY)) "
            + " order by I.itemid desc";

        private const string GetRssListByUserNameAndKey_sql = "select i.* from  T_RSS_ITEM i,T_RSS_FEED f "
            + " where i.FEEDID=f.FEEDID and f.username=@USERNAME and ((I.TITLE like @KEY) or (I.LINK like @KEY) or (I.AUTHOR like @KEY))"
            + " order by I.itemid desc";

        /// <summary>
        /// Not limited by user or feed, so it searches all items.
        /// </summary>
        private const string GetRssListByKey_sql = "select i.* from  T_RSS_ITEM i "
           + " where ((I.TITLE like @KEY) or (I.LINK like @KEY) or (I.AUTHOR like @KEY))"
            + " order by I.itemid desc";

        private const string DeleteRssItemByFeedid_sql = "delete from  T_RSS_ITEM where FEEDID=@FEEDID";

        #endregion


        /// <summary>
        /// 根据 link 返回 如果存在就返回 ItemId 不存在就返回 0
        /// </summary>
        /// <param name="link"></param>
        /// <returns></returns>
        public decimal IsExitRssItemByLink(string link)
        {
            QueryParameterCollection parms = new QueryParameterCollection();
            parms.Add("Link", link, DbType.String);

            DataSet ds = dal.ExecuteDataset(IsExitRssItemByLink_sql, parms);
            // Returns the ITEMID of the first row; with several matches, which row comes first is
            // up to the database, since the query has no ORDER BY.
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                return StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["ITEMID"].ToString());
            }
            // 0 signals that no item has this source.
            return  0 ;
        }


        /// <summary>
        /// 根据 feedid<订阅入口id> 和 link 返回 如果存在就返回 ItemId 不存在就返回 0
        /// </summary>
        /// <param name="feedid"></param>
        /// <param name="link"></param>
        /// <returns></returns>
        public decimal IsExitRssItemByLinkAndFeedid(decimal feedid,string link)
        {
            QueryParameterCollection parms = new QueryParameterCollection();
            parms.Add("Link", link, DbType.String);
            // Same lookup narrowed to one feed, so an identical source under another feed is not
            // found here.
            parms.Add("FEEDID", feedid, DbType.VarNumeric);

            DataSet ds = dal.ExecuteDataset(IsExitRssItemByLinkAndFeedid_sql, parms);
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                return StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["ITEMID"].ToString());
            }
            return 0;
        }


        /// <summary>
        /// 根据 订阅入口id 返回数据集列表
        /// </summary>
        /// <param name="feedid"></param>
        /// <returns></returns>
        public DataSet GetRssListByFeedid(decimal feedid)
        {
            QueryParameterCollection parms = new QueryParameterCollection();
            parms.Add("FEEDID", feedid, DbType.VarNumeric);

            // Rows come back highest ITEMID first.
            return dal.ExecuteDataset(GetRssListByFeedid_sql, parms);
        }

        
        /// <summary>
        /// 根据 订阅入口id 和 USERNAME 返回数据集列表
        /// </summary>
        /// <param name="feedid"></param>
        /// <param name="username"></param>
        /// <returns></returns>
        public DataSet GetRssListByFeedidAndUserName(decimal feedid , string username)
        {
            QueryParameterCollection parms = new QueryParameterCollection();
            parms.Add("FEEDID",feedid,DbType.VarNumeric);
            // Both filters apply: the item's feed must match and must be owned by this user.
            parms.Add("USERNAME",username,DbType.String);

            return dal.ExecuteDataset(GetRssListByFeedidAndUserName_sql,parms);
        }


        /// <summary>
        /// 根据 USERNAME 返回数据集列表
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public DataSet GetRssListByUserName(string username)
        {
            QueryParameterCollection parms = new QueryParameterCollection();
            parms.Add("USERNAME", username, DbType.String);

            // Lists items from every feed owned by the user.
            return dal.ExecuteDataset(GetRssListByUserName_sql, parms);
        }


        /// <summary>
        /// 根据 订阅入口id 和 USERNAME 和 关键字 返回数据集列表
        /// </summary>
        /// <param name="feedid"></param>
        /// <param name="username"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public DataSet GetRssListByFeedidAndUserNameAndKey(decimal feedid, string username ,string key)
        {
            QueryParameterCollection parms = new QueryParameterCollection();
            parms.Add("FEEDID", feedid, DbType.VarNumeric);
            parms.Add("USERNAME", username, DbType.String);
            // Null becomes empty, single quotes are stripped and whitespace trimmed, then % is
            // added on both sides, so " O'Neil " becomes %ONeil%. An empty key gives %%, which
            // matches any non-null value in the three columns.
            key = key!= null? key.Replace("'", "").Trim(): "" ;
            parms.Add("KEY", "%" + key + "%", DbType.String);

            return dal.ExecuteDataset(GetRssListByFeedidAndUserNameAndKey_sql, parms);
        }


        /// <summary>
        /// 根据 USERNAME 和 关键字 返回数据集列表
        /// </summary>
        /// <param name="username"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public DataSet GetRssListByUserNameAndKey(string username, string key)
        {
            QueryParameterCollection parms = new QueryParameterCollection();
            parms.Add("USERNAME", username, DbType.String);
            // Same key cleanup as above, applied without the feed filter.
            key = key != null ? key.Replace("'", "").Trim() : "";
            parms.Add("KEY", "%" + key + "%", DbType.String);

            return dal.ExecuteDataset(GetRssListByUserNameAndKey_sql, parms);
        }


        /// <summary>
        /// 根据 关键字 返回数据集列表
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public DataSet GetRssListByKey(string key)
        {
            QueryParameterCollection parms = new QueryParameterCollection();
            // Same key cleanup; with an empty key, every item with a non-null title, link or
            // author is returned.
            key = key != null ? key.Replace("'", "").Trim() : "";
            parms.Add("KEY", "%" + key + "%", DbType.String);

            return dal.ExecuteDataset(GetRssListByKey_sql, parms);
        }




        /// <summary>
        /// 根据 订阅入口ID 删除一组RssItem
        /// </summary>
        /// <param name="feedid"></param>
        /// <returns></returns>
        public int DeleteRssItemByFeedid(decimal feedid)
        {
            QueryParameterCollection parms = new QueryParameterCollection();
            parms.Add("FEEDID", feedid, DbType.VarNumeric);

            // Deletes all items of the feed regardless of owner.
            return dal.ExecuteNonQuery(DeleteRssItemByFeedid_sql, parms); 
        }






    }
}
