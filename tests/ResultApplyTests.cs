/*
 * Integration tests for the result-application layer, run against a live database. ResultData
 * builds the fixtures that both test classes share: collision-resistant names, keys drawn from
 * database sequences, raw organisation rows, applications saved through the wizard's first step,
 * and submitted approvals. Each test makes its own rows with fresh keys and unique names.
 * Whole-table lists are therefore checked with Contains, and exact comparisons are made only on
 * lists filtered by those fresh keys. Most checks follow an add, read back, update, re-read and
 * delete cycle, asserting an affected-row count of 1 and a null read for a missing key.
 */
using System;
using System.Data;
using System.Linq;
using HFFramework.Data;
using PELVETRO.BLL.Result;
using PELVETRO.DAL.Result;
using PELVETRO.Model.Result;
using Xunit;

namespace PELVETRO.Tests
{
    /// <summary>Rows and lookups that the result tests share.</summary>
    internal static class ResultData
    {
        /// <summary>
        /// The fixed period given to every application that AddApply creates. IsExitApplyByName is
        /// queried with this same pair, so changing either value also changes what those lookups
        /// are expected to match.
        /// </summary>
        public static readonly DateTime Start = new DateTime(2010, 3, 1), End = new DateTime(2012, 6, 30);

        /// <summary>
        /// Appends the first 10 hex digits of a GUID in "N" form (32 digits, no hyphens), so "u"
        /// becomes an 11-character name that is unlikely to repeat across runs. Tests that assert
        /// StartsWith on joined names depend on the prefix staying at the front.
        /// </summary>
        public static string Unique(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 10); }

        /// <summary>
        /// Gives a fresh key without inserting a row. Some tests use it for organisation, committee
        /// or application ids that never get a matching row.
        /// </summary>
        public static decimal Next(string sequence) { return TestDb.Next(sequence); }

        /// <summary>An organisation row (shared system table) that the approval lists join for names.</summary>
        public static decimal Org(string name, decimal psid)
        {
            // The key is drawn before the insert so it can be both written and returned to the
            // caller.
            decimal sid = Next("SEQ_T_SYS_ORG");
            QueryParameterCollection p = new QueryParameterCollection();
            p.Add("sid", sid, DbType.Decimal);
            p.Add("psid", psid, DbType.Decimal);
            p.Add("name", name, DbType.String);
            // Runs raw SQL through the dal member of a new ApplyDA, binding each @ placeholder to
            // the parameter of the same name. A psid of 0 marks a root: the tests expect IsRootOrg
            // to be true for such rows and GetOrgPSidBySid to return the psid for a child.
            new ApplyDA().dal.ExecuteNonQuery("insert into T_SYS_ORG (ORG_SID,ORG_PSID,ORG_NAME) values (@sid,@psid,@name)", p);
            return sid;
        }

        /// <summary>A result saved through the wizard's first step.</summary>
        public static Apply AddApply(string name, string area = "AREA")
        {
            // Every application made here gets ProjectSid 7, result type "T" and the Start to End
            // period. Only the name and area vary.
            ApplyBL bl = new ApplyBL();
            Apply a = new Apply { SID = bl.GetPK(), ResultNumber = "N1", NAME = name, ProjectSid = 7, ResultType = "T", StartDate = Start, EndDate = End };
            // AddBase is the wizard's first step, and it must report exactly one affected row.
            Assert.Equal(1, bl.AddBase(a));
            // Passing null for area skips the second step, which leaves HightechArea as AddBase
            // stored it. ApplyWizardStepsAndRegistration relies on this.
            if (area != null)
            {
                // Reloads the stored row before UpdateApplyPart, so the update starts from the
                // values AddBase actually saved and only HightechArea changes.
                a = bl.GetApply(a.SID);
                a.HightechArea = area;
                Assert.Equal(1, bl.UpdateApplyPart(a));
            }
            // Returns the reloaded object when an area was set, and the in-memory object when area
            // is null.
            return a;
        }

        /// <summary>
        /// Reads one column of the first table as decimals, in the row order the query returned.
        /// Callers compare the result with Assert.Equal, so order matters; where it isn't fixed
        /// they sort with OrderBy first. A DBNull value makes Convert.ToDecimal throw.
        /// </summary>
        public static decimal[] Col(DataSet ds, string column)
        {
            return ds.Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r[column])).ToArray();
        }

        /// <summary>
        /// Saves a submission through AddUserSubmittedApproval with the current time. EvalOrder is
        /// left unset, and SubmittedApprovalsAddGetUpdateDelete expects it to read back as 0.
        /// </summary>
        public static SubmittedApproval Submit(decimal sid, decimal accept, decimal reported, string state)
        {
            SubmittedApprovalBL bl = new SubmittedApprovalBL();
            SubmittedApproval s = new SubmittedApproval { UPID = bl.GetPK(), SID = sid, ACCEPTID = accept, REPORTEDID = reported, REPORTEDTIME = DateTime.Now, STATE = state };
            Assert.Equal(1, bl.AddUserSubmittedApproval(s));
            return s;
        }
    }

    /// <summary>
    /// Tests for ApplyBL and for the detail tables keyed by an application's SID: info, things,
    /// builders, certificates, completers, units and knowledge. It also covers the organisation and
    /// user lookups in UserInfoBL.
    /// </summary>
    public class ResultApplyTests
    {
        [Fact]
        public void ApplyFullRowAddGetUpdateListDelete()
        {
            ApplyBL bl = new ApplyBL();
            Apply a = new Apply
            {
                SID = bl.GetPK(), ResultNumber = "CG-1", NAME = ResultData.Unique("成果"), RecommendedUnit = "农科院", RegistrationDate = new DateTime(2013, 1, 2),
                ProjectSid = 11, HightechArea = "生物", StartDate = ResultData.Start, EndDate = ResultData.End, EvaluationOrder = 2, IDENTIFICATIONS = 3
            };
            // Add writes every column set above. The reads that follow check text, date and
            // decimal round trips.
            Assert.Equal(1, bl.Add(a));
            Apply back = bl.GetApply(a.SID);
            Assert.Equal(a.NAME, back.NAME);
            Assert.Equal(new DateTime(2013, 1, 2), back.RegistrationDate);
            Assert.Equal(2m, back.EvaluationOrder);
            Assert.Equal(3m, back.IDENTIFICATIONS);

            back.NAME = "改名"; back.EvaluationOrder = 4;
            Assert.Equal(1, bl.UpdateApply(back));
            Assert.Equal("改名", bl.GetApply(a.SID).NAME);
            Assert.Equal(4m, bl.GetApply(a.SID).EvaluationOrder);
            // GetAllApplies is static and returns every row, so the test checks membership only.
            Assert.Contains(a.SID, ResultData.Col(ApplyBL.GetAllApplies(), "SID"));

            // A second delete of the same key must return 0 rather than throw, and GetApply must
            // return null for a missing key.
            Assert.Equal(1, bl.DeleteApply(a.SID));
            Assert.Null(bl.GetApply(a.SID));
            Assert.Equal(0, bl.DeleteApply(a.SID));
        }

        [Fact]
        public void ApplyWizardStepsAndRegistration()
        {
            ApplyBL bl = new ApplyBL();
            // The null area stops AddApply after AddBase.
            Apply a = ResultData.AddApply(ResultData.Unique("向导"), null);
            Apply back = bl.GetApply(a.SID);
            // EvaluationOrder was never set, yet it is expected to read back as 0 after AddBase.
            Assert.Equal(0m, back.EvaluationOrder);
            Assert.Equal(ResultData.Start, back.StartDate);

            a.NAME = "第二步"; a.EndDate = new DateTime(2014, 1, 1);
            // UpdateBase must persist both NAME and EndDate.
            Assert.Equal(1, bl.UpdateBase(a));
            Assert.Equal("第二步", bl.GetApply(a.SID).NAME);
            Assert.Equal(new DateTime(2014, 1, 1), bl.GetApply(a.SID).EndDate);

            // AddApplyPart is expected to create a complete row by itself, without AddBase having
            // run first.
            Apply part = new Apply { SID = bl.GetPK(), ResultNumber = "P", NAME = "申报", ResultKeyword = "水稻", HightechArea = "农业", StartDate = ResultData.Start, EndDate = ResultData.End };
            Assert.Equal(1, bl.AddApplyPart(part));
            part.ResultKeyword = "小麦";
            Assert.Equal(1, bl.UpdateApplyPart(part));
            Assert.Equal("小麦", bl.GetApply(part.SID).ResultKeyword);

            // UpdateResultReg sets the recommending unit, the registration date (five years ahead)
            // and the registration number. The read at the next step shows it leaves NAME as
            // UpdateBase set it.
            a.RecommendedUnit = ResultData.Unique("单位"); a.RegistrationDate = DateTime.Today.AddYears(5); a.RegistrationNo = "DJ-9";
            Assert.Equal(1, bl.UpdateResultReg(a));
            Assert.Equal("DJ-9", bl.GetApply(a.SID).RegistrationNo);
            Assert.Equal("第二步", bl.GetApply(a.SID).NAME);
            part.RecommendedUnit = "x"; part.RegistrationDate = DateTime.Today.AddYears(4);
            // Gives the second application a registration too (four years ahead). This call's
            // affected-row count is not asserted.
            bl.UpdateResultReg(part);

            // The test expects flag 0 to list at least both registered rows, and flag 1 to return
            // exactly one row.
            DataSet all = bl.GetApplyByRecommendedUnit(0);
            Assert.Contains(a.SID, ResultData.Col(all, "SID"));
            Assert.True(all.Tables[0].Rows.Count >= 2);
            Assert.Single(bl.GetApplyByRecommendedUnit(1).Tables[0].Rows);
        }

        [Fact]
        public void SubmittedResultsByReporterAcceptorStateAndRound()
        {
            ApplyBL bl = new ApplyBL();
            // The accepting organisation is a root (psid 0), and the reporting organisation is its
            // child. Both rows get real names so the joined name columns can be checked below.
            decimal accept = ResultData.Org(ResultData.Unique("受理"), 0), reported = ResultData.Org(ResultData.Unique("报送"), accept);
            Apply a1 = ResultData.AddApply(ResultData.Unique("甲")), a2 = ResultData.AddApply(ResultData.Unique("乙"));
            // One submission in state "t" and one in "f". This lets the state-filtered overload be
            // told apart from the unfiltered one.
            ResultData.Submit(a1.SID, accept, reported, "t");
            ResultData.Submit(a2.SID, accept, reported, "f");

            // Sorted because the reporter's list has no guaranteed order. Both submissions appear
            // whatever their state.
            Assert.Equal(new[] { a1.SID, a2.SID }, ResultData.Col(bl.GetApplySubmitedByReportedId(reported), "SID").OrderBy(x => x));
            Assert.Equal(2, bl.GetApplySubmitedByAcceptId(accept).Tables[0].Rows.Count);
            // With the state argument, only the "t" submission comes back. Without it, both do.
            Assert.Equal(new[] { a1.SID }, ResultData.Col(bl.GetApplySubmitedByAcceptId(accept, "t"), "SID"));
            Assert.Equal(new[] { a1.SID }, ResultData.Col(bl.GetApplyOptionBySID(a1.SID), "SID"));

            // Round 0 is expected to hold the single submission, with the acceptor and reporter
            // names joined from T_SYS_ORG. Round 1 is expected to be empty.
            DataSet round = bl.GetSubmittedApprovalBySIDAndNo(a1.SID, 0);
            Assert.Single(round.Tables[0].Rows);
            Assert.Equal(accept, Convert.ToDecimal(round.Tables[0].Rows[0]["ACCEPTID"]));
            Assert.StartsWith("受理", round.Tables[0].Rows[0]["AcceptName"].ToString());
            Assert.StartsWith("报送", round.Tables[0].Rows[0]["ReportName"].ToString());
            Assert.Empty(bl.GetSubmittedApprovalBySIDAndNo(a1.SID, 1).Tables[0].Rows);

            // A match needs the reporter id, the exact name and the period. Changing the name or
            // passing the acceptor id in place of the reporter must give false.
            Assert.True(bl.IsExitApplyByName(reported, a1.NAME, ResultData.Start, ResultData.End));
            Assert.False(bl.IsExitApplyByName(reported, a1.NAME + "x", ResultData.Start, ResultData.End));
            Assert.False(bl.IsExitApplyByName(accept, a1.NAME, ResultData.Start, ResultData.End));
        }

        [Fact]
        public void ResultsFiledOrNotUnderACommittee()
        {
            ApplyBL bl = new ApplyBL();
            // No T_SYS_ORG rows are inserted for these ids, yet the test expects the committee and
            // JD lists below to return rows for them. The committee id is also drawn without
            // creating a committee row.
            decimal accept = ResultData.Next("SEQ_T_SYS_ORG"), reported = ResultData.Next("SEQ_T_SYS_ORG"), pjid = ResultData.Next("SEQ_T_CG_MAINCOMMITTEE");
            Apply a1 = ResultData.AddApply(ResultData.Unique("备")), a2 = ResultData.AddApply(ResultData.Unique("未"));
            ResultData.Submit(a1.SID, accept, reported, "t");
            ResultData.Submit(a2.SID, accept, reported, "t");
            IdentificationApprovalBL ibl = new IdentificationApprovalBL();
            // Both applications get an identification approval in state "t", which the JD lists
            // read from.
            foreach (Apply a in new[] { a1, a2 })
                Assert.Equal(1, ibl.AddUserIdentificationApproval(new IdentificationApproval { UPID = ibl.GetPK(), SID = a.SID, ACCEPTID = accept, REPORTEDID = reported, REPORTEDTIME = DateTime.Now, STATE = "t" }));
            ResultJoinCommitteeBL rbl = new ResultJoinCommitteeBL();
            // Only a1 is filed under the committee, so each "Need" list must return a1 and each
            // "NoNeed" list for this acceptor must return a2.
            rbl.Add(new ResultJoinCommittee { RCID = rbl.GetPK(), SID = a1.SID, PJID = pjid });

            DataSet need = bl.GetCommitteeNeedResult(pjid);
            Assert.Equal(new[] { a1.SID }, ResultData.Col(need, "SID"));
            Assert.Equal(pjid, Convert.ToDecimal(need.Tables[0].Rows[0]["PJID"]));
            Assert.Equal(new[] { a2.SID }, ResultData.Col(bl.GetCommitteeNoNeedResult(accept, pjid), "SID"));
            Assert.Equal(new[] { a1.SID }, ResultData.Col(bl.GetCommitteeNeedJDResult(pjid), "SID"));
            Assert.Equal(new[] { a2.SID }, ResultData.Col(bl.GetCommitteeNoNeedJDResult(accept, pjid), "SID"));
            // Both identification approvals are in state "t". The unfiltered list and the "t"
            // filter therefore return two rows, and the "f" filter returns none.
            Assert.Equal(2, bl.GetApplyJDSubmitedByAcceptId(accept).Tables[0].Rows.Count);
            Assert.Equal(2, bl.GetApplyJDSubmitedByAcceptId(accept, "t").Tables[0].Rows.Count);
            Assert.Empty(bl.GetApplyJDSubmitedByAcceptId(accept, "f").Tables[0].Rows);
        }

        [Fact]
        public void DeletingASubmissionRemovesEveryPart()
        {
            ApplyBL bl = new ApplyBL();
            Apply a = ResultData.AddApply(ResultData.Unique("删")), keep = ResultData.AddApply(ResultData.Unique("留"));
            // Literal acceptor and reporter ids are enough here, because only deletion by SID is
            // checked.
            ResultData.Submit(a.SID, 1, 2, "f");
            new ApplyInfoBL().Add(new ApplyInfo { SID = a.SID, ResultContent = "c" });
            new ApplyThingBL().Add(new ApplyThing { SID = a.SID });
            new ProjectBuilderBL().Add(new ProjectBuilder { SID = a.SID });
            CompletePersionBL cbl = new CompletePersionBL();
            cbl.Add(new CompletePersion { CompleteSid = cbl.GetPK(), SID = a.SID, NAME = "张三" });
            // A completer attached to a second application. This proves the cascade removes only
            // rows with the deleted SID.
            cbl.Add(new CompletePersion { CompleteSid = cbl.GetPK(), SID = keep.SID, NAME = "李四" });
            EvaluationBL ebl = new EvaluationBL();
            ebl.Add(new Evaluation { EvaluationSid = ebl.GetPK(), ResultSid = a.SID });

            // DeleteUserApplyBySid is expected to return 1 even though it must also remove the
            // submission, info, thing, builder, completer and evaluation rows. The assertions that
            // follow check each of those is gone.
            Assert.Equal(1, bl.DeleteUserApplyBySid(a.SID));
            Assert.Null(bl.GetApply(a.SID));
            Assert.Null(new ApplyInfoBL().GetApplyInfo(a.SID));
            Assert.Null(new ApplyThingBL().GetApplyThing(a.SID));
            Assert.Null(new ProjectBuilderBL().GetProjectBuilder(a.SID));
            Assert.Empty(cbl.GetCompletePersionBySID(a.SID).Tables[0].Rows);
            Assert.Empty(ebl.GetEvaluationBySID(a.SID).Tables[0].Rows);
            Assert.Empty(bl.GetApplyOptionBySID(a.SID).Tables[0].Rows);
            // The other application and its completer must survive.
            Assert.NotNull(bl.GetApply(keep.SID));
            Assert.Single(cbl.GetCompletePersionBySID(keep.SID).Tables[0].Rows);
        }

        [Fact]
        public void ApplyInfoAndThingAndBuilderKeyedByResult()
        {
            Apply a = ResultData.AddApply(ResultData.Unique("部")), b = ResultData.AddApply(ResultData.Unique("件"));
            ApplyInfoBL ibl = new ApplyInfoBL();
            // GetPK must return a positive key, although ApplyInfo rows are added and read by the
            // result's SID rather than by that key.
            Assert.True(ibl.GetPK() > 0);
            // A 5000-character value is checked to survive the round trip at full length.
            Assert.Equal(1, ibl.Add(new ApplyInfo { SID = a.SID, ResultAwards = "一等奖", ResultContent = new string('长', 5000) }));
            Assert.Equal(1, ibl.Add(new ApplyInfo { SID = b.SID, ResultAwards = "二等奖" }));
            ApplyInfo info = ibl.GetApplyInfo(a.SID);
            Assert.Equal(5000, info.ResultContent.ToString().Length);
            info.NoticeContent = "通报";
            Assert.Equal(1, ibl.UpdateApplyInfo(info));
            Assert.Equal("通报", ibl.GetApplyInfo(a.SID).NoticeContent);
            Assert.Equal("二等奖", ibl.GetApplyInfo(b.SID).ResultAwards);
            Assert.Contains(b.SID, ResultData.Col(ApplyInfoBL.GetAllApplyInfos(), "SID"));
            // Reading a SID with no row returns null.
            Assert.Null(ibl.GetApplyInfo(-1));

            ApplyThingBL tbl = new ApplyThingBL();
            Assert.True(tbl.GetPK() > 0);
            // Decimal columns such as TransferIncome must keep their fraction on read-back.
            Assert.Equal(1, tbl.Add(new ApplyThing { SID = a.SID, PropertyRights = "自有", TransferIncome = 12.5m, PlanProfit = 3 }));
            Assert.Equal(1, tbl.Add(new ApplyThing { SID = b.SID, PropertyRights = "共有" }));
            ApplyThing thing = tbl.GetApplyThing(a.SID);
            Assert.Equal(12.5m, thing.TransferIncome);
            thing.TAX = 4; thing.ReasonUseDisable = "无";
            Assert.Equal(1, tbl.UpdateApplyThing(thing));
            Assert.Equal(4m, tbl.GetApplyThing(a.SID).TAX);
            Assert.Contains(b.SID, ResultData.Col(ApplyThingBL.GetAllApplyThings(), "SID"));
            // Deletion is by result SID, and b's row must remain.
            Assert.Equal(1, tbl.DeleteApplyThing(a.SID));
            Assert.Null(tbl.GetApplyThing(a.SID));
            Assert.NotNull(tbl.GetApplyThing(b.SID));

            ProjectBuilderBL pbl = new ProjectBuilderBL();
            Assert.True(pbl.GetPK() > 0);
            Assert.Equal(1, pbl.Add(new ProjectBuilder { SID = a.SID, SOURCE = "国家", ProjectCode = "PC", StateInvested = 100, ActualTotal = 150.25m }));
            Assert.Equal(1, pbl.Add(new ProjectBuilder { SID = b.SID, SOURCE = "省" }));
            ProjectBuilder pb = pbl.GetProjectBuilder(a.SID);
            Assert.Equal(150.25m, pb.ActualTotal);
            pb.OwnFunds = 50;
            Assert.Equal(1, pbl.UpdateProjectBuilder(pb));
            Assert.Equal(50m, pbl.GetProjectBuilder(a.SID).OwnFunds);
            Assert.Contains(b.SID, ResultData.Col(ProjectBuilderBL.GetAllProjectBuilders(), "SID"));
            Assert.Equal(1, pbl.DeleteProjectBuilder(a.SID));
            Assert.Null(pbl.GetProjectBuilder(a.SID));
        }

        [Fact]
        public void CertificatesAndCompletersListedByResult()
        {
            Apply a = ResultData.AddApply(ResultData.Unique("证"));
            CertificateIdentBL cbl = new CertificateIdentBL();
            CertificateIdent c1 = new CertificateIdent { IDENTID = cbl.GetPK(), SID = a.SID, CertificateNo = "Z1", ApprovalDate = new DateTime(2015, 5, 5), OPINION = "好" };
            CertificateIdent c2 = new CertificateIdent { IDENTID = cbl.GetPK(), SID = a.SID, CertificateNo = "Z2" };
            Assert.Equal(1, cbl.Add(c1));
            Assert.Equal(1, cbl.Add(c2));
            // Two certificates for one result, sorted because the list order isn't asserted.
            Assert.Equal(new[] { c1.IDENTID, c2.IDENTID }, ResultData.Col(cbl.GetCertificateIdentList(a.SID), "IDENTID").OrderBy(x => x));
            CertificateIdent back = cbl.GetCertificateIdent(c1.IDENTID);
            Assert.Equal(new DateTime(2015, 5, 5), back.ApprovalDate);
            back.AUTHORITY = "科技厅";
            // The update must not disturb OPINION, which the next reads confirm is unchanged.
            Assert.Equal(1, cbl.UpdateCertificateIdent(back));
            Assert.Equal("科技厅", cbl.GetCertificateIdent(c1.IDENTID).AUTHORITY);
            Assert.Equal("好", cbl.GetCertificateIdent(c1.IDENTID).OPINION);
            Assert.Contains(c2.IDENTID, ResultData.Col(CertificateIdentBL.GetAllCertificateIdents(), "IDENTID"));
            Assert.Equal(1, cbl.DeleteCertificateIdent(c1.IDENTID));
            Assert.Null(cbl.GetCertificateIdent(c1.IDENTID));
            // After one certificate is deleted, the result's list holds only the other.
            Assert.Single(cbl.GetCertificateIdentList(a.SID).Tables[0].Rows);

            CompletePersionBL pbl = new CompletePersionBL();
            // BIRTHDAY is stored as a string, and SEX as a number that reads back as a decimal.
            CompletePersion p1 = new CompletePersion { CompleteSid = pbl.GetPK(), SID = a.SID, NAME = "王五", SEX = 1, BIRTHDAY = "1970-01", CreativeContribution = "主持" };
            CompletePersion p2 = new CompletePersion { CompleteSid = pbl.GetPK(), SID = a.SID, NAME = "赵六", SEX = 2 };
            Assert.Equal(1, pbl.Add(p1));
            Assert.Equal(1, pbl.Add(p2));
            Assert.Equal(2, pbl.GetCompletePersionBySID(a.SID).Tables[0].Rows.Count);
            CompletePersion pb = pbl.GetCompletePersion(p1.CompleteSid);
            Assert.Equal(1m, pb.SEX);
            Assert.Equal("主持", pb.CreativeContribution);
            pb.WorkUnit = "大学";
            Assert.Equal(1, pbl.UpdateCompletePersion(pb));
            Assert.Equal("大学", pbl.GetCompletePersion(p1.CompleteSid).WorkUnit);
            // The list's key column is COMPLETE_SID, which is not the model property name.
            Assert.Contains(p2.CompleteSid, ResultData.Col(CompletePersionBL.GetAllCompletePersions(), "COMPLETE_SID"));
            Assert.Equal(1, pbl.DeleteCompletePersion(p2.CompleteSid));
            Assert.Null(pbl.GetCompletePersion(p2.CompleteSid));
        }

        [Fact]
        public void CooperatingAndFirstUnits()
        {
            Apply a = ResultData.AddApply(ResultData.Unique("单"));
            CoperationUnitBL cbl = new CoperationUnitBL();
            CoperationUnit u1 = new CoperationUnit { CoUnitId = cbl.GetPK(), SID = a.SID, CoUnitName = "甲所", PostCode = "100000" };
            CoperationUnit u2 = new CoperationUnit { CoUnitId = cbl.GetPK(), SID = a.SID, CoUnitName = "乙所" };
            Assert.Equal(1, cbl.Add(u1));
            Assert.Equal(1, cbl.Add(u2));
            Assert.Equal(2, cbl.GetCoperationUnitBySID(a.SID).Tables[0].Rows.Count);
            // The existence check matches on the result's SID together with the exact unit name.
            Assert.True(cbl.IsExitCoperationUnitBySIDAndUnitName(a.SID, "乙所"));
            Assert.False(cbl.IsExitCoperationUnitBySIDAndUnitName(a.SID, "丙所"));
            CoperationUnit back = cbl.GetCoperationUnit(u1.CoUnitId);
            Assert.Equal("100000", back.PostCode);
            back.ContactPerson = "联系人";
            Assert.Equal(1, cbl.UpdateCoperationUnit(back));
            Assert.Equal("联系人", cbl.GetCoperationUnit(u1.CoUnitId).ContactPerson);
            // The list's key column is CO_UNIT_ID.
            Assert.Contains(u2.CoUnitId, ResultData.Col(CoperationUnitBL.GetAllCoperationUnits(), "CO_UNIT_ID"));
            Assert.Equal(1, cbl.DeleteCoperationUnit(u1.CoUnitId));
            Assert.Null(cbl.GetCoperationUnit(u1.CoUnitId));

            FirstUnitBL fbl = new FirstUnitBL();
            Apply b = ResultData.AddApply(ResultData.Unique("首"));
            // f1 goes through Add and f2 through AddExtFirstUnit, each on a different application
            // so GetUnitIdBySID can tell them apart.
            FirstUnit f1 = new FirstUnit { UnitId = fbl.GetPK(), SID = a.SID, UnitName = "第一单位", RECORDER = 5, RecordDate = new DateTime(2016, 2, 2), AuditResult = "通过", AUDITOR = 6 };
            FirstUnit f2 = new FirstUnit { UnitId = fbl.GetPK(), SID = b.SID, UnitName = "申报单位", BANK = "银行", RecordDate = DateTime.Today };
            Assert.Equal(1, fbl.Add(f1));
            Assert.Equal(1, fbl.AddExtFirstUnit(f2));
            Assert.Equal(f1.UnitId, fbl.GetUnitIdBySID(a.SID));
            Assert.Equal(f2.UnitId, fbl.GetUnitIdBySID(b.SID));
            // A SID with no first unit gives 0 rather than null.
            Assert.Equal(0m, fbl.GetUnitIdBySID(-1));
            FirstUnit back1 = fbl.GetFirstUnit(f1.UnitId);
            Assert.Equal(6m, back1.AUDITOR);
            Assert.Equal(new DateTime(2016, 2, 2), back1.RecordDate);
            back1.AuditOpinion = "同意";
            Assert.Equal(1, fbl.UpdateFirstUnit(back1));
            Assert.Equal("同意", fbl.GetFirstUnit(f1.UnitId).AuditOpinion);
            // AuditResult is given a value, but after UpdateExtFirstUnit it is expected to read
            // back as an empty string, while UnitName does change.
            f2.UnitName = "改名单位"; f2.AuditResult = "不写";
            Assert.Equal(1, fbl.UpdateExtFirstUnit(f2));
            FirstUnit back2 = fbl.GetFirstUnit(f2.UnitId);
            Assert.Equal("改名单位", back2.UnitName);
            Assert.Equal("", back2.AuditResult);
            Assert.Contains(f2.UnitId, ResultData.Col(FirstUnitBL.GetAllFirstUnits(), "UNIT_ID"));
            Assert.Equal(1, fbl.DeleteFirstUnit(f1.UnitId));
            Assert.Null(fbl.GetFirstUnit(f1.UnitId));
        }

        [Fact]
        public void KnowledgeAndItsPatents()
        {
            Apply a = ResultData.AddApply(ResultData.Unique("知"));
            KnowledgeBL kbl = new KnowledgeBL();
            // ITEMING and ITEMED are numeric counts, read back as decimals.
            Knowledge k = new Knowledge { KID = kbl.GetPK(), SID = a.SID, FORMS = "专利", STATE = "1", ITEMING = 2, ITEMED = 3, RegistrationName = "登记" };
            Assert.Equal(1, kbl.Add(k));
            // GetOnlyKIdBySID returns the knowledge key for a result, and 0 when there is none.
            Assert.Equal(k.KID, kbl.GetOnlyKIdBySID(a.SID));
            Assert.Equal(0m, kbl.GetOnlyKIdBySID(-1));
            Knowledge back = kbl.GetKnowledge(k.KID);
            Assert.Equal(3m, back.ITEMED);
            back.ITEMING = 9;
            Assert.Equal(1, kbl.UpdateKnowledge(back));
            Assert.Equal(9m, kbl.GetKnowledge(k.KID).ITEMING);
            Assert.Contains(k.KID, ResultData.Col(KnowledgeBL.GetAllKnowledges(), "KID"));

            KnowledgePatentBL pbl = new KnowledgePatentBL();
            KnowledgePatent p1 = new KnowledgePatent { PID = pbl.GetPK(), KID = k.KID, PatentNumber = "ZL1", PatentName = "方法" };
            KnowledgePatent p2 = new KnowledgePatent { PID = pbl.GetPK(), KID = k.KID, PatentNumber = "ZL2", PatentName = "装置" };
            Assert.Equal(1, pbl.Add(p1));
            Assert.Equal(1, pbl.Add(p2));
            // Both patents are linked by the knowledge key KID rather than the result SID.
            Assert.Equal(new[] { p1.PID, p2.PID }, ResultData.Col(pbl.GetKnowledgePatentByKID(k.KID), "PID").OrderBy(x => x));
            PELVETRO.Model.Result.KnowledgePatent pb = pbl.GetKnowledgePatent(p2.PID);
            Assert.Equal("装置", pb.PatentName);
            pb.PatentName = "系统";
            Assert.Equal(1, pbl.UpdateKnowledgePatent(pb));
            Assert.Equal("系统", pbl.GetKnowledgePatent(p2.PID).PatentName);
            Assert.Contains(p1.PID, ResultData.Col(KnowledgePatentBL.GetAllKnowledgePatents(), "PID"));
            Assert.Equal(1, pbl.DeleteKnowledgePatent(p1.PID));
            Assert.Null(pbl.GetKnowledgePatent(p1.PID));

            // Knowledge is deleted while patent p2 still points at it, and the delete is still
            // expected to return 1.
            Assert.Equal(1, kbl.DeleteKnowledge(k.KID));
            Assert.Null(kbl.GetKnowledge(k.KID));
        }

        [Fact]
        public void ResultUserInfoAndOrganisations()
        {
            UserInfoBL bl = new UserInfoBL();
            // dept is a child of root. GetOrgPSidBySid must return root's id, and 0 for an unknown
            // id.
            decimal root = ResultData.Org(ResultData.Unique("总"), 0), dept = ResultData.Org(ResultData.Unique("部"), root);
            Assert.Equal(root, bl.GetOrgPSidBySid(dept));
            Assert.Equal(0m, bl.GetOrgPSidBySid(-1));
            Assert.Equal(dept, bl.GetOrgBySid(dept).OrgSid);
            Assert.True(bl.IsRootOrg(root));
            Assert.False(bl.IsRootOrg(dept));

            string userid = ResultData.Unique("u");
            decimal sid = ResultData.Next("SEQ_T_SYS_USERINFO");
            QueryParameterCollection p = new QueryParameterCollection();
            p.Add("sid", sid, DbType.Decimal);
            p.Add("userid", userid, DbType.String);
            // Inserts a user row directly with a fixed USERNAME so the lookups by USERID have a
            // known value to return.
            new ApplyDA().dal.ExecuteNonQuery("insert into T_SYS_USERINFO (SID,USERID,USERNAME) values (@sid,@userid,'专家')", p);
            Assert.Equal("专家", bl.GetUserinfoDRByUserid(userid)["USERNAME"]);
            // An unknown USERID returns a null DataRow rather than throwing.
            Assert.Null(bl.GetUserinfoDRByUserid(userid + "x"));
            Assert.Single(bl.GetUserinfoDSByUserid(userid).Tables[0].Rows);
            // GetUserInfoBySID takes an int, so the sequence value is narrowed with a cast, which
            // throws if it is out of int range.
            Assert.Equal(userid, bl.GetUserInfoBySID((int)sid)["USERID"]);
        }
    }
}
