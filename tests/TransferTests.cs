/*
 * Checks the business-layer classes against the test database by writing rows, reading them back
 * and querying them, one test for each kind of record and its list queries. Each test gets ids
 * from the business class's own GetPK and marks its rows with the run tag u, so filters on state,
 * type or user name match only that test's rows. xUnit builds a fresh instance for each test, so
 * each test also gets a fresh tag. The list tests do not delete their rows, so assertions over
 * whole tables only check a lower bound.
 */
using System;
using System.Data;
using PELVETRO.BLL.ResultZH;
using PELVETRO.Model.ResultZH;
using Xunit;

namespace PELVETRO.Tests
{
    public class TransferTests
    {
        // A tag of this run: check and docking states are free strings, so a tagged state picks out this run's rows.
        private readonly string u = "t" + Guid.NewGuid().ToString("N").Substring(0, 12);

        /// <summary>
        /// Counts the rows of the first table in the result, the only table the queries here are
        /// read from.
        /// </summary>
        private static int Rows(DataSet ds) { return ds.Tables[0].Rows.Count; }

        [Fact]
        public void ResultsInfoAddGetHitsUpdateDelete()
        {
            ResultsInfoBL bl = new ResultsInfoBL();
            // CheckState is a string here, so "false" is a value and not a bool. PUBTIME carries
            // seconds, so the read-back below checks that the time survives to the second.
            ResultsInfo r = new ResultsInfo { CGID = bl.GetPK(), CGNAME = "成果" + u, SUMMARY = "摘要", RdCapability = "强", UnitName = "所", PostCode = "100000", PUBTIME = new DateTime(2024, 5, 6, 7, 8, 9), CheckState = "false", USERNAME = u, DockingState = "0" };
            Assert.Equal(1, bl.Add(r));
            // HITS is left unset on insert, and one call here leaves it at 1, as the read-back
            // checks.
            Assert.Equal(1, bl.UpdateHIts(r.CGID));
            ResultsInfo back = bl.GetResultsInfo(r.CGID);
            // The casts make these tuple elements strings, so the tuple compares against the
            // expected tuple of strings.
            Assert.Equal(("成果" + u, "摘要", "强", "所", "100000"), (back.CGNAME, (string)back.SUMMARY, (string)back.RdCapability, back.UnitName, back.PostCode));
            // HITS comes back as a decimal, so the expected value is 1m rather than 1.
            Assert.Equal((1m, new DateTime(2024, 5, 6, 7, 8, 9), "0"), (back.HITS, back.PUBTIME, back.DockingState));
            back.CheckState = "true";
            Assert.Equal(1, bl.UpdateResultsInfo(back));
            Assert.Equal("true", bl.GetResultsInfo(r.CGID).CheckState);
            Assert.Equal(1, bl.DeleteResultsInfo(r.CGID));
            // After the delete, the getter returns null rather than throwing.
            Assert.Null(bl.GetResultsInfo(r.CGID));
        }

        [Fact]
        public void ResultsInfoListsSearchesAndDocking()
        {
            ResultsInfoBL bl = new ResultsInfoBL();
            // Both ids are taken first, so each row's id is known for the order checks below.
            decimal older = bl.GetPK(), newer = bl.GetPK();
            // The tag serves as check state, docking state and user name, so every lookup by these
            // values returns exactly these two rows.
            bl.Add(new ResultsInfo { CGID = older, CGNAME = "旧" + u, PUBTIME = DateTime.Now.AddDays(-1), CheckState = u, USERNAME = u, DockingState = u });
            bl.Add(new ResultsInfo { CGID = newer, CGNAME = "新" + u, PUBTIME = DateTime.Now, CheckState = u, USERNAME = u, DockingState = u, HITS = 5 });
            // The limit is taken after sorting: the newest row comes first.
            Assert.Equal(newer, bl.GetResultsInfoListByCheckState(u, 1).Tables[0].Rows[0]["CGID"]);
            // A limit of 0 returns every matching row, here both.
            Assert.Equal(2, Rows(bl.GetResultsInfoListByCheckState(u, 0)));
            DataSet mine = bl.GetResultsInfoListByCheckStateAndUsername(u, u);
            // Rows come back newest PUBTIME first: newer, then older.
            Assert.Equal(new object[] { newer, older }, new[] { mine.Tables[0].Rows[0]["CGID"], mine.Tables[0].Rows[1]["CGID"] });
            // Searches see checked rows only.
            Assert.Equal(0, Rows(bl.GetResultsInfoListByKeywords(u, "username")));
            // Each row is read, marked "true" and written back, so the keyword searches below can
            // find it.
            foreach (decimal id in new[] { older, newer })
            {
                ResultsInfo r = bl.GetResultsInfo(id);
                r.CheckState = "true";
                bl.UpdateResultsInfo(r);
            }
            // cgname matches a trimmed substring, username exactly; an empty keyword filters nothing.
            Assert.Equal(1, Rows(bl.GetResultsInfoListByKeywords(" 新" + u + " ", "cgname")));
            // Both rows have the user name u, so an exact match returns two.
            Assert.Equal(2, Rows(bl.GetResultsInfoListByKeywords(u, "username")));
            // Dropping the leading "t" gives a substring of u, which finds nothing because user
            // names must match exactly.
            Assert.Equal(0, Rows(bl.GetResultsInfoListByKeywords(u.Substring(1), "username")));
            // The empty keyword also matches checked rows left by other runs, so only a lower
            // bound holds.
            Assert.True(Rows(bl.GetResultsInfoListByKeywords("", "cgname")) >= 2);
            Assert.Equal(2, Rows(bl.GetResultsInfoListByDockingState(u)));
            Assert.Equal(2, bl.GetResultsInfoCountByDockingState(u));
            // An unknown docking state counts as 0 rather than failing.
            Assert.Equal(0, bl.GetResultsInfoCountByDockingState(u + "x"));
            // The argument limits the hot list to one row.
            Assert.Equal(1, Rows(bl.GetHotHitsResultsInfoList(1)));
            Assert.True(Rows(ResultsInfoBL.GetAllResultsInfos()) >= 2);
        }

        [Fact]
        public void TechnologyNeedsAddGetHitsUpdateDelete()
        {
            // Runs the same round trip as for results, for technology needs keyed by JSID.
            TechnologyNeedsInfoBL bl = new TechnologyNeedsInfoBL();
            // InfoValid is given as a date alone, to check that it returns unchanged.
            TechnologyNeedsInfo t = new TechnologyNeedsInfo { JSID = bl.GetPK(), JSNAME = "技术" + u, InfoValid = new DateTime(2025, 1, 31), ExsitingWork = "已有", PUBTIME = DateTime.Now, CheckState = "false", USERNAME = u, DockingState = "0" };
            Assert.Equal(1, bl.Add(t));
            Assert.Equal(1, bl.UpdateHIts(t.JSID));
            TechnologyNeedsInfo back = bl.GetTechnologyNeedsInfo(t.JSID);
            // HITS is 1 after the single UpdateHIts call.
            Assert.Equal(("技术" + u, new DateTime(2025, 1, 31), "已有", 1m), (back.JSNAME, back.InfoValid, (string)back.ExsitingWork, back.HITS));
            back.COOPERATION = "合作";
            Assert.Equal(1, bl.UpdateTechnologyNeedsInfo(back));
            Assert.Equal("合作", bl.GetTechnologyNeedsInfo(t.JSID).COOPERATION);
            Assert.Equal(1, bl.DeleteTechnologyNeedsInfo(t.JSID));
            Assert.Null(bl.GetTechnologyNeedsInfo(t.JSID));
        }

        [Fact]
        public void TechnologyNeedsListsSearchesAndDocking()
        {
            TechnologyNeedsInfoBL bl = new TechnologyNeedsInfoBL();
            // Each row gets its own GetPK id, and both are stored already checked, so the searches
            // see them without an update.
            foreach (string name in new[] { "甲技术" + u, "乙技术" + u })
                bl.Add(new TechnologyNeedsInfo { JSID = bl.GetPK(), JSNAME = name, PUBTIME = DateTime.Now, CheckState = "true", USERNAME = u, DockingState = u });
            // Other rows checked "true" may exist too, so only the limit of 1 makes the count
            // exact.
            Assert.Equal(1, Rows(bl.GetTechnologyNeedsInfoListByCheckState("true", 1)));
            Assert.Equal(2, Rows(bl.GetTechnologyNeedsInfoListByCheckStateAndUsername("true", u)));
            // Both rows are "true", so asking for "false" under the same user returns nothing.
            Assert.Equal(0, Rows(bl.GetTechnologyNeedsInfoListByCheckStateAndUsername("false", u)));
            Assert.Equal(1, Rows(bl.GetTechnologyNeedsInfoListByKeywords("甲技术" + u, "jsname")));
            // The padded user name is trimmed before the exact match, so both rows are found.
            Assert.Equal(2, Rows(bl.GetTechnologyNeedsInfoListByKeywords(" " + u + " ", "username")));
            Assert.Equal(2, Rows(bl.GetTechnologyNeedsInfoListByDockingState(u)));
            Assert.Equal(2, bl.GetTechnologyNeedsInfoCountByDockingState(u));
            Assert.True(Rows(TechnologyNeedsInfoBL.GetAllTechnologyNeedsInfos()) >= 2);
        }

        [Fact]
        public void FundingNeedsAddGetHitsUpdateDelete()
        {
            FundingNeedsInfoBL bl = new FundingNeedsInfoBL();
            // INVESTMENT is a string, so amounts such as "10万" are kept as text.
            FundingNeedsInfo f = new FundingNeedsInfo { ZJID = bl.GetPK(), ZJNAME = "资金" + u, InfoValid = new DateTime(2025, 2, 1), SUMMARY = "要钱", INVESTMENT = "10万", PUBTIME = DateTime.Now, CheckState = "false", USERNAME = u, DockingState = "0" };
            Assert.Equal(1, bl.Add(f));
            Assert.Equal(1, bl.UpdateHIts(f.ZJID));
            FundingNeedsInfo back = bl.GetFundingNeedsInfo(f.ZJID);
            Assert.Equal(("资金" + u, new DateTime(2025, 2, 1), "要钱", "10万", 1m), (back.ZJNAME, back.InfoValid, (string)back.SUMMARY, back.INVESTMENT, back.HITS));
            back.INVESTMENT = "20万";
            Assert.Equal(1, bl.UpdateFundingNeedsInfo(back));
            Assert.Equal("20万", bl.GetFundingNeedsInfo(f.ZJID).INVESTMENT);
            Assert.Equal(1, bl.DeleteFundingNeedsInfo(f.ZJID));
            Assert.Null(bl.GetFundingNeedsInfo(f.ZJID));
        }

        [Fact]
        public void FundingNeedsListsSearchesAndDocking()
        {
            FundingNeedsInfoBL bl = new FundingNeedsInfoBL();
            // The same list setup as for technology needs, with ZJNAME as the searched name.
            foreach (string name in new[] { "甲资金" + u, "乙资金" + u })
                bl.Add(new FundingNeedsInfo { ZJID = bl.GetPK(), ZJNAME = name, PUBTIME = DateTime.Now, CheckState = "true", USERNAME = u, DockingState = u });
            Assert.Equal(1, Rows(bl.GetFundingNeedsInfoListByCheckState("true", 1)));
            Assert.Equal(2, Rows(bl.GetFundingNeedsInfoListByCheckStateAndUsername("true", u)));
            // The field name "cgname" also searches ZJNAME here: only the row with the full "乙资金"
            // name matches.
            Assert.Equal(1, Rows(bl.GetFundingNeedsInfoListByKeywords("乙资金" + u, "cgname")));
            Assert.Equal(2, Rows(bl.GetFundingNeedsInfoListByKeywords(u, "username")));
            Assert.Equal(2, Rows(bl.GetFundingNeedsInfoListByDockingState(u)));
            Assert.Equal(2, bl.GetFundingNeedsInfoCountByDockingState(u));
            Assert.True(Rows(FundingNeedsInfoBL.GetAllFundingNeedsInfos()) >= 2);
        }

        [Fact]
        public void JobInfoAddGetHitsListsUpdateDelete()
        {
            JobInfoBL bl = new JobInfoBL();
            // CHECKSTATE 1 marks this row approved, and COMMENTS 1 lets the comments list below
            // find it.
            JobInfo j = new JobInfo { SID = bl.GetPK(), USERID = 3, IINFOTYPE = u, TRUENAME = "张三", PROFILE = "简历", REGDATE = DateTime.Now, CHECKSTATE = 1, COMMENTS = 1 };
            Assert.Equal(1, bl.Add(j));
            // A second approved row and an unapproved one (CHECKSTATE 0) share the tag as info
            // type, so the type lists can be checked against them.
            bl.Add(new JobInfo { SID = bl.GetPK(), IINFOTYPE = u, TRUENAME = "李四", REGDATE = DateTime.Now, CHECKSTATE = 1 });
            bl.Add(new JobInfo { SID = bl.GetPK(), IINFOTYPE = u, TRUENAME = "未审", REGDATE = DateTime.Now, CHECKSTATE = 0 });
            Assert.Equal(1, bl.UpdateHIts(j.SID));
            JobInfo back = bl.GetJobInfo(j.SID);
            // USERID, HITS and COMMENTS are decimals, hence the m suffixes.
            Assert.Equal(("张三", "简历", 3m, 1m, 1m), (back.TRUENAME, (string)back.PROFILE, back.USERID, back.HITS, back.COMMENTS));
            // Only approved rows (CHECKSTATE 1) are listed.
            Assert.Equal(2, Rows(bl.GetJobInfoListByInfoType(u, 0)));
            // A limit of 1 cuts the two approved rows down to one.
            Assert.Equal(1, Rows(bl.GetJobInfoListByInfoType(u, 1)));
            // The comments list may hold other rows, so the test only looks for this row's SID
            // among them.
            Assert.Contains(bl.GetJobInfoListByComments(0).Tables[0].Select(), row => row["SID"].Equals(j.SID));
            back.SCHOOL = "大学";
            Assert.Equal(1, bl.UpdateJobInfo(back));
            Assert.Equal("大学", bl.GetJobInfo(j.SID).SCHOOL);
            Assert.Equal(1, bl.DeleteJobInfo(j.SID));
            Assert.Null(bl.GetJobInfo(j.SID));
            // The other two job rows with this tag stay after this delete, so at least two rows
            // remain.
            Assert.True(Rows(JobInfoBL.GetAllJobInfos()) >= 2);
        }

        [Fact]
        public void HireAndHireJobAddGetUpdateDelete()
        {
            HireBL hires = new HireBL();
            // The company's ComId is reused below as the job's parent key.
            Hire h = new Hire { ComId = hires.GetPK(), USERID = 2, COMNAME = "公司" + u, COMFILE = "简介", REGDATE = new DateTime(2024, 3, 4), CHECKSTATE = 1 };
            Assert.Equal(1, hires.Add(h));
            Hire hb = hires.GetHire(h.ComId);
            Assert.Equal(("公司" + u, "简介", new DateTime(2024, 3, 4), 1m), (hb.COMNAME, (string)hb.COMFILE, hb.REGDATE, hb.CHECKSTATE));
            hb.PHONE = "123";
            Assert.Equal(1, hires.UpdateHire(hb));
            Assert.Equal("123", hires.GetHire(h.ComId).PHONE);

            HireJobBL jobs = new HireJobBL();
            // The job points at the company just added, through ComId.
            HireJob j = new HireJob { ItemId = jobs.GetPK(), ComId = h.ComId, POSITIONNAME = "工程师", PUBDATE = new DateTime(2024, 3, 5), EFFECTIVEDATE = new DateTime(2024, 4, 5), PEOPLE = 2 };
            Assert.Equal(1, jobs.Add(j));
            HireJob jb = jobs.GetHireJob(j.ItemId);
            Assert.Equal((h.ComId, "工程师", new DateTime(2024, 4, 5), 2m), (jb.ComId, jb.POSITIONNAME, jb.EFFECTIVEDATE, jb.PEOPLE));
            jb.ISTOP = 1;
            Assert.Equal(1, jobs.UpdateHireJob(jb));
            // ISTOP reads back as a decimal, 1m.
            Assert.Equal(1m, jobs.GetHireJob(j.ItemId).ISTOP);
            // The table is counted while this job still exists, so it holds at least one row.
            Assert.True(Rows(HireJobBL.GetAllHireJobs()) >= 1);
            // The job is deleted before its company, so no job is left pointing at a removed
            // ComId.
            Assert.Equal(1, jobs.DeleteHireJob(j.ItemId));
            Assert.Null(jobs.GetHireJob(j.ItemId));
            Assert.True(Rows(HireBL.GetAllHires()) >= 1);
            Assert.Equal(1, hires.DeleteHire(h.ComId));
            Assert.Null(hires.GetHire(h.ComId));
        }

        [Fact]
        public void DockingMessagesAddGetListsUpdateDelete()
        {
            DockingMessageJionBL bl = new DockingMessageJionBL();
            // The item id is only a fresh number from the results sequence; no results row is
            // stored for it.
            decimal item = new ResultsInfoBL().GetPK();
            // This message is an hour older than the next one and is tagged in CheckState, which
            // the state filters below rely on.
            DockingMessageJion m = new DockingMessageJion { DJID = bl.GetPK(), ItemId = item, ItemType = "cg", CONTENT = "想对接", USERNAME = u, PUBTIME = DateTime.Now.AddHours(-1), CheckState = u, IsDocking = "0" };
            Assert.Equal(1, bl.Add(m));
            decimal other = bl.GetPK();
            // This one has the same item and type but CheckState "0", so it shows in the item list
            // and not in the state lists.
            bl.Add(new DockingMessageJion { DJID = other, ItemId = item, ItemType = "cg", CONTENT = "再对接", USERNAME = u, PUBTIME = DateTime.Now, CheckState = "0" });
            // A "js" message for the same item, so the "cg" item lists leave it out while the
            // check-state list counts it.
            bl.Add(new DockingMessageJion { DJID = bl.GetPK(), ItemId = item, ItemType = "js", USERNAME = u, PUBTIME = DateTime.Now, CheckState = u });
            DockingMessageJion back = bl.GetDockingMessageJion(m.DJID);
            Assert.Equal((item, "cg", "想对接", u), (back.ItemId, back.ItemType, (string)back.CONTENT, back.CheckState));
            DataSet byItem = bl.GetDockingMessageListByItemIdAndItemType(item, "cg");
            // The item list sorts newest first, so the later message, other, comes before m.
            Assert.Equal(new object[] { other, m.DJID }, new[] { byItem.Tables[0].Rows[0]["DJID"], byItem.Tables[0].Rows[1]["DJID"] });
            Assert.Equal(1, Rows(bl.GetDockingMessageListByItemIdAndItemTypeAndCheckState(item, "cg", u)));
            // The "cg" and "js" messages tagged u are both counted, across item types.
            Assert.Equal(2, Rows(bl.GetDockingMessageListByCheckState(u)));
            back.IsDocking = "1";
            Assert.Equal(1, bl.UpdateDockingMessageJion(back));
            Assert.Equal("1", bl.GetDockingMessageJion(m.DJID).IsDocking);
            Assert.Equal(1, bl.DeleteDockingMessageJion(m.DJID));
            Assert.Null(bl.GetDockingMessageJion(m.DJID));
            // The other two messages remain after m is deleted.
            Assert.True(Rows(DockingMessageJionBL.GetAllDockingMessageJions()) >= 2);
        }

        [Fact]
        public void DockingViewsAddGetListUpdateDelete()
        {
            DockingViewJionBL bl = new DockingViewJionBL();
            decimal item = new ResultsInfoBL().GetPK();
            // This view is newer than the next one but unanswered, so the list order below shows
            // that the answered flag outranks time.
            DockingViewJion v = new DockingViewJion { ViewId = bl.GetPK(), ItemId = item, ItemType = "1", USERNAME = u, ViewTime = new DateTime(2024, 6, 1, 8, 0, 0), IsResponse = "0" };
            Assert.Equal(1, bl.Add(v));
            decimal answered = bl.GetPK();
            bl.Add(new DockingViewJion { ViewId = answered, ItemId = item, ItemType = "1", USERNAME = u, ViewTime = new DateTime(2024, 5, 1), IsResponse = "1" });
            DockingViewJion back = bl.GetDockingViewJion(v.ViewId);
            Assert.Equal((item, u, new DateTime(2024, 6, 1, 8, 0, 0), "0"), (back.ItemId, back.USERNAME, back.ViewTime, back.IsResponse));
            // Answered views sort first, then the latest view.
            DataSet list = bl.GetDockingViewListByItemIdAndItemType(item, "1");
            // The list's id column is VIEW_ID, not the property name ViewId.
            Assert.Equal(new object[] { answered, v.ViewId }, new[] { list.Tables[0].Rows[0]["VIEW_ID"], list.Tables[0].Rows[1]["VIEW_ID"] });
            // The filter includes the item type, so type "0" finds neither view.
            Assert.Equal(0, Rows(bl.GetDockingViewListByItemIdAndItemType(item, "0")));
            back.IsResponse = "1";
            Assert.Equal(1, bl.UpdateDockingViewJion(back));
            Assert.Equal("1", bl.GetDockingViewJion(v.ViewId).IsResponse);
            Assert.Equal(1, bl.DeleteDockingViewJion(v.ViewId));
            Assert.Null(bl.GetDockingViewJion(v.ViewId));
            // The answered view stays after this delete, so at least one row remains.
            Assert.True(Rows(DockingViewJionBL.GetAllDockingViewJions()) >= 1);
        }
    }
}
