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
        public static readonly DateTime Start = new DateTime(2010, 3, 1), End = new DateTime(2012, 6, 30);

        public static string Unique(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 10); }

        /// <summary>A fresh number from a sequence, for ids of rows that these tests make up.</summary>
        public static decimal Next(string sequence)
        {
            return Convert.ToDecimal(new ApplyDA().dal.ExecuteScalar("select " + sequence + ".nextval from dual"));
        }

        /// <summary>An organisation row (shared system table) that the approval lists join for names.</summary>
        public static decimal Org(string name, decimal psid)
        {
            decimal sid = Next("SEQ_T_SYS_ORG");
            QueryParameterCollection p = new QueryParameterCollection();
            p.Add("sid", sid, DbType.Decimal);
            p.Add("psid", psid, DbType.Decimal);
            p.Add("name", name, DbType.String);
            new ApplyDA().dal.ExecuteNonQuery("insert into T_SYS_ORG (ORG_SID,ORG_PSID,ORG_NAME) values (@sid,@psid,@name)", p);
            return sid;
        }

        /// <summary>A result saved through the wizard's first step.</summary>
        public static Apply AddApply(string name, string area = "AREA")
        {
            ApplyBL bl = new ApplyBL();
            Apply a = new Apply { SID = bl.GetPK(), ResultNumber = "N1", NAME = name, ProjectSid = 7, ResultType = "T", StartDate = Start, EndDate = End };
            Assert.Equal(1, bl.AddBase(a));
            if (area != null)
            {
                a = bl.GetApply(a.SID);
                a.HightechArea = area;
                Assert.Equal(1, bl.UpdateApplyPart(a));
            }
            return a;
        }

        public static decimal[] Col(DataSet ds, string column)
        {
            return ds.Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r[column])).ToArray();
        }

        public static SubmittedApproval Submit(decimal sid, decimal accept, decimal reported, string state)
        {
            SubmittedApprovalBL bl = new SubmittedApprovalBL();
            SubmittedApproval s = new SubmittedApproval { UPID = bl.GetPK(), SID = sid, ACCEPTID = accept, REPORTEDID = reported, REPORTEDTIME = DateTime.Now, STATE = state };
            Assert.Equal(1, bl.AddUserSubmittedApproval(s));
            return s;
        }
    }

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
            Assert.Contains(a.SID, ResultData.Col(ApplyBL.GetAllApplies(), "SID"));

            Assert.Equal(1, bl.DeleteApply(a.SID));
            Assert.Null(bl.GetApply(a.SID));
            Assert.Equal(0, bl.DeleteApply(a.SID));
        }

        [Fact]
        public void ApplyWizardStepsAndRegistration()
        {
            ApplyBL bl = new ApplyBL();
            Apply a = ResultData.AddApply(ResultData.Unique("向导"), null);
            Apply back = bl.GetApply(a.SID);
            Assert.Equal(0m, back.EvaluationOrder);
            Assert.Equal(ResultData.Start, back.StartDate);

            a.NAME = "第二步"; a.EndDate = new DateTime(2014, 1, 1);
            Assert.Equal(1, bl.UpdateBase(a));
            Assert.Equal("第二步", bl.GetApply(a.SID).NAME);
            Assert.Equal(new DateTime(2014, 1, 1), bl.GetApply(a.SID).EndDate);

            Apply part = new Apply { SID = bl.GetPK(), ResultNumber = "P", NAME = "申报", ResultKeyword = "水稻", HightechArea = "农业", StartDate = ResultData.Start, EndDate = ResultData.End };
            Assert.Equal(1, bl.AddApplyPart(part));
            part.ResultKeyword = "小麦";
            Assert.Equal(1, bl.UpdateApplyPart(part));
            Assert.Equal("小麦", bl.GetApply(part.SID).ResultKeyword);

            a.RecommendedUnit = ResultData.Unique("单位"); a.RegistrationDate = DateTime.Today.AddYears(5); a.RegistrationNo = "DJ-9";
            Assert.Equal(1, bl.UpdateResultReg(a));
            Assert.Equal("DJ-9", bl.GetApply(a.SID).RegistrationNo);
            Assert.Equal("第二步", bl.GetApply(a.SID).NAME);
            part.RecommendedUnit = "x"; part.RegistrationDate = DateTime.Today.AddYears(4);
            bl.UpdateResultReg(part);

            DataSet all = bl.GetApplyByRecommendedUnit(0);
            Assert.Contains(a.SID, ResultData.Col(all, "SID"));
            Assert.True(all.Tables[0].Rows.Count >= 2);
            Assert.Single(bl.GetApplyByRecommendedUnit(1).Tables[0].Rows);
        }

        [Fact]
        public void SubmittedResultsByReporterAcceptorStateAndRound()
        {
            ApplyBL bl = new ApplyBL();
            decimal accept = ResultData.Org(ResultData.Unique("受理"), 0), reported = ResultData.Org(ResultData.Unique("报送"), accept);
            Apply a1 = ResultData.AddApply(ResultData.Unique("甲")), a2 = ResultData.AddApply(ResultData.Unique("乙"));
            ResultData.Submit(a1.SID, accept, reported, "t");
            ResultData.Submit(a2.SID, accept, reported, "f");

            Assert.Equal(new[] { a1.SID, a2.SID }, ResultData.Col(bl.GetApplySubmitedByReportedId(reported), "SID").OrderBy(x => x));
            Assert.Equal(2, bl.GetApplySubmitedByAcceptId(accept).Tables[0].Rows.Count);
            Assert.Equal(new[] { a1.SID }, ResultData.Col(bl.GetApplySubmitedByAcceptId(accept, "t"), "SID"));
            Assert.Equal(new[] { a1.SID }, ResultData.Col(bl.GetApplyOptionBySID(a1.SID), "SID"));

            DataSet round = bl.GetSubmittedApprovalBySIDAndNo(a1.SID, 0);
            Assert.Single(round.Tables[0].Rows);
            Assert.Equal(accept, Convert.ToDecimal(round.Tables[0].Rows[0]["ACCEPTID"]));
            Assert.StartsWith("受理", round.Tables[0].Rows[0]["AcceptName"].ToString());
            Assert.StartsWith("报送", round.Tables[0].Rows[0]["ReportName"].ToString());
            Assert.Empty(bl.GetSubmittedApprovalBySIDAndNo(a1.SID, 1).Tables[0].Rows);

            Assert.True(bl.IsExitApplyByName(reported, a1.NAME, ResultData.Start, ResultData.End));
            Assert.False(bl.IsExitApplyByName(reported, a1.NAME + "x", ResultData.Start, ResultData.End));
            Assert.False(bl.IsExitApplyByName(accept, a1.NAME, ResultData.Start, ResultData.End));
        }

        [Fact]
        public void ResultsFiledOrNotUnderACommittee()
        {
            ApplyBL bl = new ApplyBL();
            decimal accept = ResultData.Next("SEQ_T_SYS_ORG"), reported = ResultData.Next("SEQ_T_SYS_ORG"), pjid = ResultData.Next("SEQ_T_CG_MAINCOMMITTEE");
            Apply a1 = ResultData.AddApply(ResultData.Unique("备")), a2 = ResultData.AddApply(ResultData.Unique("未"));
            ResultData.Submit(a1.SID, accept, reported, "t");
            ResultData.Submit(a2.SID, accept, reported, "t");
            IdentificationApprovalBL ibl = new IdentificationApprovalBL();
            foreach (Apply a in new[] { a1, a2 })
                Assert.Equal(1, ibl.AddUserIdentificationApproval(new IdentificationApproval { UPID = ibl.GetPK(), SID = a.SID, ACCEPTID = accept, REPORTEDID = reported, REPORTEDTIME = DateTime.Now, STATE = "t" }));
            ResultJoinCommitteeBL rbl = new ResultJoinCommitteeBL();
            rbl.Add(new ResultJoinCommittee { RCID = rbl.GetPK(), SID = a1.SID, PJID = pjid });

            DataSet need = bl.GetCommitteeNeedResult(pjid);
            Assert.Equal(new[] { a1.SID }, ResultData.Col(need, "SID"));
            Assert.Equal(pjid, Convert.ToDecimal(need.Tables[0].Rows[0]["PJID"]));
            Assert.Equal(new[] { a2.SID }, ResultData.Col(bl.GetCommitteeNoNeedResult(accept, pjid), "SID"));
            Assert.Equal(new[] { a1.SID }, ResultData.Col(bl.GetCommitteeNeedJDResult(pjid), "SID"));
            Assert.Equal(new[] { a2.SID }, ResultData.Col(bl.GetCommitteeNoNeedJDResult(accept, pjid), "SID"));
            Assert.Equal(2, bl.GetApplyJDSubmitedByAcceptId(accept).Tables[0].Rows.Count);
            Assert.Equal(2, bl.GetApplyJDSubmitedByAcceptId(accept, "t").Tables[0].Rows.Count);
            Assert.Empty(bl.GetApplyJDSubmitedByAcceptId(accept, "f").Tables[0].Rows);
        }

        [Fact]
        public void DeletingASubmissionRemovesEveryPart()
        {
            ApplyBL bl = new ApplyBL();
            Apply a = ResultData.AddApply(ResultData.Unique("删")), keep = ResultData.AddApply(ResultData.Unique("留"));
            ResultData.Submit(a.SID, 1, 2, "f");
            new ApplyInfoBL().Add(new ApplyInfo { SID = a.SID, ResultContent = "c" });
            new ApplyThingBL().Add(new ApplyThing { SID = a.SID });
            new ProjectBuilderBL().Add(new ProjectBuilder { SID = a.SID });
            CompletePersionBL cbl = new CompletePersionBL();
            cbl.Add(new CompletePersion { CompleteSid = cbl.GetPK(), SID = a.SID, NAME = "张三" });
            cbl.Add(new CompletePersion { CompleteSid = cbl.GetPK(), SID = keep.SID, NAME = "李四" });
            EvaluationBL ebl = new EvaluationBL();
            ebl.Add(new Evaluation { EvaluationSid = ebl.GetPK(), ResultSid = a.SID });

            Assert.Equal(1, bl.DeleteUserApplyBySid(a.SID));
            Assert.Null(bl.GetApply(a.SID));
            Assert.Null(new ApplyInfoBL().GetApplyInfo(a.SID));
            Assert.Null(new ApplyThingBL().GetApplyThing(a.SID));
            Assert.Null(new ProjectBuilderBL().GetProjectBuilder(a.SID));
            Assert.Empty(cbl.GetCompletePersionBySID(a.SID).Tables[0].Rows);
            Assert.Empty(ebl.GetEvaluationBySID(a.SID).Tables[0].Rows);
            Assert.Empty(bl.GetApplyOptionBySID(a.SID).Tables[0].Rows);
            Assert.NotNull(bl.GetApply(keep.SID));
            Assert.Single(cbl.GetCompletePersionBySID(keep.SID).Tables[0].Rows);
        }
    }
}
