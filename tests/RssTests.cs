/*
 * Exercises the RSS feed, item and publish-plan business classes and the publish data access class
 * against a live database. Each test creates its own rows and works the per-instance string u into
 * titles, links and user names, so lookups by user, key or link see only that test's data. The
 * helpers insert feeds and items with fixed field values that later assertions compare against.
 * Within a test the asserts depend on the order of the calls before them: a rename must show up in
 * a later search, and totals build up across calls.
 */
using System;
using System.Data;
using System.Linq;
using PELVETRO.BLL.Content;
using PELVETRO.BLL.RssFeed;
using PELVETRO.BLL.RssFeed.Common;
using PELVETRO.DAL.Content;
using PELVETRO.DAL.Publish;
using PELVETRO.Model.Content;
using PELVETRO.Model.RssFeed;
using Xunit;
using FeedItem = PELVETRO.BLL.RssFeed.Common.RssItem;
using RssItem = PELVETRO.Model.RssFeed.RssItem;

namespace PELVETRO.Tests
{
    public class RssTests
    {
        /// <summary>
        /// "t" plus the first 12 hex digits of a fresh GUID; xUnit builds a new class instance for
        /// each test, so every test gets its own value.
        /// </summary>
        private readonly string u = "t" + Guid.NewGuid().ToString("N").Substring(0, 12);
        private readonly RssFeedsBL feeds = new RssFeedsBL();
        private readonly RssItemBL items = new RssItemBL();
        private readonly RssPublishBL plans = new RssPublishBL();

        /// <summary>
        /// Takes a key from GetPK before Add and returns it. DOCS is the address the link lookups
        /// match, while LINK is the same site address for every feed of one instance.
        /// </summary>
        private decimal AddFeed(string docs, DateTime gatdate, decimal total = 0)
        {
            decimal id = feeds.GetPK();
            feeds.Add(new RssFeeds { FEEDID = id, TITLE = "源" + u, LINK = "http://site/" + u, DOCS = docs, DESCRIPTION = "描述", USERNAME = u, GATDATE = gatdate, TOTALNUM = total });
            return id;
        }

        /// <summary>
        /// The title gets u appended so keyword searches in a test match only its own items; every
        /// item shares the author "作者" and the body "正文".
        /// </summary>
        private decimal AddItem(decimal feedid, string link, string title = "条目")
        {
            decimal id = items.GetPK();
            items.Add(new RssItem { ITEMID = id, FEEDID = feedid, TITLE = title + u, LINK = link, SOURCE = link, AUTHOR = "作者", DESCRIPTION = "正文", PUBDATE = "2024-01-02", GATDATE = DateTime.Now });
            return id;
        }

        /// <summary>
        /// Reads one column of the first table as decimal in the order the query returned it, so
        /// array-equality asserts also check ordering; the cast throws if the column is not boxed
        /// as decimal.
        /// </summary>
        private static decimal[] Ids(DataSet ds, string column)
        {
            return ds.Tables[0].Rows.Cast<DataRow>().Select(r => (decimal)r[column]).ToArray();
        }

        [Fact]
        public void FeedAddGetByUserExistsTotals()
        {
            // The second feed starts with TOTALNUM 10, which the totals check below builds on.
            decimal first = AddFeed("http://a/" + u, DateTime.Now), second = AddFeed("http://b/" + u, DateTime.Now, 10);
            RssFeeds back = feeds.GetRssFeeds(first);
            Assert.Equal(("源" + u, "http://a/" + u, "描述", u), (back.TITLE, back.DOCS, (string)back.DESCRIPTION, back.USERNAME));
            Assert.Null(feeds.GetRssFeeds(-1));
            // Feeds of one user come back newest key first, so second precedes first.
            Assert.Equal(new[] { second, first }, Ids(feeds.GetRssFeedsByUserName(u), "FEEDID"));
            // The link looked up is the one stored in DOCS; 0 means no such feed.
            Assert.Equal(first, feeds.IsExitRssFeedsByLink("http://a/" + u));
            Assert.Equal(0m, feeds.IsExitRssFeedsByLink("http://site/" + u + "/none"));
            Assert.Equal(second, feeds.IsExitRssFeedsByLinkAndUserName(u, "http://b/" + u));
            // The user name is part of the match: the same link under another user gives 0.
            Assert.Equal(0m, feeds.IsExitRssFeedsByLinkAndUserName(u + "x", "http://b/" + u));
            Assert.Equal(1, feeds.AddRssFeedTotalnum(second, 3));
            Assert.Equal(1, feeds.DeleteRssFeedTotalnum(second, 1));
            // TOTALNUM goes 10 + 3 - 1 = 12 while GATNUM ends at 3, so adding raises both counts
            // and deleting lowers only TOTALNUM.
            Assert.Equal((12m, 3m), (feeds.GetRssFeeds(second).TOTALNUM, feeds.GetRssFeeds(second).GATNUM));
            back.TITLE = "改" + u;
            Assert.Equal(1, feeds.UpdateRssFeeds(back));
            Assert.Equal("改" + u, feeds.GetRssFeeds(first).TITLE);
            // The static list sees every feed in the table, so only a lower bound of this test's
            // two feeds can be asserted.
            Assert.True(RssFeedsBL.GetAllRssFeedss().Tables[0].Rows.Count >= 2);
            Assert.Equal(1, feeds.DeleteRssFeeds(first));
            Assert.Null(feeds.GetRssFeeds(first));
        }

        [Fact]
        public void FeedsDueForFetching()
        {
            // One feed was last fetched two days ago, the other has a fetch date one day ahead.
            decimal stale = AddFeed("http://stale/" + u, DateTime.Now.AddDays(-2)), fresh = AddFeed("http://fresh/" + u, DateTime.Now.AddDays(1));
            // Other tests' feeds may also be due, hence Contains and DoesNotContain rather than
            // equality.
            decimal[] due = Ids(feeds.GetUpdateingFeed(), "FEEDID");
            Assert.Contains(stale, due);
            Assert.DoesNotContain(fresh, due);
            // For a due feed IsHaveGatRss returns its DOCS address, and null otherwise.
            Assert.Equal("http://stale/" + u, feeds.IsHaveGatRss(stale));
            Assert.Null(feeds.IsHaveGatRss(fresh));
            feeds.UpdateGatDateByFeedid(fresh);
            // Compared by date only, since the stored time of day is the moment of the update.
            Assert.Equal(DateTime.Now.Date, feeds.GetRssFeeds(fresh).GATDATE.Date);
        }

        [Fact]
        public void ItemAddGetExistsUpdateListsDelete()
        {
            // The other feed has no items; it shows that the feed id narrows the link lookup.
            decimal feed = AddFeed("http://items/" + u, DateTime.Now), otherFeed = AddFeed("http://other/" + u, DateTime.Now);
            decimal first = AddItem(feed, "http://i/1/" + u, "甲"), second = AddItem(feed, "http://i/2/" + u, "乙");
            RssItem back = items.GetRssItem(first);
            Assert.Equal((feed, "甲" + u, "正文", "2024-01-02"), (back.FEEDID, back.TITLE, (string)back.DESCRIPTION, back.PUBDATE));
            Assert.Null(items.GetRssItem(-1));
            Assert.Equal(first, items.IsExitRssItemByLink("http://i/1/" + u));
            Assert.Equal(0m, items.IsExitRssItemByLink("http://i/3/" + u));
            Assert.Equal(second, items.IsExitRssItemByLinkAndFeedid(feed, "http://i/2/" + u));
            Assert.Equal(0m, items.IsExitRssItemByLinkAndFeedid(otherFeed, "http://i/2/" + u));
            back.TITLE = "改" + u;
            Assert.Equal(1, items.UpdateRssItem(back));
            Assert.Equal("改" + u, items.GetRssItem(first).TITLE);
            // Items of a feed come back newest key first.
            Assert.Equal(new[] { second, first }, Ids(items.GetRssListByFeedid(feed), "ITEMID"));
            // The user filter goes through the owning feed's USERNAME, so a suffixed user sees
            // none of them.
            Assert.Equal(2, items.GetRssListByFeedidAndUserName(feed, u).Tables[0].Rows.Count);
            Assert.Equal(0, items.GetRssListByFeedidAndUserName(feed, u + "x").Tables[0].Rows.Count);
            Assert.Equal(2, items.GetRssListByUserName(u).Tables[0].Rows.Count);
            // The test expects this key, despite its leading space and embedded quote, to select
            // only the second item.
            Assert.Equal(new[] { second }, Ids(items.GetRssListByFeedidAndUserNameAndKey(feed, u, " 乙'" + u), "ITEMID"));
            // Both items share the author "作者", so an author key matches both.
            Assert.Equal(2, items.GetRssListByUserNameAndKey(u, "作者").Tables[0].Rows.Count);
            // The renamed title is found by key, so the update above reached the stored row.
            Assert.Equal(new[] { first }, Ids(items.GetRssListByKey("改" + u), "ITEMID"));
            Assert.Contains(second, Ids(RssItemBL.GetAllRssItems(), "ITEMID"));
            Assert.Equal(1, items.DeleteRssItem(first));
            Assert.Null(items.GetRssItem(first));
            // Only the second item is left for the feed, so deleting by feed removes one row.
            Assert.Equal(1, items.DeleteRssItemByFeedid(feed));
            Assert.Null(items.GetRssItem(second));
        }

        [Fact]
        public void FeedToHtmlStoresNewAndSkipsDuplicates()
        {
            // Title and description carry markup and an ampersand so the output shows HTML
            // encoding.
            RssFeed feed = new RssFeed { Title = "新闻<&>", Description = "<b>要闻</b>", Link = "http://html/" + u, UserName = u, Items = new RssItems() };
            foreach (string name in new[] { "a", "b", "c" })
                feed.Items.Add(new FeedItem { Title = name + "<", Link = "http://html/" + name + "/" + u, Author = "作者" });
            // MaxItems 2 limits rendering to the first two of the three items.
            RssHtmlMaker maker = new RssHtmlMaker { MaxItems = 2 };
            // The page template takes %Title%, %Description% and %Items%; each item is written as
            // the item template followed by the closing string, with its fields encoded.
            string html = maker.GetHtmlContents(feed, "<h1>%Title%</h1>%Description%<ul>%Items%</ul>", "<li>%Title%|%Author%", "</li>");
            Assert.Equal("<h1>新闻&lt;&amp;&gt;</h1>&lt;b&gt;要闻&lt;/b&gt;<ul><li>a&lt;|作者</li><li>b&lt;|作者</li></ul>", html);
            // A feed without Docs is stored under its Link; only MaxItems items are stored and counted.
            decimal id = feeds.IsExitRssFeedsByLink("http://html/" + u);
            Assert.NotEqual(0m, id);
            Assert.Equal(2, items.GetRssListByFeedid(id).Tables[0].Rows.Count);
            Assert.Equal(2m, feeds.GetRssFeeds(id).TOTALNUM);

            // The same feed again: no second feed, the known items are skipped, the new one is added.
            Assert.Equal("[a&lt;][b&lt;][c&lt;]", new RssHtmlMaker().GetHtmlContents(feed, "%Items%", "[%Title%", "]"));
            // Exactly one feed exists for this user after the second call, so the second call did
            // not store the feed again.
            Assert.Equal(new[] { id }, Ids(feeds.GetRssFeedsByUserName(u), "FEEDID"));
            Assert.Equal(3, items.GetRssListByFeedid(id).Tables[0].Rows.Count);
            // TOTALNUM rises from 2 to 3: only the newly stored item c is counted.
            Assert.Equal(3m, feeds.GetRssFeeds(id).TOTALNUM);
        }

        [Fact]
        public void PublishPlanAddGetExistsItemsDue()
        {
            decimal feed = AddFeed("http://plan/" + u, DateTime.Now);
            decimal first = AddItem(feed, "http://p/1/" + u), second = AddItem(feed, "http://p/2/" + u);
            const decimal cid = 1;
            // Last published two days ago with MAXITEMID at the first item, so the second item is
            // waiting.
            RssPublish plan = new RssPublish { ID = plans.GetPK(), CID = cid, FEEDID = feed, GATDATE = DateTime.Now.AddDays(-2), MAXITEMID = first };
            Assert.Equal(1, plans.Add(plan));
            RssPublish back = plans.GetRssPublish(plan.ID);
            Assert.Equal((cid, feed, first), (back.CID, back.FEEDID, back.MAXITEMID));
            Assert.Null(plans.GetRssPublish(-1));
            // The lookup matches on feed and column id together; another column gives 0.
            Assert.Equal(plan.ID, plans.IsExitRssPublish(feed, cid));
            Assert.Equal(0m, plans.IsExitRssPublish(feed, cid + 1));
            // Only items above MAXITEMID are waiting, and the plan is due while it has any.
            Assert.Equal(new[] { second }, Ids(plans.GetRssItemPublishByFeedid(feed), "ITEMID"));
            Assert.Contains(plan.ID, Ids(plans.GetPublishRssSite(), "ID"));
            // Two hours ago is still in the past, so the plan stays due after the update.
            back.GATDATE = DateTime.Now.AddHours(-2);
            Assert.Equal(1, plans.UpdateRssPublish(back));
            Assert.Contains(plan.ID, Ids(plans.GetPublishRssSite(), "ID"));
            // With MAXITEMID moved up to the second item nothing waits, and the plan drops off the
            // due list although its GATDATE is still past.
            Assert.Equal(1, plans.UpdatePublishMaxItemid(plan.ID, second));
            Assert.Empty(Ids(plans.GetRssItemPublishByFeedid(feed), "ITEMID"));
            Assert.DoesNotContain(plan.ID, Ids(plans.GetPublishRssSite(), "ID"));
            back.GATDATE = DateTime.Now.AddDays(1);
            Assert.Equal(1, plans.UpdateRssPublish(back));
            // Compared by date only, since the stored time of day is the moment of the update.
            Assert.Equal(DateTime.Now.AddDays(1).Date, plans.GetRssPublish(plan.ID).GATDATE.Date);
            Assert.Contains(plan.ID, Ids(RssPublishBL.GetAllRssPublishs(), "ID"));
            Assert.Equal(1, plans.DeleteRssPublish(plan.ID));
            Assert.Null(plans.GetRssPublish(plan.ID));
        }

        [Fact]
        public void PublishItemToSiteOnceAndListPlans()
        {
            // A site and a column under it are created so the plan list can name both.
            SiteInfoDA sites = new SiteInfoDA();
            decimal sid = sites.GetPK();
            sites.Add(new SiteInfo { SID = sid, SiteName = "站" + u });
            CategoryBL categories = new CategoryBL();
            Category column = new Category { CID = categories.GetPK(), SID = sid, ColumnName = "栏目" + u };
            categories.Add(column);
            decimal feed = AddFeed("http://site/" + u, DateTime.Now);
            RssItem item = items.GetRssItem(AddItem(feed, "http://s/1/" + u));
            decimal plan = plans.GetPK();
            // MAXITEMID 0 puts every item of the feed above the plan's mark.
            plans.Add(new RssPublish { ID = plan, CID = column.CID, FEEDID = feed, GATDATE = DateTime.Now, MAXITEMID = 0 });

            Assert.Equal(0m, plans.IsExitSiteLinkByLink(sid, column.CID, item.LINK));
            // On success SaveRssItem2Site returns the item's id as an int.
            Assert.Equal((int)item.ITEMID, plans.SaveRssItem2Site(item, sid, column.CID, 1));
            Assert.NotEqual(0m, plans.IsExitSiteLinkByLink(sid, column.CID, item.LINK));
            // The same link is not published twice, and a missing item publishes nothing.
            Assert.Equal(0, plans.SaveRssItem2Site(item, sid, column.CID, 1));
            Assert.Equal(0, plans.SaveRssItem2Site(null, sid, column.CID, 1));

            // Single fails the test if the plan is missing from the list or listed twice.
            DataRow listed = plans.GetAllRssPublishList().Tables[0].Rows.Cast<DataRow>().Single(r => (decimal)r["ID"] == plan);
            // Each listed plan carries the feed title, the column name and the site name.
            Assert.Equal(("源" + u, "栏目" + u, "站" + u), ((string)listed["TITLE"], (string)listed["COLUMN_NAME"], (string)listed["SITE_NAME"]));
        }

        [Fact]
        public void PublishRecordsAddGetSearchUpdateDelete()
        {
            PublishDA da = new PublishDA();
            string name = "刊" + u;
            // Add returns the new record's id, and a later record gets a larger one.
            int older = da.Add(new PELVETRO.Model.Publish.Publish { TITLE = "文一" + u, AUTHOR = "作者", PUBLISH_NAME = name, PUBLISH_YEAR = 2023, PUBLISH_NO = 4 });
            int newer = da.Add(new PELVETRO.Model.Publish.Publish { TITLE = "文二" + u, PUBLISH_NAME = name, PUBLISH_YEAR = 2024, PUBLISH_NO = 1 });
            Assert.True(newer > older);
            Assert.Equal("文一" + u, da.get_publish(older)["TITLE"]);
            Assert.Null(da.get_publish(-1));
            // The arguments are issue number, year and publication name, matching the first
            // record's 4 and 2023.
            Assert.Equal(new[] { (decimal)older }, Ids(da.get_publish_qc(4, 2023, name), "PUBLISH_ID"));
            // All records of one publication come back newest id first.
            Assert.Equal(new[] { (decimal)newer, older }, Ids(da.get_publish_all(name), "PUBLISH_ID"));
            // The column name is accepted with surrounding spaces and in lower case.
            Assert.Equal(new[] { (decimal)newer }, Ids(da.get_publish_nr(" title ", "文二" + u), "PUBLISH_ID"));
            // The column to search is checked against the known columns before it enters the SQL.
            Assert.Throws<ArgumentException>(() => da.get_publish_nr("TITLE like '%' or 1=1 --", u));
            Assert.Equal(1, da.get_publish_top(1).Tables[0].Rows.Count);
            Assert.True(da.get_publish_all().Tables[0].Rows.Count >= 2);
            Assert.Equal(1, da.Update(new PELVETRO.Model.Publish.Publish { PUBLISH_ID = older, TITLE = "改" + u, PUBLISH_NAME = name, PUBLISH_YEAR = 2023, PUBLISH_NO = 5 }));
            // The update moved the first record to issue 5, where it is now found.
            Assert.Equal(new[] { (decimal)older }, Ids(da.get_publish_qc(5, 2023, name), "PUBLISH_ID"));
            Assert.Equal(1, da.Delete(older));
            Assert.Null(da.get_publish(older));
        }
    }
}
