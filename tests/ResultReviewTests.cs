/*
 * Integration tests for review rounds (main committees), their experts, experts' applications to
 * serve, and the assignment of filed results to experts. They also cover the assessment,
 * evaluation, report, approval and operator records. The private helpers build each round:
 * AddRound inserts the committee, AddExpert adds a member, FiledApply creates an application and
 * links it to the round, and Volunteer records an expert's application. OSTYPE "1" and "2"
 * separate the two kinds of lists: the PJ methods are expected to return only type "1" rows and
 * the JD methods only type "2" rows. Fixtures come from ResultData in the other test class.
 */
using System;
using System.Data;
using PELVETRO.BLL.Result;
using PELVETRO.DAL.Result;
using PELVETRO.DAL.Result.Ext;
using PELVETRO.Model.Result;
using Xunit;

namespace PELVETRO.Tests
{
    /// <summary>
    /// Review-side tests. Each test creates its own round so the round-filtered lists contain only
    /// its own rows.
    /// </summary>
    public class ResultReviewTests
    {
        /// <summary>A review round (main committee) and results filed under it.</summary>
        private static Committee AddRound(string ostype)
        {
            // Inserts through CommitteeDA directly. ENABLED starts at "1", and the caller's OSTYPE
            // decides which typed lists the round appears in.
            CommitteeDA da = new CommitteeDA();
            Committee m = new Committee { PJID = da.GetPK(), SUBJECT = ResultData.Unique("评审"), YEARS = "2020", ANNOUNCE = "公告", ENABLED = "1", ADDTIME = DateTime.Today, OSTYPE = ostype };
            Assert.Equal(1, da.Add(m));
            return m;
        }

        private static CommitteePersion AddExpert(decimal pjid, string ostype, string orders)
        {
            CommitteePersionBL bl = new CommitteePersionBL();
            // ORDERS is a string, and it decides the expected order when two experts of one type
            // are listed together.
            CommitteePersion c = new CommitteePersion { CommitteeSid = bl.GetPK(), PJID = pjid, NAME = ResultData.Unique("专家"), DUTY = "委员", ORDERS = orders, OSTYPE = ostype };
            Assert.Equal(1, bl.Add(c));
            return c;
        }

        private static Apply FiledApply(decimal pjid, string area)
        {
            Apply a = ResultData.AddApply(ResultData.Unique("果"), area);
            ResultJoinCommitteeBL bl = new ResultJoinCommitteeBL();
            // The link row ties the application's SID to the round. The committee-filtered result
            // and expert lookups depend on it.
            Assert.Equal(1, bl.Add(new ResultJoinCommittee { RCID = bl.GetPK(), SID = a.SID, PJID = pjid }));
            return a;
        }

        private static ExpertApplication Volunteer(decimal committeeSid, string userid, string state)
        {
            ExpertApplicationBL bl = new ExpertApplicationBL();
            // STATE is the caller's value, and the checked and confirmed lists filter on it.
            ExpertApplication e = new ExpertApplication { ZJSID = bl.GetPK(), CommitteeSid = committeeSid, USERID = userid, ApplyDate = DateTime.Now, STATE = state, JOINTYPE = "1" };
            Assert.Equal(1, bl.Add(e));
            return e;
        }

        [Fact]
        public void MainCommitteeAddGetUpdateListByTypeDelete()
        {
            // Reads through CommitteeExtDA rows that AddRound wrote with CommitteeDA.
            CommitteeExtDA da = new CommitteeExtDA();
            Committee m1 = AddRound("1"), m2 = AddRound("2");
            Committee back = da.GetCommittee(m1.PJID);
            Assert.Equal(m1.SUBJECT, back.SUBJECT);
            Assert.Equal("公告", back.ANNOUNCE);
            back.ENABLED = "0";
            Assert.Equal(1, da.Update(back));
            Assert.Equal("0", da.GetCommittee(m1.PJID).ENABLED);
            Assert.Contains(m2.PJID, ResultData.Col(da.GETALLTCgMaincommittee(), "PJID"));
            // The type filter takes a char. Round m2, of type "2", must be left out.
            decimal[] firsts = ResultData.Col(da.GetMaincommitteeByOstype('1'), "PJID");
            Assert.Contains(m1.PJID, firsts);
            Assert.DoesNotContain(m2.PJID, firsts);
            // Delete takes an int, so the decimal key is cast; this throws if the key is out of
            // int range.
            Assert.Equal(1, da.Delete((int)m1.PJID));
            Assert.Null(da.GetCommittee(m1.PJID));
        }

        [Fact]
        public void CommitteeMembersAddGetUpdateDeleteAndCheckedLists()
        {
            CommitteePersionBL bl = new CommitteePersionBL();
            Committee round = AddRound("1");
            // Two PJ experts (type "1", orders "1" and "2") and one JD expert (type "2") in the
            // same round.
            CommitteePersion c1 = AddExpert(round.PJID, "1", "1"), c2 = AddExpert(round.PJID, "1", "2"), jd = AddExpert(round.PJID, "2", "1");
            CommitteePersion back = bl.GetCommitteePersion(c1.CommitteeSid);
            Assert.Equal(c1.NAME, back.NAME);
            back.TITLE = "研究员";
            Assert.Equal(1, bl.UpdateCommitteePersion(back));
            Assert.Equal("研究员", bl.GetCommitteePersion(c1.CommitteeSid).TITLE);
            Assert.Contains(c2.CommitteeSid, ResultData.Col(CommitteePersionBL.GetAllCommitteePersions(), "COMMITTEE_SID"));

            // Expert applications: c1 and jd in state "1", c2 in state "0".
            Volunteer(c1.CommitteeSid, "u1", "1");
            Volunteer(c2.CommitteeSid, "u2", "0");
            Volunteer(jd.CommitteeSid, "u3", "1");
            // Compared unsorted, so with a null state the list must return both PJ experts with c1
            // before c2, and must leave out the JD expert.
            Assert.Equal(new[] { c1.CommitteeSid, c2.CommitteeSid }, ResultData.Col(bl.GetPJCheckedCommittee(round.PJID, null), "COMMITTEE_SID"));
            Assert.Equal(new[] { c1.CommitteeSid }, ResultData.Col(bl.GetPJCheckedCommittee(round.PJID, "1"), "COMMITTEE_SID"));
            // With an empty state, the JD list is expected to return the JD expert only.
            Assert.Equal(new[] { jd.CommitteeSid }, ResultData.Col(bl.GetJDCheckedCommittee(round.PJID, ""), "COMMITTEE_SID"));

            Assert.Equal(1, bl.DeleteCommitteePersion(c2.CommitteeSid));
            Assert.Null(bl.GetCommitteePersion(c2.CommitteeSid));
        }

        [Fact]
        public void ExpertsTaskedWithResultsByAreaByDataSetAndOneByOne()
        {
            CommitteePersionBL bl = new CommitteePersionBL();
            Committee round = AddRound("1");
            // Only bio's area starts with this unique value, so the area lookups must match on
            // part of the stored area rather than on the whole of it.
            string area = ResultData.Unique("生物");
            Apply bio = FiledApply(round.PJID, area + "技术"), it = FiledApply(round.PJID, "信息");
            CommitteePersion c1 = AddExpert(round.PJID, "1", "1"), c2 = AddExpert(round.PJID, "1", "2"), jd = AddExpert(round.PJID, "2", "1");

            Assert.Equal(new[] { bio.SID }, ResultData.Col(bl.GetApplyByHightechAreaAndPjid(round.PJID, area), "SID"));
            // Repeating the save and passing -1 must not add extra rows to the lists checked
            // below, which expect exactly c1.
            bl.SaveResultExpertByHightechArea(area, c1.CommitteeSid);
            bl.SaveResultExpertByHightechArea(area, c1.CommitteeSid);
            bl.SaveResultExpertByHightechArea(area, -1);
            Assert.True(bl.IsResultExpertByOneApply(bio.SID, c1.CommitteeSid));
            Assert.False(bl.IsResultExpertByOneApply(it.SID, c1.CommitteeSid));
            Assert.Equal(new[] { c1.CommitteeSid }, ResultData.Col(bl.GetPJTaskedCommitteePersionsByHightechArea(round.PJID, area), "COMMITTEE_SID"));
            Assert.Equal(new[] { c1.CommitteeSid }, ResultData.Col(bl.GetPJTaskedCommitteePersionsBySID(round.PJID, bio.SID), "COMMITTEE_SID"));
            Assert.Equal(new[] { c1.CommitteeSid }, ResultData.Col(bl.GetPJCommitteePersionsBySID(bio.SID), "COMMITTEE_SID"));

            // Saved twice for the same pair, yet the single delete below must report exactly one
            // row, so no duplicate assignment may exist.
            bl.SaveResultExpertByOneApply(it, c1.CommitteeSid);
            bl.SaveResultExpertByOneApply(it, c1.CommitteeSid);
            // Compared unsorted: bio must come before it in the expert's result list.
            Assert.Equal(new[] { bio.SID, it.SID }, ResultData.Col(bl.GetPJResultByCommitteePersionsID(round.PJID, c1.CommitteeSid), "SID"));
            Assert.Equal(1, bl.DeleteResultExpertByOneApply(it.SID, c1.CommitteeSid));

            // The DataSet overload assigns every row of the given set. Here that is only it, the
            // one result whose area matches.
            bl.SaveResultExpertByApplyDataSet(bl.GetApplyByHightechAreaAndPjid(round.PJID, "信息"), c2.CommitteeSid);
            Assert.Equal(new[] { it.SID }, ResultData.Col(bl.GetPJResultByCommitteePersionsID(round.PJID, c2.CommitteeSid), "SID"));
            // Deleting by expert removes c2's single assignment, so its result list becomes empty.
            Assert.Equal(1, bl.DeleteFromExpertJoinResultByCommitteeSid(c2.CommitteeSid));
            Assert.Empty(bl.GetPJResultByCommitteePersionsID(round.PJID, c2.CommitteeSid).Tables[0].Rows);

            // Tasking the JD expert on bio makes it show up in every JD list for that area, result
            // and round.
            bl.SaveResultExpertByOneApply(bio, jd.CommitteeSid);
            Assert.Equal(new[] { jd.CommitteeSid }, ResultData.Col(bl.GetJDTaskedCommitteePersionsByHightechArea(round.PJID, area), "COMMITTEE_SID"));
            Assert.Equal(new[] { jd.CommitteeSid }, ResultData.Col(bl.GetJDTaskedCommitteePersionsBySID(round.PJID, bio.SID), "COMMITTEE_SID"));
            Assert.Equal(new[] { jd.CommitteeSid }, ResultData.Col(bl.GetJDCommitteePersionsBySID(bio.SID), "COMMITTEE_SID"));
            Assert.Equal(new[] { bio.SID }, ResultData.Col(bl.GetJDResultByCommitteePersionsID(round.PJID, jd.CommitteeSid), "SID"));
        }

        [Fact]
        public void ResultJoinCommitteeAndExpertJoinResultRecords()
        {
            ResultJoinCommitteeBL rbl = new ResultJoinCommitteeBL();
            decimal pjid = ResultData.Next("SEQ_T_CG_MAINCOMMITTEE");
            // Literal SIDs 1 and 2 are used, because these link rows need no application rows.
            ResultJoinCommittee r1 = new ResultJoinCommittee { RCID = rbl.GetPK(), SID = 1, PJID = pjid }, r2 = new ResultJoinCommittee { RCID = rbl.GetPK(), SID = 2, PJID = pjid };
            Assert.Equal(1, rbl.Add(r1));
            Assert.Equal(1, rbl.Add(r2));
            r1.SID = 3;
            Assert.Equal(1, rbl.UpdateResultJoinCommittee(r1));
            Assert.Equal(3m, rbl.GetResultJoinCommittee(r1.RCID).SID);
            Assert.Contains(r2.RCID, ResultData.Col(ResultJoinCommitteeBL.GetAllResultJoinCommittees(), "RCID"));
            // DeleteBySidAndPjid must remove exactly the r2 link.
            Assert.Equal(1, rbl.DeleteBySidAndPjid(2, pjid));
            Assert.Null(rbl.GetResultJoinCommittee(r2.RCID));
            Assert.Equal(1, rbl.DeleteResultJoinCommittee(r1.RCID));
            Assert.Null(rbl.GetResultJoinCommittee(r1.RCID));

            ExpertJoinResultBL ebl = new ExpertJoinResultBL();
            // Literal expert and result ids, since only the record's own add, update and delete
            // are checked.
            ExpertJoinResult e1 = new ExpertJoinResult { SYSID = ebl.GetPK(), CommitteeSid = 5, SID = 6, STATE = "x" }, e2 = new ExpertJoinResult { SYSID = ebl.GetPK(), CommitteeSid = 5, SID = 7, STATE = "x" };
            Assert.Equal(1, ebl.Add(e1));
            Assert.Equal(1, ebl.Add(e2));
            e1.STATE = "y";
            Assert.Equal(1, ebl.UpdateExpertJoinResult(e1));
            Assert.Equal("y", ebl.GetExpertJoinResult(e1.SYSID).STATE);
            Assert.Equal(6m, ebl.GetExpertJoinResult(e1.SYSID).SID);
            Assert.Contains(e2.SYSID, ResultData.Col(ExpertJoinResultBL.GetAllExpertJoinResults(), "SYSID"));
            Assert.Equal(1, ebl.DeleteExpertJoinResult(e1.SYSID));
            Assert.Null(ebl.GetExpertJoinResult(e1.SYSID));
        }

        [Fact]
        public void ExpertApplicationsAndWhatAnExpertSees()
        {
            ExpertApplicationBL bl = new ExpertApplicationBL();
            Committee round = AddRound("1");
            CommitteePersion c = AddExpert(round.PJID, "1", "1");
            // One sequence value serves as the expert's user id, passed as a string for USERID and
            // as a decimal for the confirmed-evaluation and result lookups.
            decimal usersid = ResultData.Next("SEQ_T_SYS_USERINFO");
            ExpertApplication e1 = Volunteer(c.CommitteeSid, usersid.ToString(), "1");
            // A second expert in the same round, applied for by the same user in state "0".
            ExpertApplication e2 = Volunteer(AddExpert(round.PJID, "1", "2").CommitteeSid, usersid.ToString(), "0");
            ExpertApplication back = bl.GetExpertApplication(e1.ZJSID);
            Assert.Equal(usersid.ToString(), back.USERID);
            back.MEMO = "同意"; back.AuthorizeDate = new DateTime(2021, 1, 1);
            Assert.Equal(1, bl.UpdateExpertApplication(back));
            Assert.Equal(new DateTime(2021, 1, 1), bl.GetExpertApplication(e1.ZJSID).AuthorizeDate);
            Assert.Contains(e2.ZJSID, ResultData.Col(ExpertApplicationBL.GetAllExpertApplications(), "ZJSID"));

            // Both of the user's applications are listed whatever their state.
            Assert.Equal(2, bl.GetMyAllRequire(usersid.ToString()).Tables[0].Rows.Count);
            Assert.True(bl.IsExitRequire(round.PJID, usersid.ToString()));
            Assert.False(bl.IsExitRequire(round.PJID, "nobody"));
            // Only e1, whose state is "1", is expected with these arguments. Changing the first
            // argument to '2' gives nothing.
            Assert.Equal(new[] { e1.ZJSID }, ResultData.Col(bl.GetMyConfirmedEvaluation('1', usersid, '1'), "ZJSID"));
            Assert.Empty(bl.GetMyConfirmedEvaluation('2', usersid, '1').Tables[0].Rows);

            Apply a = FiledApply(round.PJID, "农业");
            new CommitteePersionBL().SaveResultExpertByOneApply(a, c.CommitteeSid);
            // After the result is tasked to expert c, the user sees it. A different user id sees
            // nothing.
            Assert.Equal(new[] { a.SID }, ResultData.Col(bl.GetResultListByCommitteeSid(c.CommitteeSid, usersid), "SID"));
            Assert.Empty(bl.GetResultListByCommitteeSid(c.CommitteeSid, usersid + 1).Tables[0].Rows);

            Assert.Equal(1, bl.DeleteExpertApplication(e2.ZJSID));
            Assert.Null(bl.GetExpertApplication(e2.ZJSID));
        }

        [Fact]
        public void ExpertAssessmentsByExpertResultAndRound()
        {
            ExpertAssessmentBL bl = new ExpertAssessmentBL();
            Committee round = AddRound("1");
            CommitteePersion c = AddExpert(round.PJID, "1", "1");
            // The result SID is drawn from the application sequence without creating an
            // application.
            decimal sid = ResultData.Next("SEQ_T_CG_APPLY");
            ExpertAssessment s1 = new ExpertAssessment { CordId = bl.GetPK(), CommitteeSid = c.CommitteeSid, SID = sid, EvaluationContent = "创新", EvaluationScore = 85.5m, OSTYPE = "1", EvaluationDate = DateTime.Today };
            // A second assessment by the same expert on the same result, with OSTYPE "2".
            ExpertAssessment s2 = new ExpertAssessment { CordId = bl.GetPK(), CommitteeSid = c.CommitteeSid, SID = sid, EvaluationScore = 70, OSTYPE = "2", EvaluationDate = DateTime.Today };
            Assert.Equal(1, bl.Add(s1));
            Assert.Equal(1, bl.Add(s2));
            ExpertAssessment back = bl.GetExpertAssessment(s1.CordId);
            Assert.Equal(85.5m, back.EvaluationScore);
            Assert.Equal("创新", back.EvaluationContent);
            back.RightOfEvaluationContent = 2;
            Assert.Equal(1, bl.UpdateExpertAssessment(back));
            Assert.Equal(2m, bl.GetExpertAssessment(s1.CordId).RightOfEvaluationContent);
            Assert.Contains(s2.CordId, ResultData.Col(ExpertAssessmentBL.GetAllExpertAssessments(), "CORD_ID"));

            // The char argument picks the assessment by type. A SID with no assessment returns
            // null.
            Assert.Equal(s2.CordId, bl.GetExpertAssessmentByCommitteeSidAndSID(c.CommitteeSid, sid, '2').CordId);
            Assert.Null(bl.GetExpertAssessmentByCommitteeSidAndSID(c.CommitteeSid, sid + 1, '1'));
            // Filtering by round, result and type "1" returns s1, with the expert's NAME joined
            // in.
            DataSet list = bl.GetExpertAssessmentedListByPJIDAndSID(round.PJID, sid, "1");
            Assert.Equal(new[] { s1.CordId }, ResultData.Col(list, "CORD_ID"));
            Assert.Equal(c.NAME, list.Tables[0].Rows[0]["NAME"]);
            // A null type returns both assessments, in the order s1 then s2. The "2" filter
            // returns only s2.
            Assert.Equal(new[] { s1.CordId, s2.CordId }, ResultData.Col(bl.GetExpertAssessmentedListByCID(c.CommitteeSid, null), "CORD_ID"));
            Assert.Equal(new[] { s2.CordId }, ResultData.Col(bl.GetExpertAssessmentedListByCID(c.CommitteeSid, "2"), "CORD_ID"));

            Assert.Equal(1, bl.DeleteExpertAssessment(s1.CordId));
            Assert.Null(bl.GetExpertAssessment(s1.CordId));
        }

        [Fact]
        public void EvaluationsAndEvaluationReports()
        {
            EvaluationBL bl = new EvaluationBL();
            // Evaluations reference the result through ResultSid, and the value drawn here has no
            // application row.
            decimal sid = ResultData.Next("SEQ_T_CG_APPLY");
            Evaluation v1 = new Evaluation { EvaluationSid = bl.GetPK(), ResultSid = sid, EvaluationForm = "鉴定", EvaluationDate = new DateTime(2019, 9, 9) };
            Evaluation v2 = new Evaluation { EvaluationSid = bl.GetPK(), ResultSid = sid, EvaluationForm = "验收" };
            Assert.Equal(1, bl.Add(v1));
            Assert.Equal(1, bl.Add(v2));
            Evaluation back = bl.GetEvaluation(v1.EvaluationSid);
            Assert.Equal(new DateTime(2019, 9, 9), back.EvaluationDate);
            back.EvaluationLevel = "国际先进";
            Assert.Equal(1, bl.UpdateEvaluation(back));
            Assert.Equal("国际先进", bl.GetEvaluation(v1.EvaluationSid).EvaluationLevel);
            // Both evaluations belong to the same ResultSid.
            Assert.Equal(2, bl.GetEvaluationBySID(sid).Tables[0].Rows.Count);
            Assert.Contains(v2.EvaluationSid, ResultData.Col(EvaluationBL.GetAllEvaluations(), "EVALUATION_SID"));
            Assert.Equal(1, bl.DeleteEvaluation(v2.EvaluationSid));
            Assert.Null(bl.GetEvaluation(v2.EvaluationSid));

            EvaluationReportExtDA da = new EvaluationReportExtDA();
            Committee round = AddRound("1");
            CommitteePersion c = AddExpert(round.PJID, "1", "1");
            // Reports link a result to an expert. r2 uses the next SID so the SID-based lookups
            // can tell the two reports apart.
            EvaluationReport r1 = new EvaluationReport { REPORTID = da.GetPK(), SID = sid, CommitteeSid = c.CommitteeSid, SUBJECT = "报告", CONTENT = "内容" };
            EvaluationReport r2 = new EvaluationReport { REPORTID = da.GetPK(), SID = sid + 1, CommitteeSid = c.CommitteeSid, SUBJECT = "报告二" };
            Assert.Equal(1, da.Add(r1));
            Assert.Equal(1, da.Add(r2));
            EvaluationReport rb = da.GetEvaluationReport(r1.REPORTID);
            Assert.Equal("内容", rb.CONTENT);
            rb.REPORTNO = "BG-1";
            Assert.Equal(1, da.Update(rb));
            // Lookup by result and expert returns the updated report. Any other expert id returns
            // null.
            Assert.Equal("BG-1", da.GetEvaluationReportBySIDAndCommitteeSid(sid, c.CommitteeSid).REPORTNO);
            Assert.Null(da.GetEvaluationReportBySIDAndCommitteeSid(sid, c.CommitteeSid + 1));
            // Lookup by result and round resolves the round through the expert c, who sits in that
            // round. An unknown round returns null.
            Assert.Equal(r2.REPORTID, da.GetEvaluationReportBySIDAndPJID(sid + 1, round.PJID).REPORTID);
            Assert.Null(da.GetEvaluationReportBySIDAndPJID(sid, round.PJID + 1));
            // Both reports belong to expert c.
            Assert.Equal(2, da.GetEvaluationReportByCommitteeSid(c.CommitteeSid).Tables[0].Rows.Count);
            Assert.Contains(r2.REPORTID, ResultData.Col(da.GETALLTCgPjbg(), "REPORTID"));
            Assert.Equal(1, da.Delete((int)r1.REPORTID));
            Assert.Null(da.GetEvaluationReport(r1.REPORTID));
        }

        [Fact]
        public void SubmittedApprovalsAddGetUpdateDelete()
        {
            SubmittedApprovalBL bl = new SubmittedApprovalBL();
            decimal sid = ResultData.Next("SEQ_T_CG_APPLY");
            // s1 goes through Add with EvalOrder 1. s2 goes through ResultData.Submit, which
            // leaves EvalOrder unset.
            SubmittedApproval s1 = new SubmittedApproval { UPID = bl.GetPK(), SID = sid, ACCEPTID = 1, REPORTEDID = 2, REPORTEDTIME = DateTime.Today, APPROVALTIME = DateTime.Today, STATE = "t", OPINION = "同意", EvalOrder = 1 };
            Assert.Equal(1, bl.Add(s1));
            SubmittedApproval s2 = ResultData.Submit(sid, 1, 2, "f");
            Assert.Equal(0m, bl.GetSubmittedApproval(s2.UPID).EvalOrder);
            SubmittedApproval back = bl.GetSubmittedApproval(s1.UPID);
            Assert.Equal("同意", back.OPINION);
            Assert.Equal(1m, back.EvalOrder);
            back.STATE = "f";
            Assert.Equal(1, bl.UpdateSubmittedApproval(back));
            Assert.Equal("f", bl.GetSubmittedApproval(s1.UPID).STATE);
            Assert.Contains(s2.UPID, ResultData.Col(SubmittedApprovalBL.GetAllSubmittedApprovals(), "UPID"));
            Assert.Equal(1, bl.DeleteSubmittedApproval(s1.UPID));
            Assert.Null(bl.GetSubmittedApproval(s1.UPID));
        }

        [Fact]
        public void IdentificationApprovalsAndTheirRoundLookups()
        {
            IdentificationApprovalBL bl = new IdentificationApprovalBL();
            decimal accept = ResultData.Org(ResultData.Unique("部"), 0), reported = ResultData.Org(ResultData.Unique("省"), accept);
            Apply a = ResultData.AddApply(ResultData.Unique("鉴"));
            IdentificationApproval i1 = new IdentificationApproval { UPID = bl.GetPK(), SID = a.SID, ACCEPTID = accept, REPORTEDID = reported, REPORTEDTIME = DateTime.Today, STATE = "s" };
            // i1 goes through AddUserIdentificationApproval without IDENTICATION. i2 and i3 go
            // through Add with IDENTICATION 1.
            Assert.Equal(1, bl.AddUserIdentificationApproval(i1));
            IdentificationApproval i2 = new IdentificationApproval { UPID = bl.GetPK(), SID = a.SID, ACCEPTID = accept, REPORTEDID = reported, REPORTEDTIME = DateTime.Today, APPROVALTIME = DateTime.Today, STATE = "t", OPINION = "可", IDENTICATION = 1 };
            Assert.Equal(1, bl.Add(i2));
            IdentificationApproval i3 = new IdentificationApproval { UPID = bl.GetPK(), SID = a.SID, ACCEPTID = accept, REPORTEDID = reported, REPORTEDTIME = DateTime.Now, STATE = "t", IDENTICATION = 1 };
            Assert.Equal(1, bl.Add(i3));

            // The existence check matches on the reporter id, so passing the acceptor id gives
            // false.
            Assert.True(bl.IsExitIdentificationApproval(a.SID, reported));
            Assert.False(bl.IsExitIdentificationApproval(a.SID, accept));
            // Three rows share this result and reporter, and the lookup is expected to return i1.
            Assert.Equal(i1.UPID, bl.GetIdentificationApprovalBySIDAndReportedID(a.SID, reported).UPID);
            Assert.Null(bl.GetIdentificationApprovalBySIDAndReportedID(a.SID, accept));
            // Round 1 is expected to hold i2 and i3, in that order, with the acceptor's name
            // joined.
            DataSet round = bl.GetIdentificationApprovalBySIDAndNO(a.SID, 1);
            Assert.Equal(new[] { i2.UPID, i3.UPID }, ResultData.Col(round, "UPID"));
            Assert.StartsWith("部", round.Tables[0].Rows[0]["AcceptName"].ToString());

            IdentificationApproval back = bl.GetIdentificationApproval(i2.UPID);
            Assert.Equal("可", back.OPINION);
            back.OPINION = "不可";
            Assert.Equal(1, bl.UpdateIdentificationApproval(back));
            Assert.Equal("不可", bl.GetIdentificationApproval(i2.UPID).OPINION);
            Assert.Contains(i1.UPID, ResultData.Col(IdentificationApprovalBL.GetAllIdentificationApprovals(), "UPID"));
            Assert.Equal(1, bl.DeleteIdentificationApproval(i2.UPID));
            Assert.Null(bl.GetIdentificationApproval(i2.UPID));
        }

        [Fact]
        public void OperatorsAddGetUpdateDelete()
        {
            OperationerDA da = new OperationerDA();
            // Two operators under the same ReportId, with different states and dates.
            Operationer o1 = new Operationer { OpId = da.GetPK(), ReportId = 3, OprationId = 4, OprationName = "审核员", STATE = 1, AddDate = new DateTime(2022, 2, 2) };
            Operationer o2 = new Operationer { OpId = da.GetPK(), ReportId = 3, OprationId = 5, OprationName = "管理员", STATE = 0, AddDate = DateTime.Today };
            Assert.Equal(1, da.Add(o1));
            Assert.Equal(1, da.Add(o2));
            Operationer back = da.GetOperationer(o1.OpId);
            Assert.Equal("审核员", back.OprationName);
            Assert.Equal(new DateTime(2022, 2, 2), back.AddDate);
            back.STATE = 2;
            Assert.Equal(1, da.Update(back));
            Assert.Equal(2m, da.GetOperationer(o1.OpId).STATE);
            Assert.Contains(o2.OpId, ResultData.Col(da.GETALLTCgOperation(), "OP_ID"));
            // Delete takes an int, so the decimal key is cast.
            Assert.Equal(1, da.Delete((int)o1.OpId));
            Assert.Null(da.GetOperationer(o1.OpId));
        }
    }
}
