/*
 * Checks the content, site, reader-history and Q&A data layers against one shared database. It
 * goes through their business classes, and for sites and reader history through the data-access
 * classes directly. Static helpers create fresh sites, columns, articles, classes, questions and
 * answers, each with a new primary key from GetPK, so every fact builds its own rows and looks
 * them up again by id. Unique adds a random suffix wherever a name or user id must not clash with
 * rows already in the tables. Ids turns the first table of a returned DataSet into a decimal
 * array, so ordered id lists can be compared directly.
 */
using System;
using System.Data;
using System.Linq;
using PELVETRO.BLL.Advice;
using PELVETRO.BLL.Content;
using PELVETRO.DAL.Content;
using PELVETRO.DAL.Content.Ext;
using PELVETRO.Model.Advice;
using PELVETRO.Model.Content;
using Xunit;

namespace PELVETRO.Tests
{
    /// <summary>
    /// The assembly runs facts one at a time, so counters read back here, such as hits and question
    /// counts, are not raised by another fact in between; whole-table listings are still only
    /// checked with Contains, since every fact's rows share the same tables.
    /// </summary>
    public class ContentTests
    {
        /// <summary>
        /// Add returns the number of rows written, 1 here, and the column is read back by its CID
        /// to see that the Chinese name, the English name and the SID survive the round trip.
        /// </summary>
        [Fact]
        public void CategoryAddThenGet()
        {
            CategoryBL bl = new CategoryBL();
            Category c = new Category { CID = bl.GetPK(), SID = 1, ParentCid = 0, ColumnName = "新闻", ColumnEnglishName = "news" };
            Assert.Equal(1, bl.Add(c));
            Category back = bl.GetCategory(c.CID);
            Assert.Equal("新闻", back.ColumnName);
            Assert.Equal("news", back.ColumnEnglishName);
            Assert.Equal(1m, back.SID);
        }

        // ---- helpers: fresh rows on the shared database ----

        static decimal NewSite(decimal todayHits = 0, decimal yesterdayHits = 0, decimal totalHits = 0, DateTime? hitsDate = null)
        {
            // Creates a site row with the given hit counters and hit date and returns its new SID;
            // passing yesterday as the date makes the next hit start a new day.
            SiteInfoDA da = new SiteInfoDA();
            // The date parameter is nullable because DateTime.Today cannot be a default parameter
            // value, so a null date stands for today.
            SiteInfo s = new SiteInfo { SID = da.GetPK(), SiteName = "site", SiteTodayHits = todayHits, SiteYesterdayHits = yesterdayHits, SiteTotalHits = totalHits, SiteHitsDate = hitsDate ?? DateTime.Today };
            da.Add(s);
            return s.SID;
        }

        /// <summary>
        /// Adds a column under the given parent, 0 for a top-level column, whose ColumnName is
        /// built from the English name, e.g. "rab12cd34" gives "col rab12cd34"; orders sets
        /// ColumnOrders, which the child listing is expected to sort by.
        /// </summary>
        static Category NewCategory(decimal sid, decimal parent, string englishName, decimal orders = 0)
        {
            CategoryBL bl = new CategoryBL();
            Category c = new Category { CID = bl.GetPK(), SID = sid, ParentCid = parent, ColumnName = "col " + englishName, ColumnEnglishName = englishName, ColumnOrders = orders };
            bl.Add(c);
            return c;
        }

        /// <summary>
        /// Publishes an article through AddExtArticle with TOPS as given ("1" pins it), ORDERS and
        /// COMMEND "0", an optional picture URI and a publish time one minute in the past.
        /// </summary>
        static Article NewArticle(decimal sid, decimal cid, string subject, string tops = "0", string image = null)
        {
            ArticleBL bl = new ArticleBL();
            Article a = new Article { FID = bl.GetPK(), SID = sid, CID = cid, SUBJECT = subject, CONTENT = "body", TOPS = tops, ORDERS = "0", COMMEND = "0", ImageUri = image, PubDatetime = DateTime.Now.AddMinutes(-1) };
            bl.AddExtArticle(a);
            return a;
        }

        /// <summary>
        /// Reads the given column from each row of the first table through Convert.ToDecimal and
        /// keeps row order, so Assert.Equal can check ordering; a null DataSet or a DBNull value
        /// makes it throw.
        /// </summary>
        static decimal[] Ids(DataSet ds, string column)
        {
            return ds.Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r[column])).ToArray();
        }

        /// <summary>
        /// Appends the first 8 hex digits of a new GUID; the "N" format has no dashes, so the
        /// result is a plain token that works as an English column name or a user id.
        /// </summary>
        static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        // ---- CMS columns ----

        [Fact]
        public void CategoryUpdateListAndDelete()
        {
            CategoryBL bl = new CategoryBL();
            Category c = NewCategory(NewSite(), 0, Unique("u"));
            c.ColumnName = "renamed";
            c.ColumnHits = 7;
            // UpdateCategory writes the whole object back, the changed hit count included, and
            // reports one row changed.
            Assert.Equal(1, bl.UpdateCategory(c));
            Assert.Equal("renamed", bl.GetCategory(c.CID).ColumnName);
            Assert.Equal(7m, bl.GetCategory(c.CID).ColumnHits);
            Assert.Contains(c.CID, Ids(CategoryBL.GetAllCategorys(), "CID"));

            // A second delete of the same CID finds nothing and returns 0, and GetCategory gives
            // null for the missing column instead of throwing.
            Assert.Equal(1, bl.DeleteCategory(c.CID));
            Assert.Null(bl.GetCategory(c.CID));
            Assert.Equal(0, bl.DeleteCategory(c.CID));
        }

        [Fact]
        public void CategoryEnglishNamesAndChildren()
        {
            CategoryBL bl = new CategoryBL();
            decimal sid = NewSite();
            Category root = NewCategory(sid, 0, Unique("r"));
            // b is added before a but has ColumnOrders 2 against a's 1, so the child list below is
            // expected as a, b rather than in insert order.
            Category b = NewCategory(sid, root.CID, Unique("b"), 2);
            Category a = NewCategory(sid, root.CID, Unique("a"), 1);

            Assert.Equal(root.CID, bl.GetCategoryRootBySID(sid).CID);
            Assert.Equal(a.CID, bl.GetCategoryByEnglishName(sid, a.ColumnEnglishName).CID);
            // a list of names gives the parent of the first match
            Assert.Equal(root.CID, bl.GetCategoryByEnglishName(sid, a.ColumnEnglishName + "," + b.ColumnEnglishName).CID);
            // A name containing a quote is expected to match nothing and give null, not an error.
            Assert.Null(bl.GetCategoryByEnglishName(sid, "no-such'name"));
            Assert.Equal(new[] { a.CID, b.CID }, Ids(bl.GetChildCategoryByPreId(root.CID), "CID"));

            // The second argument is a CID to leave out of the check: 0 searches the whole site,
            // a's own CID leaves a out so its name counts as free, and b's CID still finds a's
            // name.
            Assert.True(bl.IsExitEnglishName(sid, 0, a.ColumnEnglishName));
            Assert.False(bl.IsExitEnglishName(sid, a.CID, a.ColumnEnglishName));
            Assert.True(bl.IsExitEnglishName(sid, b.CID, a.ColumnEnglishName));
        }

        [Fact]
        public void CategoryHitRaisesColumnAndSite()
        {
            CategoryBL bl = new CategoryBL();
            decimal sid = NewSite(totalHits: 10);
            Category c = NewCategory(sid, 0, Unique("h"));
            // Each hit returns the column's new hit count as text and also adds one to the site's
            // total, so 10 plus two hits gives 12.
            Assert.Equal("1", bl.HitCategory(c.CID));
            Assert.Equal("2", bl.HitCategory(c.CID));
            Assert.Equal(12m, new SiteInfoDA().GetSiteInfo(sid).SiteTotalHits);
            // CID 0 names no column, so the hit returns "0".
            Assert.Equal("0", bl.HitCategory(0));
        }

        [Fact]
        public void CategorySubTreeAndPathToRoot()
        {
            CategoryBL bl = new CategoryBL();
            decimal sid = NewSite();
            Category root = NewCategory(sid, 0, Unique("r"));
            Category child = NewCategory(sid, root.CID, Unique("c"));
            Category leaf = NewCategory(sid, child.CID, Unique("l"));
            Category other = NewCategory(sid, root.CID, Unique("o"));

            // GetCategorysBySID walks down from the site's root; its row order is not checked, so
            // the ids are sorted before comparing.
            decimal[] tree = Ids(bl.GetCategorysBySID(sid), "CID");
            Assert.Equal(new[] { root.CID, child.CID, leaf.CID, other.CID }, tree.OrderBy(x => x));
            // The path runs from the leaf up to the root through child, and the sibling branch
            // other is not in it.
            decimal[] path = Ids(bl.GetCurrentPositionByCID(sid, leaf.CID), "CID");
            Assert.Equal(new[] { root.CID, child.CID, leaf.CID }, path.OrderBy(x => x));
            // A different SID does not own the leaf's chain, so the path is empty.
            Assert.Empty(Ids(bl.GetCurrentPositionByCID(sid + 1, leaf.CID), "CID"));
            // a site with no root: the lookup starts at parent id 0, which is no column
            Assert.Empty(Ids(bl.GetCategorysBySID(NewSite()), "CID"));
        }

        // ---- CMS articles ----

        [Fact]
        public void ArticleAddGetUpdateDelete()
        {
            ArticleBL bl = new ArticleBL();
            DateTime pub = new DateTime(2024, 5, 6, 7, 8, 9);
            // Add writes the plain article row with all three dates set to one value, so the
            // read-back can compare PubDatetime exactly, down to the second.
            Article a = new Article { FID = bl.GetPK(), SID = 3, CID = 4, SUBJECT = "标题", CONTENT = "正文", AUTHOR = "me", PubDatetime = pub, ModDatetime = pub, GenerationTime = pub, HITS = 2, USERID = 9 };
            Assert.Equal(1, bl.Add(a));
            Article back = bl.GetArticle(a.FID);
            Assert.Equal("标题", back.SUBJECT);
            Assert.Equal("正文", back.CONTENT);
            Assert.Equal(pub, back.PubDatetime);
            Assert.Equal(2m, back.HITS);

            back.SUBJECT = "changed";
            Assert.Equal(1, bl.UpdateArticle(back));
            Assert.Equal("changed", bl.GetArticle(a.FID).SUBJECT);
            Assert.Contains(a.FID, Ids(ArticleBL.GetAllArticles(), "FID"));

            // After the delete, GetArticle gives null rather than throwing.
            Assert.Equal(1, bl.DeleteArticle(a.FID));
            Assert.Null(bl.GetArticle(a.FID));
        }

        [Fact]
        public void ArticlePublishEditListAndFlags()
        {
            ArticleBL bl = new ArticleBL();
            decimal sid = NewSite();
            Category c = NewCategory(sid, 0, Unique("l"));
            Article first = NewArticle(sid, c.CID, "first");
            Article second = NewArticle(sid, c.CID, "second");

            second.SUBJECT = "second edited";
            second.ModDatetime = DateTime.Today;
            // UpdateExtArticle is the partner of AddExtArticle, and the read-back shows it stores
            // both the new subject and ModDatetime.
            Assert.Equal(1, bl.UpdateExtArticle(second));
            Assert.Equal("second edited", bl.GetArticle(second.FID).SUBJECT);
            Assert.Equal(DateTime.Today, bl.GetArticle(second.FID).ModDatetime);

            // Both lists are expected newest first, second then first, by column and by the whole
            // site, which holds no other articles.
            Assert.Equal(new[] { second.FID, first.FID }, Ids(bl.GetArticleListByCID(c.CID), "FID"));
            Assert.Equal(new[] { second.FID, first.FID }, Ids(bl.GetArticleListBySID(sid), "FID"));

            // CommendArticle, TopsArticle and StateArticle each set one text flag by FID and
            // report one row changed.
            Assert.Equal(1, bl.CommendArticle(first.FID, "1"));
            Assert.Equal(1, bl.TopsArticle(first.FID, "1"));
            Assert.Equal(1, bl.StateArticle(first.FID, "2"));
            Article f = bl.GetArticle(first.FID);
            Assert.Equal(new[] { "1", "1", "2" }, new[] { f.COMMEND, f.TOPS, f.STATE });
        }

        [Fact]
        public void ArticleTopListFiltersAndLimits()
        {
            ArticleBL bl = new ArticleBL();
            decimal sid = NewSite();
            Category c = NewCategory(sid, 0, Unique("t"));
            Article plain = NewArticle(sid, c.CID, "plain one");
            Article top = NewArticle(sid, c.CID, "top one", "1");
            Article pic = NewArticle(sid, c.CID, "picture", "0", "a.png");
            string s = sid.ToString(), cid = c.CID.ToString();

            // tops first, then the caller's order
            Assert.Equal(new[] { top.FID, pic.FID, plain.FID }, Ids(bl.GetTopArticleList(s, cid, null, 0, null, null, null, "FID desc", 0, null, null), "FID"));
            // A count of 2 keeps the first two rows of the same order; 0 sets no limit.
            Assert.Equal(new[] { top.FID, pic.FID }, Ids(bl.GetTopArticleList(s, cid, null, 2, null, null, null, "FID desc", 0, null, null), "FID"));
            // Site and column arguments are comma lists, so adding an empty site and column 0
            // changes nothing.
            Assert.Equal(new[] { top.FID, pic.FID, plain.FID }, Ids(bl.GetTopArticleList(NewSite() + "," + s, "0," + cid, null, 0, null, null, null, "FID desc", 0, null, null), "FID"));
            bl.UpdateExtArticle(bl.GetArticle(plain.FID));   // read and written back, no picture stays NULL
            // A fifth argument of "1" keeps only the article that has a picture.
            Assert.Equal(new[] { pic.FID }, Ids(bl.GetTopArticleList(s, null, null, 0, "1", null, null, null, 0, null, null), "FID"));
            // With no site or column id, the column is found by its English name, and a seventh
            // argument of "1" keeps only pinned articles.
            Assert.Equal(new[] { top.FID }, Ids(bl.GetTopArticleList(null, null, c.ColumnEnglishName, 0, null, null, "1", null, 0, null, null), "FID"));
            // The last two arguments name a field and a value: "subject" with "plain" finds "plain
            // one", and "fid" with an id finds that one article.
            Assert.Equal(new[] { plain.FID }, Ids(bl.GetTopArticleList(s, null, null, 0, null, null, null, null, 0, "subject", "plain"), "FID"));
            Assert.Equal(new[] { plain.FID }, Ids(bl.GetTopArticleList(s, null, null, 0, null, null, null, null, 0, "fid", plain.FID.ToString()), "FID"));
            // A 10 in the ninth place leaves the count-2 result unchanged.
            Assert.Equal(new[] { top.FID, pic.FID }, Ids(bl.GetTopArticleList(s, cid, null, 2, null, null, null, "FID desc", 10, null, null), "FID"));
        }

        [Fact]
        public void ArticleHitCountsArticleColumnAndSite()
        {
            ArticleBL bl = new ArticleBL();
            decimal sid = NewSite();
            Category c = NewCategory(sid, 0, Unique("x"));
            Article a = NewArticle(sid, c.CID, "hit me");
            // Each hit counts in three places: the article's own hits, which are returned, the
            // column's ColumnHits, and the site's total and today counts, so two hits give 2 in
            // each.
            Assert.Equal("1", bl.HitArticle(a.FID));
            Assert.Equal("2", bl.HitArticle(a.FID));
            Assert.Equal(2m, new CategoryBL().GetCategory(c.CID).ColumnHits);
            SiteInfo site = new SiteInfoDA().GetSiteInfo(sid);
            // The site's hit date is today, so no day rollover happens and today's count keeps
            // rising along with the total.
            Assert.Equal(new[] { 2m, 2m }, new[] { site.SiteTotalHits, site.SiteTodayHits });
            // FID -1 matches no article, and the hit returns "0".
            Assert.Equal("0", bl.HitArticle(-1));
        }

        // ---- attachments and admins ----

        [Fact]
        public void AttachmentCrudAndByArticle()
        {
            AttachmentBL bl = new AttachmentBL();
            decimal sid = NewSite();
            // Column 0 is enough here, because attachments are found through the article's FID and
            // the article's SID.
            Article art = NewArticle(sid, 0, "with files");
            Attachment one = new Attachment { AID = bl.GetPK(), FID = art.FID, AttaName = "a.pdf", AttaSize = "12KB", DOWNLOADS = 3 };
            Attachment two = new Attachment { AID = bl.GetPK(), FID = art.FID, AttaName = "b.doc" };
            Assert.Equal(1, bl.Add(one));
            bl.Add(two);
            Assert.Equal("12KB", bl.GetAttachment(one.AID).AttaSize);
            one.DOWNLOADS = 4;
            Assert.Equal(1, bl.UpdateAttachment(one));
            Assert.Equal(4m, bl.GetAttachment(one.AID).DOWNLOADS);
            Assert.Contains(one.AID, Ids(AttachmentBL.GetAllAttachments(), "AID"));

            // The order by article is not checked, so it is sorted; by site, the newer attachment
            // two is expected first.
            Assert.Equal(new[] { one.AID, two.AID }, Ids(bl.GetAttachmentByFID(art.FID), "AID").OrderBy(x => x));
            Assert.Equal(new[] { two.AID, one.AID }, Ids(bl.GetAttachmentBySID(sid), "AID"));
            Assert.Equal(1, bl.DeleteAttachment(two.AID));
            Assert.Null(bl.GetAttachment(two.AID));
            // DeleteAttachmentByFID returns 1 because only one attachment is left once two has
            // been deleted.
            Assert.Equal(1, bl.DeleteAttachmentByFID(art.FID));
            Assert.Empty(Ids(bl.GetAttachmentByFID(art.FID), "AID"));
        }

        [Fact]
        public void AdminCrud()
        {
            AdminBL bl = new AdminBL();
            Admin a = new Admin { ADID = bl.GetPK(), SID = 1, USERID = "u1", TrueName = "张三", SiteAdmin = "1", AddDate = DateTime.Today };
            Assert.Equal(1, bl.Add(a));
            Admin back = bl.GetAdmin(a.ADID);
            Assert.Equal("张三", back.TrueName);
            Assert.Equal(DateTime.Today, back.AddDate);
            // CategoryPower is stored as the comma-list text it is given.
            back.CategoryPower = "1,2";
            Assert.Equal(1, bl.UpdateAdmin(back));
            Assert.Equal("1,2", bl.GetAdmin(a.ADID).CategoryPower);
            Assert.Contains(a.ADID, Ids(AdminBL.GetAllAdmins(), "ADID"));
            Assert.Equal(1, bl.DeleteAdmin(a.ADID));
            Assert.Null(bl.GetAdmin(a.ADID));
        }

        // ---- comments ----

        [Fact]
        public void ReviewCrudAndByArticle()
        {
            ReviewBL bl = new ReviewBL();
            decimal sid = NewSite();
            Article art = NewArticle(sid, 0, "commented");
            Review top = new Review { RID = bl.GetPK(), FID = art.FID, CommentContent = "好", ReviewDatetime = DateTime.Today, SUPPORT = 1 };
            // reply points to top through ParentRid, which the read-back checks.
            Review reply = new Review { RID = bl.GetPK(), FID = art.FID, CommentContent = "re", ParentRid = top.RID };
            Assert.Equal(1, bl.Add(top));
            bl.Add(reply);
            Review back = bl.GetReview(reply.RID);
            Assert.Equal(top.RID, back.ParentRid);
            back.OPPOSED = 2;
            Assert.Equal(1, bl.UpdateReview(back));
            Assert.Equal(2m, bl.GetReview(reply.RID).OPPOSED);
            Assert.Contains(top.RID, Ids(ReviewBL.GetAllReviews(), "RID"));

            // Both lists give the later reply before the top comment.
            Assert.Equal(new[] { reply.RID, top.RID }, Ids(bl.GetReviewByFID(art.FID), "RID"));
            Assert.Equal(new[] { reply.RID, top.RID }, Ids(bl.GetAllReviewBySID(sid), "RID"));
            Assert.Equal(1, bl.DeleteReview(reply.RID));
            Assert.Equal(1, bl.DeleteReviewByFID(art.FID));
            // With no reviews left, GetReviewByFID gives null rather than an empty DataSet, unlike
            // the attachment list.
            Assert.Null(bl.GetReviewByFID(art.FID));
        }

        // ---- site information and hits ----

        [Fact]
        public void SiteInfoCrud()
        {
            SiteInfoDA da = new SiteInfoDA();
            decimal sid = NewSite(totalHits: 4);
            SiteInfo s = da.GetSiteInfo(sid);
            Assert.Equal(4m, s.SiteTotalHits);
            s.SiteName = "renamed";
            Assert.Equal(1, da.Update(s));
            Assert.Equal("renamed", da.GetSiteInfo(sid).SiteName);
            Assert.Contains(sid, Ids(da.GETALLTCmsSiteInfo(), "SID"));
            // Delete takes an int, so the decimal SID is cast.
            Assert.Equal(1, da.Delete((int)sid));
            Assert.Null(da.GetSiteInfo(sid));
        }

        [Fact]
        public void SiteHitsRollOverOnNewDay()
        {
            SiteInfoExtDA da = new SiteInfoExtDA();
            // The hit date is yesterday, so the first hit starts a new day: today's 5 become
            // yesterday's, today restarts at 1, and the total goes from 10 to 11.
            decimal sid = NewSite(todayHits: 5, yesterdayHits: 2, totalHits: 10, hitsDate: DateTime.Today.AddDays(-1));
            Assert.Equal("11", da.HitSiteInfo(sid));
            SiteInfo s = da.GetSiteInfo(sid);
            Assert.Equal(new[] { 11m, 1m, 5m }, new[] { s.SiteTotalHits, s.SiteTodayHits, s.SiteYesterdayHits });
            Assert.Equal(DateTime.Today, s.SiteHitsDate.Date);

            // A second hit on the same day only adds: total 12, today 2, yesterday still 5.
            Assert.Equal("12", da.HitSiteInfo(sid));
            s = da.GetSiteInfo(sid);
            Assert.Equal(new[] { 12m, 2m, 5m }, new[] { s.SiteTotalHits, s.SiteTodayHits, s.SiteYesterdayHits });
            // SID 0 names no site, and the hit returns "0".
            Assert.Equal("0", da.HitSiteInfo(0));
        }

        // ---- reader history ----

        [Fact]
        public void ReaderHistoryCrudAndRecentList()
        {
            ReaderHistoryExtDA da = new ReaderHistoryExtDA();
            string user = Unique("u"), session = Unique("SID_");
            decimal[] sids = new decimal[3];
            for (int i = 0; i < 3; i++)
            {
                sids[i] = da.GetPK();
                // Row 0 belongs to the session id and rows 1 and 2 to the user; SID here is the
                // history row's own key from GetPK.
                da.Add(new ReaderHistory { SID = sids[i], USERID = i == 0 ? session : user, TITLE = "t" + i, LINKS = "/a/" + i, AddDate = DateTime.Now });
            }
            ReaderHistory h = da.GetReaderHistory(sids[1]);
            Assert.Equal("/a/1", h.LINKS);
            h.TITLE = "changed";
            Assert.Equal(1, da.Update(h));
            Assert.Equal("changed", da.GetReaderHistory(sids[1]).TITLE);
            Assert.Contains(sids[0], Ids(da.GETALLTCmsReaderhistory(), "SID"));

            // The third argument caps the row count: with 2, the newest rows come back, sids[2]
            // then sids[1].
            Assert.Equal(new[] { sids[2], sids[1] }, Ids(da.myReaderHistory(session, user, 2), "SID"));
            // For an unknown user the session's own row is still found, so both ids are searched.
            Assert.Equal(new[] { sids[0] }, Ids(da.myReaderHistory(session, "nobody", 5), "SID"));
            Assert.Equal(1, da.Delete((int)sids[2]));
            Assert.Null(da.GetReaderHistory(sids[2]));
        }

        [Fact]
        public void ReaderHistorySessionMovesToUserAndOldSessionsGo()
        {
            ReaderHistoryExtDA da = new ReaderHistoryExtDA();
            string user = Unique("u"), session = Unique("SID_");
            decimal fresh = da.GetPK(), old = da.GetPK();
            da.Add(new ReaderHistory { SID = fresh, USERID = session, TITLE = "fresh", AddDate = DateTime.Now.AddHours(-1) });
            da.Add(new ReaderHistory { SID = old, USERID = session, TITLE = "old", AddDate = DateTime.Now.AddDays(-2) });
            // The row an hour old moves from the session to the user id, while the row two days
            // old is removed instead of moved.
            da.updateSIDSession2UserID(session, user);
            Assert.Equal(user, da.GetReaderHistory(fresh).USERID);
            Assert.Null(da.GetReaderHistory(old));
        }

        // ---- Q&A ----

        static AdviceClass NewClass(decimal section = 0)
        {
            // Creates a Q&A class in the given section, 0 by default, dated today.
            AdviceClassBL bl = new AdviceClassBL();
            AdviceClass c = new AdviceClass { CID = bl.GetPK(), CNAME = "class", SECTIONID = section, ADDTIME = DateTime.Today };
            bl.Add(c);
            return c;
        }

        static Questions NewQuestion(decimal cid, string title, string check = "true", decimal tops = 0, decimal state = 0)
        {
            // check is the CHECKED text flag, "true" by default; state 1 is the value SetState
            // sets on a question it marks.
            QuestionsBL bl = new QuestionsBL();
            Questions q = new Questions { QID = bl.GetPK(), CID = cid, TITLE = title, CONTENT = "问", CHECKED = check, TOPS = tops, STATE = state, PUBTIME = DateTime.Now };
            bl.Add(q);
            return q;
        }

        static Answers NewAnswer(decimal qid, string check = "true", decimal isQuestion = 0)
        {
            // isQuestion 1 marks the answer row that carries the question itself, the row
            // GetAnswersByQIDAndIsQuestion finds.
            AnswersBL bl = new AnswersBL();
            Answers a = new Answers { AID = bl.GetPK(), QID = qid, TITLE = "re", CONTENT = "答", CHECKED = check, ISQUESTION = isQuestion, PUBTIME = DateTime.Now };
            bl.Add(a);
            return a;
        }

        [Fact]
        public void AdviceClassCrudAndCounters()
        {
            AdviceClassBL bl = new AdviceClassBL();
            AdviceClass c = NewClass(NewSite());
            c.CNAME = "renamed";
            Assert.Equal(1, bl.UpdateAdviceClass(c));
            Assert.Equal("renamed", bl.GetAdviceClass(c.CID).CNAME);
            Assert.Equal(new[] { c.CID }, Ids(bl.GetAllAdviceCLassBySectionId(c.SECTIONID), "CID"));
            Assert.Contains(c.CID, Ids(AdviceClassBL.GetAllAdviceClasss(), "CID"));

            // Each SetQNumberCount raises QNUMBER and UNRESOLVED by one, and ChangeResolvedCount
            // moves one from unresolved to resolved, giving 3, 1, 2.
            bl.SetQNumberCount(c.CID);
            bl.SetQNumberCount(c.CID);
            bl.SetQNumberCount(c.CID);
            bl.ChangeResolvedCount(c.CID);
            AdviceClass back = bl.GetAdviceClass(c.CID);
            Assert.Equal(new[] { 3m, 1m, 2m }, new[] { back.QNUMBER, back.RESOLVED, back.UNRESOLVED });
            // The second argument is the state of the deleted question: 0 takes one off QNUMBER
            // and UNRESOLVED, giving 2, 1, 1, then 1 takes one off QNUMBER and RESOLVED, giving 1,
            // 0, 1.
            bl.SetQNumberCount2Del(c.CID, 0);
            bl.SetQNumberCount2Del(c.CID, 1);
            back = bl.GetAdviceClass(c.CID);
            Assert.Equal(new[] { 1m, 0m, 1m }, new[] { back.QNUMBER, back.RESOLVED, back.UNRESOLVED });

            Assert.Equal(1, bl.DeleteAdviceClass(c.CID));
            Assert.Null(bl.GetAdviceClass(c.CID));
        }

        [Fact]
        public void QuestionsCrudListsAndCounters()
        {
            QuestionsBL bl = new QuestionsBL();
            AdviceClass c = NewClass();
            Questions a = NewQuestion(c.CID, "a");
            Questions pinned = NewQuestion(c.CID, "pinned", tops: 1, state: 1);
            Questions unchecked_ = NewQuestion(c.CID, "hidden", "false");

            Questions back = bl.GetQuestions(a.QID);
            Assert.Equal("问", back.CONTENT);
            back.TITLE = "edited";
            back.COMMEND = 1;
            Assert.Equal(1, bl.UpdateQuestions(back));
            Assert.Equal("edited", bl.GetQuestions(a.QID).TITLE);
            Assert.Contains(a.QID, Ids(QuestionsBL.GetAllQuestionss(), "QID"));

            // By CID, only checked questions are listed, the pinned one first; an extra argument
            // of 1 leaves only the pinned question.
            Assert.Equal(new[] { pinned.QID, a.QID }, Ids(bl.GetQuestionsByCID(c.CID), "QID"));
            Assert.Equal(new[] { pinned.QID }, Ids(bl.GetQuestionsByCID(c.CID, 1), "QID"));
            // GetQuestionsList takes the section, class, count, two flags and a field name;
            // section "0" matches the default section NewClass gives.
            Assert.Equal(new[] { pinned.QID, a.QID }, Ids(bl.GetQuestionsList("0", c.CID.ToString(), 0, null, null, null), "QID"));
            // The list keeps to its section, count and flags.
            Assert.Empty(Ids(bl.GetQuestionsList((c.SECTIONID + 1).ToString(), c.CID.ToString(), 0, null, null, null), "QID"));
            // A count of 1 keeps only the first row, the pinned question.
            Assert.Equal(new[] { pinned.QID }, Ids(bl.GetQuestionsList("0", c.CID.ToString(), 1, null, null, null), "QID"));
            // A fourth argument of "1" keeps only a, the one question whose COMMEND was set to 1
            // above.
            Assert.Equal(new[] { a.QID }, Ids(bl.GetQuestionsList("0", c.CID.ToString(), 0, "1", null, "TITLE"), "QID"));
            Assert.Equal(new[] { pinned.QID }, Ids(bl.GetQuestionsList("0", c.CID.ToString(), 0, null, "1", null), "QID"));
            // State 0 leaves out the pinned question, which has state 1, and the unchecked
            // question is absent as well.
            Assert.Equal(new[] { a.QID }, Ids(bl.GetQuestionsByCIDAndState(c.CID, 0), "QID"));
            // Checked "false" finds only the hidden question, which every other list leaves out.
            Assert.Equal(new[] { unchecked_.QID }, Ids(bl.GetQuestionsByCIDAndChecked(c.CID, "false"), "QID"));

            // SetHits and SetAnswers each add one and SetAnswers2Del takes one off, so hits are 1
            // and answers 2 - 1 = 1; UpdateLastAnswers records the answering name and sets the
            // answer time to today.
            Assert.Equal(1, bl.SetHits(a.QID));
            Assert.Equal(1, bl.SetAnswers(a.QID));
            bl.SetAnswers(a.QID);
            Assert.Equal(1, bl.SetAnswers2Del(a.QID));
            Assert.Equal(1, bl.UpdateLastAnswers(a.QID, "li"));
            back = bl.GetQuestions(a.QID);
            Assert.Equal(new[] { 1m, 1m }, new[] { back.HITS, back.ANSWERS });
            Assert.Equal("li", back.ANSWERUSERNAME);
            Assert.Equal(DateTime.Today, back.ANSWERTIME.Date);

            Assert.Equal(1, bl.DeleteQuestions(unchecked_.QID));
            // With the hidden question already gone, DeleteQuestionsByCID removes the two left and
            // returns 2.
            Assert.Equal(2, bl.DeleteQuestionsByCID(c.CID));
            Assert.Null(bl.GetQuestions(a.QID));
        }

        [Fact]
        public void QuestionSetStateResolvesAnswerAndClass()
        {
            AdviceClassBL classes = new AdviceClassBL();
            AdviceClass c = NewClass();
            Questions q = NewQuestion(c.CID, "solve me");
            // NewQuestion does not raise the class count, as the final 0 unresolved shows, so it
            // is raised here to give SetState one question to move.
            classes.SetQNumberCount(c.CID);
            Answers asked = NewAnswer(q.QID, isQuestion: 1);
            Answers reply = NewAnswer(q.QID);

            // SetState sets the question's STATE to 1, sets STATE 1 on the answer row carrying the
            // question but not on replies, and moves the class from one unresolved to one
            // resolved.
            new QuestionsBL().SetState(q.QID);
            Assert.Equal(1m, new QuestionsBL().GetQuestions(q.QID).STATE);
            Assert.Equal(1m, new AnswersBL().GetAnswers(asked.AID).STATE);
            Assert.Equal(0m, new AnswersBL().GetAnswers(reply.AID).STATE);
            AdviceClass back = classes.GetAdviceClass(c.CID);
            Assert.Equal(new[] { 1m, 0m }, new[] { back.RESOLVED, back.UNRESOLVED });
        }

        [Fact]
        public void AnswersCrudAndLists()
        {
            AnswersBL bl = new AnswersBL();
            Questions q = NewQuestion(NewClass().CID, "q");
            // A unique CHECKED value lets the by-check lists pick out just this fact's rows from
            // the shared table.
            string check = Unique("c");
            Answers asked = NewAnswer(q.QID, check, 1);
            Answers r1 = NewAnswer(q.QID, check);
            Answers r2 = NewAnswer(q.QID);

            Answers back = bl.GetAnswers(r1.AID);
            Assert.Equal("答", back.CONTENT);
            back.TITLE = "edited";
            Assert.Equal(1, bl.UpdateAnswers(back));
            Assert.Equal("edited", bl.GetAnswers(r1.AID).TITLE);
            Assert.Contains(r1.AID, Ids(AnswersBL.GetAllAnswerss(), "AID"));

            // GetAnswersByQID lists only r2, the one answer with CHECKED "true"; the question row
            // is left out too.
            Assert.Equal(new[] { r2.AID }, Ids(bl.GetAnswersByQID(q.QID), "AID"));
            // By question and check value, both the question row and r1 come back.
            Assert.Equal(new[] { asked.AID, r1.AID }, Ids(bl.GetAnswersByQIDAndChecked(q.QID, check), "AID"));
            // By check value alone, the question row is left out.
            Assert.Equal(new[] { r1.AID }, Ids(bl.GetAnswersByChecked(check), "AID"));
            Assert.Equal(asked.AID, bl.GetAnswersByQIDAndIsQuestion(q.QID).AID);
            // QID -1 has no question row, so the lookup gives null.
            Assert.Null(bl.GetAnswersByQIDAndIsQuestion(-1));

            Assert.Equal(1, bl.SetIsAdopted(r1.AID));
            Assert.Equal(1m, bl.GetAnswers(r1.AID).ISADOPTED);
            Assert.Equal(1, bl.DeleteAnswers(r2.AID));
            Assert.Null(bl.GetAnswers(r2.AID));
        }

        [Fact]
        public void DeleteAnswersByClassKeepsOtherClasses()
        {
            AnswersBL bl = new AnswersBL();
            Questions mine = NewQuestion(NewClass().CID, "mine");
            Questions other = NewQuestion(NewClass().CID, "other");
            Answers gone1 = NewAnswer(mine.QID), gone2 = NewAnswer(mine.QID), kept = NewAnswer(other.QID);
            // Deleting by class removes the two answers under mine's class and returns 2, while
            // the answer under the other class stays.
            Assert.Equal(2, bl.DeleteAnswersByCID(mine.CID));
            Assert.Null(bl.GetAnswers(gone1.AID));
            Assert.NotNull(bl.GetAnswers(kept.AID));
        }
    }
}
