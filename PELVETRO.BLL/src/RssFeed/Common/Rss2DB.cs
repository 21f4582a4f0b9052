/*
 * Saves a fetched RSS feed and its items. RssFeedSave copies each feed field onto a RssFeeds
 * entity, storing "" for every null, and inserts it only when the feed's link is non-empty and not
 * already known. RssItemSave does the same for one item, skips items whose link already exists,
 * and after each insert adds one to the owning feed's total through RssFeedsBL. RssItemSave takes
 * a feedid such as the one RssFeedSave returns.
 */
using System;
using PELVETRO.BLL.RssFeed;
using PELVETRO.Model.RssFeed;

namespace PELVETRO.BLL.RssFeed.Common
{
    /// <summary>
    /// 数据操作类
    /// </summary>
    public class Rss2DB
    {
        /// <summary>
        /// 保存类容
        /// </summary>
        public decimal RssFeedSave(RssFeed rssfeed)
        {
            RssFeedsBL rssdal = new RssFeedsBL();
            // The new key is fetched before the existence check. If the feed is not inserted, this
            // number is simply not used. The int from GetPK widens to decimal.
            decimal feedid = rssdal.GetPK();
            PELVETRO.Model.RssFeed.RssFeeds rssentity = new PELVETRO.Model.RssFeed.RssFeeds();
            if (rssfeed.Category == null) rssentity.CATEGORY = ""; else rssentity.CATEGORY = rssfeed.Category;
            if (rssfeed.Copyright == null) rssentity.COPYRIGHT = ""; else rssentity.COPYRIGHT = rssfeed.Copyright;
            if (rssfeed.Description == null) rssentity.DESCRIPTION = ""; else rssentity.DESCRIPTION = rssfeed.Description;
            // DOCS falls back to Link when Docs is null, and to "" when both are null. Docs set to
            // "" is kept as "", with no fallback.
            if (rssfeed.Docs == null)
            {
                if (rssfeed.Link == null) rssentity.DOCS = ""; else rssentity.DOCS = rssfeed.Link;
            }
            else
            {
                rssentity.DOCS = rssfeed.Docs;
            }
            rssentity.FEEDID = feedid;
            rssentity.GATDATE = DateTime.Now;
            // A new feed starts with GATNUM and TOTALNUM at 0. RssItemSave raises the total by one
            // for each item it inserts.
            rssentity.GATNUM = 0;
            if (rssfeed.Generator == null) rssentity.GENERATE = ""; else rssentity.GENERATE = rssfeed.Generator;
            if (rssfeed.Language == null) rssentity.LANGUAGE = ""; else rssentity.LANGUAGE = rssfeed.Language;
            if (rssfeed.LastBuildDate == null) rssentity.LASTBUILDDATE = ""; else rssentity.LASTBUILDDATE = rssfeed.LastBuildDate;
            if (rssfeed.Link == null) rssentity.LINK = ""; else rssentity.LINK = rssfeed.Link;
            if (rssfeed.ManagingEditor == null) rssentity.MANAGINGEDITOR = ""; else rssentity.MANAGINGEDITOR = rssfeed.ManagingEditor;
            if (rssfeed.PubDate == null) rssentity.PUBDATE = ""; else rssentity.PUBDATE = rssfeed.PubDate;
            if (rssfeed.Title == null) rssentity.TITLE = ""; else rssentity.TITLE = rssfeed.Title;
            rssentity.TOTALNUM = 0;
            if (rssfeed.UserName == null) rssentity.USERNAME = ""; else rssentity.USERNAME = rssfeed.UserName;
            if (rssfeed.Webmaster == null) rssentity.WEBMASTER = ""; else rssentity.WEBMASTER = rssfeed.Webmaster;
            // tempLink follows exactly the same fallback as DOCS, so it is never null and equals
            // rssentity.DOCS. For example, Docs null and Link "x" give "x" for both.
            string tempLink = rssfeed.Docs;
            if (rssfeed.Docs == null)
            {
                if (rssfeed.Link != null) tempLink = rssfeed.Link; else tempLink = "";
            }
            decimal count = rssdal.IsExitRssFeedsByLink(tempLink);
            // An empty link forces count to 0, overriding whatever the lookup returned for "".
            if (tempLink != null && tempLink.Equals("")) count = 0;
            // The conversion works for whole-number counts but throws FormatException for a
            // fractional value. An empty DOCS blocks the insert even when count is 0, so Docs and
            // Link both null leads to a return of 0 with nothing stored.
            if (int.Parse(count.ToString()) == 0 && rssentity.DOCS != null && !rssentity.DOCS.Equals(""))
            {
                rssdal.Add(rssentity);
                return feedid;
            }
            else
            {
                // The value from the link lookup is returned unchanged. It is 0 when the link was
                // empty.
                return count;
            }
        }

        /// <summary>
        /// 保存内容
        /// </summary>
        public decimal RssItemSave(RssItem rssitem, decimal feedid)
        {
            // Maps a fetched item onto a RssItem entity. It inserts the entity only if no item
            // with the same link exists and returns the new ITEMID; otherwise it returns the
            // lookup's value.
            RssItemBL rssdal = new RssItemBL();
            PELVETRO.Model.RssFeed.RssItem rssentity = new PELVETRO.Model.RssFeed.RssItem();
            if (rssitem.Author == null) rssentity.AUTHOR = ""; else rssentity.AUTHOR = rssitem.Author;
            if (rssitem.Comments == null) rssentity.COMMENTS = ""; else rssentity.COMMENTS = rssitem.Comments;
            string content;
            if (rssitem.Description == null) rssentity.DESCRIPTION = ""; else
            {
                content = rssitem.Description;
                // Descriptions are limited to their first 2000 characters. A 2500-character
                // description is stored as characters 0 to 1999; one of 2000 or fewer is kept
                // whole.
                if (content.Length > 2000)
                {
                    content = content.Substring(0, 2000);
                }
                rssentity.DESCRIPTION = content;
            }
            if (rssitem.Guid == null) rssentity.GUID = ""; else rssentity.GUID = rssitem.Guid;
            if (rssitem.Link == null) rssentity.LINK = ""; else rssentity.LINK = rssitem.Link;
            if (rssitem.Pubdate == null) rssentity.PUBDATE = ""; else rssentity.PUBDATE = rssitem.Pubdate;
            if (rssitem.Title == null) rssentity.TITLE = ""; else rssentity.TITLE = rssitem.Title;
            // SOURCE takes the item's Link, while ENCLOSURE and CATEGORY are always stored as "".
            if (rssitem.Link == null) rssentity.SOURCE = ""; else rssentity.SOURCE = rssitem.Link;
            rssentity.ENCLOSURE = "";
            rssentity.CATEGORY = "";
            rssentity.FEEDID = feedid;
            rssentity.GATDATE = DateTime.Now;

            // The check uses rssitem.Link as given, which may be null, unlike the feed path, which
            // checks the Docs/Link fallback.
            decimal count = rssdal.IsExitRssItemByLink(rssitem.Link);
            if (int.Parse(count.ToString()) == 0)
            {
                // The key is fetched only after the item is known to be new, just before Add.
                decimal ItemSid = rssdal.GetPK();
                rssentity.ITEMID = ItemSid;
                rssdal.Add(rssentity);
                RssFeedsBL rllrssdal = new RssFeedsBL();
                // Adds one to the owning feed's total for each inserted item. Duplicates leave the
                // total unchanged.
                rllrssdal.AddRssFeedTotalnum(feedid, 1);
                return ItemSid;
            }
            else
            {
                return count;
            }
        }
    }
}
