/*
 * Business-layer wrapper for RssFeeds records keyed by FEEDID. Basic list, next-key, add, get,
 * update and delete calls go to RssFeedsDA. Lookups by link or user, collection dates, and changes
 * to the stored item total go to RssFeedsExtDA. Rss2DB uses GetPK, IsExitRssFeedsByLink, Add and
 * AddRssFeedTotalnum from here while saving feeds and items. The static listing methods share the
 * private rssfeedss field.
 */
using PELVETRO.Model.RssFeed;
using PELVETRO.DAL.RssFeed;
using PELVETRO.DAL.RssFeed.Ext;
using System.Data;

namespace PELVETRO.BLL.RssFeed
{
    public class RssFeedsBL
    {
        //全部实体：
        private static DataSet rssfeedss = null;

        public static DataSet GetAllRssFeedss()
        {
            // Equivalent to calling GETALLTRssFeeds with reload set to false.
            return GETALLTRssFeeds(false);
        }

        //全部列表实体：
        public static DataSet GETALLTRssFeeds(bool reload)
        {
            // Returns rssfeedss only when it is non-null and reload is false. In all other cases
            // it returns the result of a new RssFeedsDA query, which is not kept in the field.
            if (rssfeedss == null || reload)
            {
                RssFeedsDA mydal = new RssFeedsDA();
                return mydal.GETALLTRssFeed();
            }
            return rssfeedss;
        }


        //获取最大值ID：
        /// <summary>
        /// 获得最大数
        /// </summary>
        public int GetPK()
        {
            RssFeedsDA mydal = new RssFeedsDA();
            // Rss2DB takes this value as the FEEDID of a feed it is about to insert.
            return (mydal.GetPK());
        }


        //新增：
        /// <summary>
        /// 增加记录
        /// </summary>
        public int Add(RssFeeds rssfeeds)
        {
            RssFeedsDA mydal = new RssFeedsDA();
            return (mydal.Add(rssfeeds));
        }

        //单个实体：
        public RssFeeds GetRssFeeds(decimal FEEDID)
        {
            RssFeedsDA mydal = new RssFeedsDA();
            return (mydal.GetRssFeeds(FEEDID));
        }

        //修改实体：
        public int UpdateRssFeeds(RssFeeds rssfeeds)
        {
            RssFeedsDA mydal = new RssFeedsDA();
            return (mydal.Update(rssfeeds));
        }

        //删除：
        public int DeleteRssFeeds(decimal FEEDID)
        {
            RssFeedsDA mydal = new RssFeedsDA();
            // FEEDID is converted through its string form. 21 becomes "21" and then 21, but 21.5
            // throws FormatException and out-of-range values throw OverflowException.
            return (mydal.Delete(int.Parse(FEEDID.ToString())));
        }

        /// <summary>
        /// 是否存在指定RSS
        /// </summary>
        public decimal IsExitRssFeedsByLink(string link)
        {
            RssFeedsExtDA mydal = new RssFeedsExtDA();
            // Rss2DB treats a result of 0 from this lookup as "not yet stored" and inserts the
            // feed. It returns any other value as is.
            return (mydal.IsExitRssFeedsByLink(link));
        }

        /// <summary>
        /// 是否存在指定RSS
        /// </summary>
        public decimal IsExitRssFeedsByLinkAndUserName(string username, string link)
        {
            RssFeedsExtDA mydal = new RssFeedsExtDA();
            // Same kind of lookup as above, narrowed by username as well as link. Both strings are
            // forwarded unchanged.
            return (mydal.IsExitRssFeedsByLinkAndUserName(username, link));
        }

        /// <summary>
        /// 更新采集时间
        /// </summary>
        public void UpdateGatDateByFeedid(decimal feedid)
        {
            RssFeedsExtDA mydal = new RssFeedsExtDA();
            // Returns nothing, so the caller gets no signal about whether a row was changed.
            mydal.UpdateGatDateByFeedid(feedid);
        }

        /// <summary>
        /// 获取所有更新频率不站0的RSS
        /// </summary>
        public DataSet GetUpdateingFeed()
        {
            RssFeedsExtDA mydal = new RssFeedsExtDA();
            return (mydal.GetUpdateingFeed());
        }

        /// <summary>
        /// 采集是否已经入库
        /// </summary>
        public string IsHaveGatRss(decimal feedid)
        {
            RssFeedsExtDA mydal = new RssFeedsExtDA();
            // Returns a string, not a bool or count. Its contents come entirely from
            // RssFeedsExtDA.
            return (mydal.IsHaveGatRss(feedid));
        }


        /// <summary>
        /// 获取指定用户的采集信息
        /// </summary>
        public DataSet GetRssFeedsByUserName(string username)
        {
            RssFeedsExtDA mydal = new RssFeedsExtDA();
            return (mydal.GetRssFeedsByUserName(username));
        }


        /// <summary>
        /// 在原基础上累加新抓到的rss数
        /// </summary>
        public int AddRssFeedTotalnum(decimal feedid, int num)
        {
            // Adds num to the feed's stored total in the extension data layer. RssItemSave calls
            // this with num set to 1 after each item it inserts.
            RssFeedsExtDA mydal = new RssFeedsExtDA();
            return (mydal.AddRssFeedTotalnum(feedid, num));
        }

        /// <summary>
        /// 清楚超出的数据！
        /// </summary>
        public int DeleteRssFeedTotalnum(decimal feedid, int num)
        {
            RssFeedsExtDA mydal = new RssFeedsExtDA();
            // feedid and num are forwarded unchanged to the extension data layer, which performs
            // the removal and returns an int.
            return (mydal.DeleteRssFeedTotalnum(feedid, num));
        }
    }
}
