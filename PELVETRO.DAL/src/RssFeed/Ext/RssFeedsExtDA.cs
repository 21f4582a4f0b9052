/*
 * Adds subscription queries to RssFeedsDA. It looks up an existing subscription by its DOCS
 * address, for all users or for one. It finds feeds whose GATDATE is old enough to be fetched
 * again, stamps GATDATE after a fetch, and adjusts the stored item counts. The lookups return a
 * FEEDID or 0, or a URL or null, so callers test a plain value instead of reading a DataSet.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Common;
namespace PELVETRO.DAL.RssFeed.Ext
{
    /// <summary>
    /// TRssFeed 的摘要说明
    /// </summary>
    public class RssFeedsExtDA : RssFeedsDA
    {

        #region sql
        /// <summary>
        /// The subscription lookups match the link against the DOCS column, which is also the value
        /// IsHaveGatRss returns as the feed address.
        /// </summary>
        private const string IsExitRssFeedsByLink_sql = "select * from  T_RSS_FEED where DOCS=@Link";

        private const string IsExitRssFeedsByLinkAndUserName_sql = "select * from  T_RSS_FEED where DOCS=@Link AND USERNAME=@USERNAME";

        private const string UpdateGatDateByFeedid_sql = "update T_RSS_FEED set GATDATE=@GATDATE where FEEDID=@FEEDID";

        private const string GetUpdateingFeed_sql = "select * from T_rss_feed where (@NOWW - Gatdate)*24*60*60*60>36";

        /// <summary>
        /// Applies the same age test as GetUpdateingFeed, narrowed to one FEEDID.
        /// </summary>
        private const string IsHaveGatRss_sql = "select * from T_rss_feed where feedid=@FEEDID AND (@NOWW - Gatdate)*24*60*60*60>36";

        private const string GetRssFeedsByUserName_sql = "select * from  T_RSS_FEED where USERNAME=@USERNAME order by feedid desc";

        /// <summary>
        /// 增加订阅的抓取量
        /// </summary>
        private const string AddRssFeedTotalnum_sql = "update T_rss_feed  set TOTALNUM=TOTALNUM+@GATNUM ,GATNUM=@GATNUM where feedid=@FEEDID";

        /// <summary>
        /// 减少订阅的抓取量
        /// </summary>
        private const string DeleteRssFeedTotalnum_sql = "update T_rss_feed  set TOTALNUM=TOTALNUM-@GATNUM  where feedid=@FEEDID";

        #endregion

        /// <summary>
        /// create by the codeSmith
        /// </summary>
        public RssFeedsExtDA()
		{
		}

        /// <summary>
        /// 是不是已经订阅过了【根据链接判断】
        /// </summary>
        /// <param name="link">链接</param>
        /// <returns>0 沒有订阅过 非0 已经订阅过【数据库RssFeeds表的FeedId】</returns>
        public decimal IsExitRssFeedsByLink(string link)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("Link", link, DbType.String);
            DataSet ds = dal.ExecuteDataset(IsExitRssFeedsByLink_sql, param);
            // When several rows share the link, the FEEDID of the first returned row is given, and
            // no ORDER BY fixes which row that is.
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                return StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["FEEDID"].ToString());
            }
            else
            {
                // The result is 0, which callers read as no subscription found.
                return decimal.Parse("0");
            }
        }


        /// <summary>
        /// 是不是已经订阅过了【根据链接和订阅用户名判断】
        /// </summary>
        /// <param name="username"></param>
        /// <param name="link">链接</param>
        /// <returns>0 沒有订阅过 非0 已经订阅过【数据库RssFeeds表的FeedId】</returns>
        public decimal IsExitRssFeedsByLinkAndUserName(string username, string link)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("Link", link, DbType.String);
            // The same link stored under another user does not count as a match.
            param.Add("USERNAME", username, DbType.String);
            DataSet ds = dal.ExecuteDataset(IsExitRssFeedsByLinkAndUserName_sql, param);
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                return StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["FEEDID"].ToString());
            }
            else
            {
                return decimal.Parse("0");
            }
        }

        /// <summary>
        /// 修改某订阅的更新时间
        /// </summary>
        /// <param name="feedid">该订阅的ID</param>
        public void UpdateGatDateByFeedid(decimal feedid)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("FEEDID", feedid, DbType.VarNumeric);
            // GATDATE is stamped from the application clock, the same clock that the age tests
            // pass in as @NOWW, so the feed drops out of GetUpdateingFeed until enough time has
            // passed.
            param.Add("GATDATE", DateTime.Now, DbType.DateTime);
            dal.ExecuteNonQuery(UpdateGatDateByFeedid_sql, param);
        }

        /// <summary>
        /// 返回需要采集的订阅
        /// </summary>
        /// <returns></returns>
        public DataSet GetUpdateingFeed(){
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("NOWW", DateTime.Now, DbType.DateTime);
            return dal.ExecuteDataset(GetUpdateingFeed_sql, param);
        }
        /// <summary>
        /// 是不是需要自动更新这个订阅,parameter是订阅ID，返回需要更新的该订阅URL
        /// </summary>
        /// <returns>该订阅的URL，不需要更新时为null</returns>
        /// <param name="feedid">订阅ID</param>
        public string IsHaveGatRss(decimal feedid){
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("FEEDID", feedid, DbType.VarNumeric);
            param.Add("NOWW", DateTime.Now, DbType.DateTime);
           // Returns the DOCS value when the feed is due, and null when it is not due or does not
           // exist.
           DataSet ds= dal.ExecuteDataset(IsHaveGatRss_sql, param);
           if (ds != null && ds.Tables[0].Rows.Count > 0)
           {
               return ds.Tables[0].Rows[0]["docs"].ToString();

           }else
               return null;
        }

        /// <summary>
        /// 根据用户名得到该用户的所有订阅
        /// </summary>
        /// <param name="username">用户名</param>
        /// <returns>返回该用户的所有订阅</returns>
        public DataSet GetRssFeedsByUserName(string username)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("USERNAME", username, DbType.String);
            // The newest subscriptions come first, by descending feedid.
            return dal.ExecuteDataset(GetRssFeedsByUserName_sql, param);
        }

        /// <summary>
        /// 为某个抓取量+ x
        /// </summary>
        /// <param name="feedid">订阅ID</param>
        /// <param name="num">x</param>
        /// <returns> </returns>
        public int AddRssFeedTotalnum(decimal feedid, int num){

            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("FEEDID", feedid, DbType.VarNumeric);
            // TOTALNUM grows by num and GATNUM is replaced by num, so GATNUM holds the count of
            // the latest fetch; num is bound as text.
            param.Add("GATNUM", num, DbType.String);
            return dal.ExecuteNonQuery(AddRssFeedTotalnum_sql, param);
        
        }

        /// <summary>
        /// 为某个抓取量- x
        /// </summary>
        /// <param name="feedid">订阅ID</param>
        /// <param name="num">x</param>
        public int DeleteRssFeedTotalnum(decimal feedid, int num){
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("FEEDID", feedid, DbType.VarNumeric);
            // Subtracts num from TOTALNUM only, so GATNUM keeps its last value; returns the number
            // of rows changed.
            param.Add("GATNUM", num, DbType.String);
            return dal.ExecuteNonQuery(DeleteRssFeedTotalnum_sql, param); 
        
        }
       
    }


}
