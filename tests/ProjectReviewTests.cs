/*
 * Checks the project-review data layer: expert committees, expert applications, per-expert reviews
 * with weighted scores, project overviews and appraisals. Projects, users, organisations, unique
 * tags and sequence numbers come from ProjDb, and other rows from the business classes themselves,
 * whose new ids are read back by query. A committee SID ties its reviews to a project, and a
 * review's USERID holds an expert application SID as text, which the listings use to show the
 * expert's name. Many lookups are expected to give null for no match, and two throw
 * NullReferenceException for an unknown user.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using PELVETRO.BLL.Proj;
using PELVETRO.DAL.Proj;
using PELVETRO.Model.Proj;
using Xunit;
using ReviewModel = PELVETRO.Model.Proj.T_CG_EXPERT_REVIEW;

namespace PELVETRO.Tests
{
    public class ProjectReviewTests
    {
        /// <summary>
        /// Takes COMMITTEE_SID from the row GETXMPSCOMMIT returns for the project, and fails if the
        /// project has none.
        /// </summary>
        private static int LastCommittee(int project)
        {
            return Convert.ToInt32(new ExpertCommitBL().GETXMPSCOMMIT(project)["COMMITTEE_SID"]);
        }

        /// <summary>
        /// Adds an expert application and then finds its SID by user id alone, so callers pass a
        /// unique user id for the query to pick the right row.
        /// </summary>
        private static int Expert(string userid, string name)
        {
            T_CG_EXPERT_APPLYBL bl = new T_CG_EXPERT_APPLYBL();
            bl.Add(new T_CG_EXPERT_APPLY { USERID = userid, ExpertName = name, ExpertSex = "男", ApplyDate = DateTime.Now });
            return Convert.ToInt32(ProjDb.Scalar("select sid from t_xm_expert_apply where userid='" + userid + "'"));
        }

        [Fact]
        public void CommitteeRecordScoreAndLists()
        {
            int project = ProjDb.Project(0, ProjDb.Tag("评审"));
            ExpertCommitBL bl = new ExpertCommitBL();
            // Add takes only the project, so the new committee's SID is read back by project.
            Assert.Equal(1, bl.Add(new ExpertCommit { ProjectId = project }));
            int sid = LastCommittee(project);
            Assert.True(bl.getExpert_curid() >= sid);
            ExpertCommit c = new ExpertCommit { CommitteeSid = sid, ProjectId = project, EvaluationType = "会评", EvaluatingOpinion = "同意", EvaluatingTime = DateTime.Now };
            Assert.Equal(1, bl.Update(c));
            c.EvaluationType = "函评";
            Assert.Equal(1, bl.updateinfo(c, -1));
            // Updatefs matches committee and project together, so the score for project + 1
            // changes nothing and 87.5 stays.
            bl.Updatefs(sid, project, 87.5f);
            bl.Updatefs(sid, project + 1, 10f);
            DataRow row = ExpertCommitBL.GetExpertinfo(sid);
            Assert.Equal(87.5m, Convert.ToDecimal(row["EVALUATION_SCORE"]));
            Assert.Equal("函评", row["EVALUATION_TYPE"]);
            Assert.Equal(sid, ProjDb.Ids(bl.XMZPSLIST(sid), "COMMITTEE_SID").Single());
            Assert.Contains(sid, ProjDb.Ids(ExpertCommitBL.GetallPS(), "COMMITTEE_SID"));
            Assert.Contains(sid, ProjDb.Ids(ExpertCommitBL.GetAllExperCommittinfo(true), "COMMITTEE_SID"));

            int expert = Expert(ProjDb.Tag("e"), "专家甲");
            // The review's USERID is the application SID as text, which XMPSLIST uses to find the
            // expert's name.
            new T_CG_EXPERT_REVIEWBL().Add(new ReviewModel { CommitteeSid = sid, ProjectId = project, USERID = expert.ToString() });
            DataRow list = bl.XMPSLIST(project).Tables[0].Rows[0];
            Assert.Equal(sid, Convert.ToInt32(list["COMMITTEE_SID"]));
            Assert.Equal("函评", list["EVALUATION_TYPE"]);
            int second = Expert(ProjDb.Tag("e"), "专家乙");
            new T_CG_EXPERT_REVIEWBL().Add(new ReviewModel { CommitteeSid = sid, ProjectId = project, USERID = second.ToString() });
            // Each row names the expert of its own review, in the list of one project and of all.
            Func<IEnumerable<DataRow>, int, string> names = (rows, column) => string.Join(",", rows.Select(r => Convert.ToString(r[column])).OrderBy(n => n, StringComparer.Ordinal));
            // In one project's list the expert name is column 1; in the list of all projects,
            // asked for with 0, it is column 2, and rows are picked by committee SID in column 0;
            // names are sorted ordinally because row order is not checked.
            Assert.Equal("专家乙,专家甲", names(bl.XMPSLIST(project).Tables[0].Rows.Cast<DataRow>(), 1));
            Assert.Equal("专家乙,专家甲", names(bl.XMPSLIST(0).Tables[0].Rows.Cast<DataRow>().Where(r => Convert.ToInt32(r[0]) == sid), 2));

            // Deleting the committee empties both lookups, by SID and by project.
            Assert.Equal(1, bl.delete_expert(sid));
            Assert.Null(ExpertCommitBL.GetExpertinfo(sid));
            Assert.Null(bl.GETXMPSCOMMIT(project));
        }

        [Fact]
        public void ExpertApplications()
        {
            T_CG_EXPERT_APPLYBL bl = new T_CG_EXPERT_APPLYBL();
            string uid = ProjDb.Tag("e");
            int a = Expert(uid, "专家乙");
            int b = Expert(ProjDb.Tag("e"), "专家丙");
            Assert.True(bl.getExpert_curid() >= b);
            Assert.Contains(b, ProjDb.Ids(T_CG_EXPERT_APPLYBL.GetAllExpertinfo(true), "SID"));
            // With false, GetAllExpertinfo is expected to return the very same DataSet object that
            // GetAllExperinfo gives.
            Assert.Same(T_CG_EXPERT_APPLYBL.GetAllExpertinfo(false), T_CG_EXPERT_APPLYBL.GetAllExperinfo());
            // updateinfo finds the application by SID and replaces its name and memo.
            Assert.Equal(1, bl.updateinfo(new T_CG_EXPERT_APPLY { SID = a, USERID = uid, ExpertName = "专家丁", MEMO = "备注" }));
            DataRow row = T_CG_EXPERT_APPLYBL.GetExpertinfo(a);
            Assert.Equal("专家丁", row["EXPERT_NAME"]);
            Assert.Equal("备注", row["MEMO"]);
            Assert.Equal(1, bl.delete_expert(a));
            Assert.Null(T_CG_EXPERT_APPLYBL.GetExpertinfo(a));

            string name = ProjDb.Tag("用户");
            int user = ProjDb.User(0, name);
            Assert.Contains(user, ProjDb.Ids(bl.GETUSERTABLE(), "sid"));
            Assert.Equal(user, ProjDb.Ids(bl.GETSINGLEUSER(name), "sid").Single());
            // An unknown name gives an empty table rather than null.
            Assert.Empty(bl.GETSINGLEUSER(ProjDb.Tag("无")).Tables[0].Rows);
        }

        [Fact]
        public void ExpertReviewsAndWeightedScore()
        {
            int org = ProjDb.Org(0, ProjDb.Tag("O"));
            int user = ProjDb.User(org, ProjDb.Tag("专家"));
            // e1's application carries this login, so GETEXPERPS(login) finds only e1's review.
            string login = "u" + user;
            int project = ProjDb.Project(0, ProjDb.Tag("评"));
            // The committee number comes from ProjDb.Next and no committee row is added; the
            // reviews only carry the number.
            int committee = ProjDb.Next("SEQ_EXPERTCOMMITTEE_ID");
            int e1 = Expert(login, "专家一"), e2 = Expert(ProjDb.Tag("e"), "专家二");
            T_CG_EXPERT_REVIEWBL bl = new T_CG_EXPERT_REVIEWBL();
            Assert.Equal(1, bl.Add(new ReviewModel { CommitteeSid = committee, ProjectId = project, USERID = e1.ToString() }));
            Assert.Equal(1, bl.Add(new ReviewModel { CommitteeSid = committee, ProjectId = project, USERID = e2.ToString() }));
            // Before any score is set, the weighted score is 0.
            Assert.Equal(0f, bl.JSFS(committee, project));
            DataSet ds = bl.ZJXMPSLIST(committee);
            Assert.Equal(2, ds.Tables[0].Rows.Count);
            // Committee 0 has no reviews, so the listing gives null rather than an empty set.
            Assert.Null(bl.ZJXMPSLIST(0));
            int c1 = Convert.ToInt32(bl.GETXMPS(committee, project, e1.ToString())["CORD_ID"]);
            int c2 = Convert.ToInt32(bl.GETXMPS(committee, project, e2.ToString())["CORD_ID"]);
            Assert.True(bl.getExpert_curid() >= c2);
            Assert.Equal(1, bl.Update(new ReviewModel { CordId = c1, CommitteeSid = committee, ProjectId = project, EvaluationScore = 80, RightOfEvaluationContent = 0.6m, EvaluationContent = "好" }));
            Assert.Equal(1, bl.updateinfo(new ReviewModel { CordId = c2, CommitteeSid = committee, ProjectId = project, EvaluationScore = 90, RightOfEvaluationContent = 0.4m }, -1));
            // JSFS weighs each score by its RightOfEvaluationContent, 80 × 0.6 + 90 × 0.4 = 48 +
            // 36 = 84, compared here to 3 decimal places.
            Assert.Equal(84f, bl.JSFS(committee, project), 3);
            Assert.Equal(2, bl.GETXMFS(committee, project).Tables[0].Rows.Count);
            // Project -1 has no scores, so the lookup gives null.
            Assert.Null(bl.GETXMFS(committee, -1));
            Assert.Equal("专家一", bl.ZJXMPSLIST1(c1).Tables[0].Rows[0]["EXPERT_NAME"]);
            Assert.Equal("好", T_CG_EXPERT_REVIEWBL.GetExpertinfo(c1)["EVALUATION_CONTENT"]);
            Assert.Contains(c1, ProjDb.Ids(T_CG_EXPERT_REVIEWBL.GetAllExpertReviewinfo(true), "CORD_ID"));
            Assert.Contains(c2, ProjDb.Ids(T_CG_EXPERT_REVIEWBL.Getallex(), "CORD_ID"));
            Assert.Equal(new[] { c1 }, ProjDb.Ids(bl.GETEXPERPS(login), "CORD_ID"));
            // A user made in org 1 is expected to see every review, including e2's, which has a
            // different login.
            Assert.Contains(c2, ProjDb.Ids(bl.GETEXPERPS("u" + ProjDb.User(1, ProjDb.Tag("管理"))), "CORD_ID"));
            // An unknown login throws NullReferenceException rather than giving an empty list.
            Assert.Throws<NullReferenceException>(() => bl.GETEXPERPS(ProjDb.Tag("无")));
            Assert.Equal(1, bl.delete_expert(c1));
            Assert.Null(bl.GETXMPS(committee, project, e1.ToString()));
        }

        [Fact]
        public void ExpertReviewSecondAccessClass()
        {
            EXPERT_REVIEW da = new EXPERT_REVIEW();
            // This class's Add takes the CordId from the caller, here drawn by ProjDb.Next.
            int cord = ProjDb.Next("SEQ_EXPERTREVIEW_ID");
            int project = ProjDb.Project(0, ProjDb.Tag("评"));
            ReviewModel r = new ReviewModel { CordId = cord, CommitteeSid = 1, ProjectId = project, USERID = "9", EvaluationScore = 70, RightOfEvaluationContent = 1 };
            Assert.Equal(1, da.Add(r));
            r.EvaluationScore = 75; r.EvaluationDuty = "组长";
            Assert.Equal(1, da.Update(r));
            // The full listing is searched for this one cord to read back the updated score and
            // duty.
            DataRow row = da.GETALLTCgExpertReview().Tables[0].Rows.Cast<DataRow>().Single(x => Convert.ToInt32(x["CORD_ID"]) == cord);
            Assert.Equal(75m, Convert.ToDecimal(row["EVALUATION_SCORE"]));
            Assert.Equal("组长", row["EVALUATION_DUTY"]);
            Assert.Equal(1, da.Delete(cord));
            // A second delete finds nothing and returns 0.
            Assert.Equal(0, da.Delete(cord));
        }

        [Fact]
        public void ProjectOverviewJoinsIntroductionAndResearchers()
        {
            int project = ProjDb.Project(0, ProjDb.Tag("概况"));
            Get_Project da = new Get_Project();
            new xm_introduceBL().Add(project);
            // Just after the introduction row is added, GETProject gives null; once
            // PROJECT_CONTENT is filled and a researcher is added, it returns the joined row.
            Assert.Null(da.GETProject(project));
            new xm_introduceBL().updatesingle(project, "PROJECT_CONTENT", "研究内容");
            new Project_peopleBL().Add(new Project_people { PROJECT_ID = project, NAME = "甲" });
            DataRow row = da.GETProject(project);
            Assert.Equal("研究内容", row["PROJECT_CONTENT"]);
        }

        [Fact]
        public void AppraisalsOfProjects()
        {
            int org = ProjDb.Org(0, ProjDb.Tag("O"));
            int user = ProjDb.User(org, ProjDb.Tag("秘书"));
            int project = ProjDb.Project(user, ProjDb.Tag("鉴定"));
            int bare = ProjDb.Project(user, ProjDb.Tag("鉴定"));
            // The contract's Add returns its new id, which both management rows use.
            int contract = new T_XM_CONTRACTDA().Add(new T_XM_CONTRACT { ProjectId = project, ContractName = "合同", InputDate = DateTime.Now });
            new T_XM_MANGEBL().Add(new T_XM_MANGE { ProjectId = project, ContractId = contract, MangerDate = DateTime.Now });
            new T_XM_MANGEBL().Add(new T_XM_MANGE { ProjectId = bare, ContractId = contract, MangerDate = DateTime.Now });
            PROJECT_APPRAISALBL bl = new PROJECT_APPRAISALBL();
            PORJECT_APPRAISAL a = new PORJECT_APPRAISAL { ProjectId = project, ProjectName = "鉴定项目", AppraisalType = "会议", NEW_PATENT = 2, NEW_FRUIT = "无" };
            // Add returns the new appraisal id, expected to be positive.
            int id = bl.Add(a);
            Assert.True(id > 0);
            a.AppraisalId = id; a.NEW_PATENT = 3;
            Assert.Equal(1, bl.Update(a));
            Assert.Equal(1, bl.updatesingle(id, "APPRAISAL_EXPERT", "专家组"));
            // updatesingle sets one named column; a column text holding more than a name changes
            // nothing and returns 0.
            Assert.Equal(0, bl.updatesingle(id, "APPRAISAL_EXPERT=1,x", "专家组"));
            DataRow row = bl.Get_app(project).Tables[0].Rows[0];
            Assert.Equal(3, Convert.ToInt32(row["NEW_PATENT"]));
            Assert.Equal("专家组", row["APPRAISAL_EXPERT"]);
            Assert.Contains(id, ProjDb.Ids(bl.GETALLPorjectAppraisal(), "APPRAISAL_ID"));

            DataTable mine = bl.GET_TXM(user).Tables[0];
            // Both of the user's projects are listed, bare first, with column 2 holding 无 for bare
            // and 有 for project, which has an appraisal.
            Assert.Equal(new[] { bare, project }, ProjDb.Ids(mine.DataSet));
            Assert.Equal(new[] { "无", "有" }, mine.Rows.Cast<DataRow>().Select(r => (string)r[2]).ToArray());
            // A user made in org 1 also sees bare, another user's project.
            Assert.Contains(bare, ProjDb.Ids(bl.GET_TXM(ProjDb.User(1, ProjDb.Tag("管理")))));
            // User -1 throws NullReferenceException rather than giving an empty list.
            Assert.Throws<NullReferenceException>(() => bl.GET_TXM(-1));
            Assert.Equal(contract, ProjDb.Ids(bl.GET_TXM_PROID(project), "CONTRACT_ID")[0]);
            // bare has a management row with the same contract but no appraisal, and gives null.
            Assert.Null(bl.GET_TXM_PROID(bare));

            // Delete takes the project id and removes that project's appraisals.
            Assert.Equal(1, bl.Delete(project));
            Assert.Empty(bl.Get_app(project).Tables[0].Rows);
        }
    }
}
