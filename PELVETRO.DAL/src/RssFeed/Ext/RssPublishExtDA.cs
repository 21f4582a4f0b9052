/*
 * Extends RssPublishDA with queries over T_RSS_PUBLISH, T_RSS_ITEM and the CMS tables.
 * GetPublishRssSite finds publish settings that have newer items and a gather time over an hour
 * old. GetRssItemPublishByFeedid returns a feed's items above the stored MAXITEMID in ascending
 * order, and UpdatePublishMaxItemid moves that mark forward so those items are no longer selected.
 * IsExitSiteLinkByLink and IsExitRssPublish are existence checks that return the matching key or
 * 0.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Common;
using PELVETRO.Model.RssFeed;

namespace PELVETRO.DAL.RssFeed.Ext
{
    /// <summary>
    /// 数据库访问类:RssPublishExtDA
    /// </summary>
    public class RssPublishExtDA : RssPublishDA
    {
        #region Predefined SQL
        /// <summary>
        /// 更新发布配置的最大条目ID
        /// </summary>
        private const string UpdatePublishMaxItemid_sql = "update T_RSS_PUBLISH SET MAXITEMID=@MAXITEMID WHERE ID=@ID";

        /// <summary>
        /// 判断链接在该栏目中是否存在(单个站点中FILE_URL不许重复)
        /// </summary>
        private const string IsExitSiteLinkByLink_sql = "select fid from t_cms_article where jump_url='1' and file_url=@Link and cid=@CID and SID=@SID";

        /// <summary>
        /// 根据FEEDID获取发布配置的RSS链接条目
        /// </summary>
        private const string GetRssItemPublishByFeedid_sql = "select I.* from T_RSS_PUBLISH P,T_RSS_ITEM I  where P.MAXITEMID<I.ITEMID AND P.FEEDID=I.FEEDID  AND I.FEEDID=@FEEDID ORDER BY I.ITEMID ";

        /// <summary>
        /// 判断发布是否存在
        /// </summary>
        private const string IsExitRssPublish_sql = "select * from T_RSS_PUBLISH where CID=@CID and FEEDID=@FEEDID";

        #endregion

        /// <summary>
        /// 获取需发布的站点列表
        /// </summary>
        /// <returns></returns>
        public DataSet GetPublishRssSite()
        {
            try
            {
                QueryParameterCollection _params = new QueryParameterCollection();
                // Picks feeds that have items newer than MAXITEMID. The ×24×60×60×1000 factor
                // turns the day difference into milliseconds, so the threshold of 3,600,000 is
                // passed after one hour.
                string sql = "select distinct P.* from T_RSS_PUBLISH P,T_RSS_ITEM I where P.MAXITEMID<I.ITEMID and P.FEEDID=I.FEEDID and (sysdate - P.GATDATE)*24*60*60*1000 > " + 3600000;
                return dal.ExecuteDataset(sql);
            }
            catch (Exception e)
            {
                // Any exception makes the method return null, so callers must handle a null
                // DataSet as well as an empty one.
                string str = e.Message.ToString();
                return null;
            }
        }
        /// <summary>
        /// Sets MAXITEMID for one publish row; once it is raised to the highest ITEMID already
        /// handled, GetRssItemPublishByFeedid and GetPublishRssSite no longer pick up those items.
        /// </summary>
        public int UpdatePublishMaxItemid(decimal id,decimal maxitemid) 
        {
            QueryParameterCollection _params = new QueryParameterCollection();
            _params.Add("ID", id, DbType.VarNumeric);
            _params.Add("MAXITEMID", maxitemid, DbType.VarNumeric);
            return dal.ExecuteNonQuery(UpdatePublishMaxItemid_sql, _params);
        }


        /// <summary>
        /// Returns the FID of the first article with this cid and sid whose file_url equals link
        /// and whose jump_url is '1', or 0 when there is none, so a non-zero result means the link
        /// is already present.
        /// </summary>
        public decimal IsExitSiteLinkByLink(decimal sid, decimal cid, string link)
        {
            QueryParameterCollection _params = new QueryParameterCollection();
            _params.Add("SID", sid, DbType.VarNumeric);
            _params.Add("CID", cid, DbType.VarNumeric);
            _params.Add("Link", link, DbType.String);
            DataSet ds = dal.ExecuteDataset(IsExitSiteLinkByLink_sql, _params);
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                return StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["FID"].ToString());
            }
            else
            {
                return decimal.Parse("0");
            }
        }


        /// <summary>
        /// 根据FEEDID获取发布配置的RSS链接条目
        /// </summary>
        /// <returns></returns>
        public DataSet GetRssItemPublishByFeedid(decimal feedid)
        {
            QueryParameterCollection _params = new QueryParameterCollection();
            _params.Add("FEEDID", feedid, DbType.VarNumeric);
            // Items come back in ascending ITEMID order, so the last row holds the value to pass
            // to UpdatePublishMaxItemid.
            return dal.ExecuteDataset(GetRssItemPublishByFeedid_sql, _params);
        }
        
        /// <summary>
        /// Returns the ID of the first publish row that pairs this feed with this cid, or 0, so 0
        /// means no such pairing exists yet.
        /// </summary>
        public decimal IsExitRssPublish(decimal feedid, decimal cid)
        {
            QueryParameterCollection _params = new QueryParameterCollection();
            _params.Add("FEEDID", feedid, DbType.VarNumeric);
            _params.Add("CID", cid, DbType.VarNumeric);
            DataSet ds = dal.ExecuteDataset(IsExitRssPublish_sql, _params);
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                return StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["ID"].ToString());
            }
            else
            {
                return decimal.Parse("0");
            }
        }

        /// <summary>
        /// 获取所有配置的发布计划列表
        /// </summary>
        /// <returns></returns>
        public DataSet GetAllRssPublishList()
        {
            QueryParameterCollection _params = new QueryParameterCollection();
            // These are inner joins with the feed, category and site tables, so a publish row
            // whose feed, category or site row is missing is left out of the list.
            string sql = "select p.*,f.title,f.link,c.COLUMN_NAME,s.SITE_NAME from t_rss_publish p,t_rss_feed f,t_cms_category c,t_cms_site_info s where p.cid=c.cid and p.feedid=f.feedid and c.sid=s.sid ";
            return dal.ExecuteDataset(sql, _params);
        }


    }
}
