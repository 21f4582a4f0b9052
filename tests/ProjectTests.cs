/*
 * Integration tests for the project, introduction, report, statistics, unit, people, management,
 * contract and change layers, run against the shared TestDb database. The ProjDb helper inserts
 * organisations and users with plain SQL and records projects through xm_projectBL.Add, then
 * forces their state columns by hand. Sequence values and random tags make each run's rows
 * distinct. Each test builds its own rows, calls the BL or DAL methods, and checks the returned
 * DataSets, rows and affected-row counts. The nested Tree helper builds a three-level organisation
 * chain plus an unrelated organisation. Two tests use it to check that unit lists take in
 * descendants' projects and leave out outsiders.
 */
using System;
using System.Data;
using System.Linq;
using HFFramework.Data;
using PELVETRO.BLL.Proj;
using PELVETRO.DAL.Proj;
using PELVETRO.Model.Proj;
using Xunit;

namespace PELVETRO.Tests
{
    /// <summary>Rows the project tests set up for themselves: organisations, users, projects.</summary>
    internal static class ProjDb
    {
        /// <summary>
        /// Every helper statement and sequence draw goes through this one shared connection object
        /// from TestDb.
        /// </summary>
        private static readonly DataAccess Db = TestDb.Db;

        public static object Scalar(string sql) { return Db.ExecuteScalar(sql); }
        public static void Exec(string sql) { Db.ExecuteNonQuery(sql); }
        /// <summary>
        /// Casts the sequence value to int, because the insert helpers and the BL methods take int
        /// ids.
        /// </summary>
        public static int Next(string seq) { return (int)TestDb.Next(seq); }
        /// <summary>
        /// Appends the first 10 of the 32 hex digits of a new Guid. Tag("P") gives an 11-character
        /// name such as "P" plus ten hex digits. Names stay distinct between calls and runs, so
        /// lookups by name find only this test's row.
        /// </summary>
        public static string Tag(string what) { return what + Guid.NewGuid().ToString("N").Substring(0, 10); }

        /// <summary>
        /// Builds the insert by concatenation, so a name must not contain a single quote. A contact
        /// of 0 is stored when none is given. Returns the new org sid.
        /// </summary>
        public static int Org(int parent, string name, int contact = 0)
        {
            int id = Next("SEQ_T_SYS_ORG");
            Exec("insert into t_sys_org (org_sid,org_psid,org_name,contact_person_sid) values (" + id + "," + parent + ",'" + name + "'," + contact + ")");
            return id;
        }

        /// <summary>
        /// Writes the same sid into both user tables. The userid is "u" plus the sid, and the org
        /// link goes in t_sys_userdetail. Tests that read a username back use one table or the
        /// other, depending on the method under test.
        /// </summary>
        public static int User(int org, string name)
        {
            int sid = Next("SEQ_T_SYS_USERINFO");
            Exec("insert into t_sys_userinfo (sid,userid,username) values (" + sid + ",'u" + sid + "','" + name + "')");
            Exec("insert into t_sys_userdetail (sid,username,org_sid,corp_name) values (" + sid + ",'" + name + "'," + org + ",'" + name + "')");
            return sid;
        }

        /// <summary>Records a project through the BL, then sets its states and province by hand.</summary>
        public static int Project(int user, string name, string state = "00", string approve = "00", string accept = "00",
            string category = "cat", string unit = "unit", string province = "安徽省交通运输厅")
        {
            // A fresh tagged ProjectCode is needed, because Add refuses a code it has already
            // stored (see the -1 case in the first test).
            xm_project p = new xm_project { ProjectCode = Tag("C"), ProjectName = name, RecordUserId = user, RecordDate = DateTime.Now,
                ProjectCategory = category, PresidingUnit = unit, UnitName = unit, PROVINCE = province, ProjectPrincipal = "张三" };
            int id = new xm_projectBL().Add(p);
            // Writes the three state columns after Add. Tests can then set up any state
            // combination without going through approval methods.
            Exec("update t_xm_project set state='" + state + "',approve_state='" + approve + "',accept_state='" + accept + "' where project_id=" + id);
            return id;
        }

        public static int[] Ids(DataSet ds, string column = "PROJECT_ID")
        {
            // Reads the column from the first table in row order, so comparing with an array also
            // checks the order the query returns.
            return ds.Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[column])).ToArray();
        }
    }

    /// <summary>
    /// The database also holds rows from other tests and runs. The asserts therefore use Contains,
    /// filter by tagged names, or scope lists to organisations created in the same test.
    /// </summary>
    public class ProjectTests
    {
        [Fact]
        public void ProjectRecordGetEditDelete()
        {
            int user = ProjDb.User(0, ProjDb.Tag("U"));
            xm_projectBL bl = new xm_projectBL();
            string name = ProjDb.Tag("P");
            xm_project p = new xm_project { ProjectCode = ProjDb.Tag("C"), ProjectName = name, RecordUserId = user, RecordDate = DateTime.Now, PROVINCE = "省" };
            // Add returns the new project id; id2 is made afterwards and so is the later record.
            int id = bl.Add(p);
            int id2 = ProjDb.Project(user, ProjDb.Tag("P"));
            Assert.True(id > 0);
            // The same object, with its same ProjectCode, is refused with -1 rather than stored
            // twice.
            Assert.Equal(-1, bl.Add(p));
            DataRow row = xm_projectBL.GetProjectinfo(id);
            Assert.Equal(name, row["PROJECT_NAME"]);
            Assert.Equal("00", row["STATE"]);
            Assert.Null(xm_projectBL.GetProjectinfo(-1));
            // The user's list holds exactly these two projects, with the later one first.
            Assert.Equal(new[] { id2, id }, ProjDb.Ids(xm_projectBL.GetAllProjectinfo(user)));
            // For user sid 1 the list also holds projects recorded by other users, as this assert
            // expects.
            Assert.Contains(id, ProjDb.Ids(xm_projectBL.GetAllProjectinfo(1)));

            // Update writes the whole object, so every field set here is in the row read back
            // below.
            p.ProjectId = id; p.ProjectTotalCost = 100; p.ApplyMoney = 40; p.ProjectSummary = "概述"; p.DEPEND_PROJECT_INFO = "依托";
            p.CompleteDateGeg = new DateTime(2020, 1, 2); p.CompleteDateEnd = new DateTime(2021, 3, 4); p.SubmitDate = DateTime.Now;
            p.AcceptState = "01"; p.ApproveState = "00"; p.STATE = "00";
            Assert.Equal(1, bl.Update(p));
            row = xm_projectBL.GetProjectinfo(id);
            Assert.Equal(100m, Convert.ToDecimal(row["PROJECT_TOTAL_COST"]));
            Assert.Equal("概述", row["PROJECT_SUMMARY"]);
            Assert.Equal("依托", row["DEPEND_PROJECT_INFO"]);
            Assert.Equal("01", row["ACCEPT_STATE"]);

            p.ApplyMoney = 55; p.AcceptState = "00";
            // updateinfo and UpdatePacking each report one row. The APPLY_MONEY and UNIT_NAME
            // checks below show each one saved its field.
            Assert.Equal(1, bl.updateinfo(p));
            p.UnitName = "新单位";
            Assert.Equal(1, bl.UpdatePacking(p));
            // updatesingle takes a column name and a value.
            Assert.Equal(1, bl.updatesingle(id, "PROJECT_PRINCIPAL", "李四"));
            // Column text that is not a plain column name gives 0 and changes nothing. The
            // principal written just before is still read back below.
            Assert.Equal(0, bl.updatesingle(id, "PROJECT_PRINCIPAL=1 --", "x"));
            row = xm_projectBL.GetProjectinfo(id);
            Assert.Equal(55m, Convert.ToDecimal(row["APPLY_MONEY"]));
            Assert.Equal("新单位", row["UNIT_NAME"]);
            Assert.Equal("李四", row["PROJECT_PRINCIPAL"]);

            // The approve_state is set directly so delete_xm refuses this project with 0. The
            // other project, still at '00', is deleted with 1.
            ProjDb.Exec("update t_xm_project set approve_state='01' where project_id=" + id2);
            Assert.Equal(0, bl.delete_xm(id2));
            Assert.Equal(1, bl.delete_xm(id));
            // GetProjectinfo gives null for an id with no row, as it did for -1 above.
            Assert.Null(xm_projectBL.GetProjectinfo(id));
        }

        [Fact]
        public void ProjectApproveManyAndNotify()
        {
            int user = ProjDb.User(0, ProjDb.Tag("U"));
            int a = ProjDb.Project(user, ProjDb.Tag("P")), b = ProjDb.Project(user, ProjDb.Tag("P"));
            xm_projectBL bl = new xm_projectBL();
            // updatedouble takes a comma-separated id list and updates each project, so two ids
            // give 2.
            Assert.Equal(2, bl.updatedouble(a + "," + b, "APPROVE_STATE", "02"));
            Assert.Equal("02", xm_projectBL.GetProjectinfo(b)["APPROVE_STATE"]);
            // A list with a trailing comma is refused as a whole. The result is 0, and project a
            // keeps the '02' written before.
            Assert.Equal(0, bl.updatedouble(a + ",", "APPROVE_STATE", "01"));
            Assert.Equal("02", xm_projectBL.GetProjectinfo(a)["APPROVE_STATE"]);
        }

        [Fact]
        public void ProjectCodeAndIds()
        {
            string unit = ProjDb.Tag("单位");
            int org = ProjDb.Org(0, unit);
            // Picks a random type sid between 1,000,000 and 1,999,999, away from the existing
            // project_type rows the test relies on.
            int type = 1000000 + new Random().Next(1000000);
            string typeName = ProjDb.Tag("类型");
            // The type_no '7' is the digit GetxmbhBL puts after the year in the code.
            ProjDb.Exec("insert into project_type (sid,type_name,type_no) values (" + type + ",'" + typeName + "','7')");
            xm_projectBL bl = new xm_projectBL();
            // The expected prefix is the year, then the type digit, then the org sid left-padded
            // with zeros to three places. Org 5 gives year+"7"+"005"; org 1234 stays "1234",
            // because PadLeft never shortens.
            string prefix = DateTime.Now.Year + "7" + org.ToString().PadLeft(3, '0');
            string code = bl.GetxmbhBL(unit, typeName);
            Assert.StartsWith(prefix, code);
            // Exactly three sequence digits follow the prefix while the year has fewer than a
            // thousand codes.
            Assert.Equal(prefix.Length + 3, code.Length);
            // Storing the code under a fresh project id makes the next call give a different code.
            ProjDb.Exec("insert into t_xm_project (project_id,project_code) values (" + bl.getProject_id() + ",'" + code + "')");
            Assert.NotEqual(code, bl.GetxmbhBL(unit, typeName));
            // From the year's thousandth code on, the sequence part has four digits.
            int have = Convert.ToInt32(ProjDb.Scalar("select count(*) from t_xm_project where project_code like '" + DateTime.Now.Year + "%'"));
            // seq_1_to_N yields the numbers 1..N. These filler rows take negative ids, and codes
            // that start with the year and then "z", so they count towards the year without
            // sharing the prefix. With have=10, 989 rows bring the total to 999. At least one row
            // is always added.
            ProjDb.Exec("insert into t_xm_project (project_id,project_code) select -seq,concat('" + DateTime.Now.Year + "z',seq) from seq_1_to_" + Math.Max(1, 999 - have));
            // The finally removes every negative-id row even when the assert fails. Otherwise the
            // inflated count would change codes for every later call.
            try { Assert.Equal(prefix.Length + 4, bl.GetxmbhBL(unit, typeName).Length); }
            finally { ProjDb.Exec("delete from t_xm_project where project_id < 0"); }
            // A unit name with no org row makes GetxmbhBL throw IndexOutOfRangeException instead
            // of returning a code.
            Assert.Throws<IndexOutOfRangeException>(() => bl.GetxmbhBL(ProjDb.Tag("无"), typeName));

            // getProject_id draws a new id. getProject_curid reads the current value, which is not
            // below that id even if other sessions draw more.
            int first = bl.getProject_id();
            Assert.True(bl.getProject_curid() >= first);
            Assert.Contains(typeName, Project_typeBL.GetAllprojecttype(true).Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["type_name"]));
        }

        [Fact]
        public void ProjectCurrentYearLists()
        {
            int user = ProjDb.User(0, ProjDb.Tag("用户"));
            string name = ProjDb.Tag("当年");
            // Only the project forced to state '04' appears in the current-year list; the one left
            // at '00' does not.
            int done = ProjDb.Project(user, name, state: "04");
            int open = ProjDb.Project(user, ProjDb.Tag("当年"));
            xm_projectBL bl = new xm_projectBL();
            Assert.Contains(done, ProjDb.Ids(bl.GET_PROJECT_CURR()));
            Assert.DoesNotContain(open, ProjDb.Ids(bl.GET_PROJECT_CURR()));
            // Substring(2) drops the two-character prefix and keeps only the random part. An exact
            // single match shows the search works on a fragment of the name.
            Assert.Equal(new[] { done }, ProjDb.Ids(bl.GET_PROJECT_CURR_FIND(name.Substring(2))));
            // Sets a new category and progress text on the listed project; both are read back
            // through the search by full name.
            Assert.Equal(1, bl.UPDATE_PROJECT_CURR(done, "X1", "新类", "进展"));
            DataRow row = bl.GET_PROJECT_CURR_FIND(name).Tables[0].Rows[0];
            Assert.Equal("新类", row["PROJECT_CATEGORY"]);
            Assert.Equal("进展", row["project_headway"]);

            Assert.Contains(open, ProjDb.Ids(bl.GETALL()));
            // GETALLSuccessExamZJ follows the same state split as GET_PROJECT_CURR: the '04'
            // project is in and the '00' project is out.
            Assert.Contains(done, ProjDb.Ids(bl.GETALLSuccessExamZJ()));
            Assert.DoesNotContain(open, ProjDb.Ids(bl.GETALLSuccessExamZJ()));
            // username reads t_sys_userdetail by sid and gives null for an unknown sid.
            Assert.Equal(ProjDb.Scalar("select username from t_sys_userdetail where sid=" + user), bl.username(user));
            Assert.Null(bl.username(-1));

            // The '04' project in the new category is listed until an ExpertCommit row names it.
            Assert.Contains(done, ProjDb.Ids(bl.GETALLSuccessExamlx("", 0, "新类")));
            new ExpertCommitBL().Add(new ExpertCommit { ProjectId = done });
            Assert.DoesNotContain(done, ProjDb.Ids(bl.GETALLSuccessExamlx("", 0, "新类")));
        }

        [Fact]
        public void IntroduceAddUpdateGetDelete()
        {
            // User 0 is enough here; the introduction methods look at the project id only.
            int id = ProjDb.Project(0, ProjDb.Tag("P"));
            xm_introduceBL bl = new xm_introduceBL();
            // Add creates the introduction row that the single-column updates below modify.
            Assert.Equal(1, bl.Add(id));
            // The value is stored with its surrounding spaces removed, as the read-back below
            // shows.
            Assert.Equal(1, bl.updatesingle(id, "PROJECT_CONTENT", " 内容 "));
            Assert.Equal(1, bl.updatesingle(id, "PROJECT_BENEFIT", "效益"));
            // Unlike xm_projectBL.updatesingle, which answers 0, this method answers -1 for column
            // text that is not a plain column name.
            Assert.Equal(-1, bl.updatesingle(id, "PROJECT_CONTENT=''", "x"));
            // The second argument is the column list to fetch. Text that is not a list of column
            // names gives null, as the next asserts show.
            DataRow row = bl.GETTXmIntroduce(id, "PROJECT_CONTENT, PROJECT_BENEFIT");
            Assert.Equal("内容", row["PROJECT_CONTENT"]);
            Assert.Equal("效益", row["PROJECT_BENEFIT"]);
            Assert.Null(bl.GETTXmIntroduce(id, "1;drop table x"));
            // The DAL Update is called directly, outside xm_introduceBL; its change is visible
            // through the BL read.
            Assert.Equal(1, new PELVETRO.DAL.xm_introduceDA().Update(id, "PROJECT_BENEFIT", "改"));
            Assert.Equal("改", bl.GETTXmIntroduce(id, "PROJECT_BENEFIT")["PROJECT_BENEFIT"]);
            Assert.Equal(1, bl.delete_xmin(id));
            // After delete_xmin the project has no introduction row, so the read gives null.
            Assert.Null(bl.GETTXmIntroduce(id, "PROJECT_CONTENT"));
        }

        [Fact]
        public void ReportsForCategoryOfThisYear()
        {
            string cat = ProjDb.Tag("类");
            // Two projects share the new category; a third keeps the default category and must not
            // appear.
            int a = ProjDb.Project(0, ProjDb.Tag("P"), category: cat, unit: "B单位");
            int b = ProjDb.Project(0, ProjDb.Tag("P"), category: cat, unit: "A单位");
            ProjDb.Project(0, ProjDb.Tag("P"));
            // Project a is moved two years back, so only b remains in this year's reports.
            ProjDb.Exec("update t_xm_project set record_date=add_months(sysdate,-24) where project_id=" + a);
            xm_reportBL bl = new xm_reportBL();
            Assert.Single(bl.wordds(cat).Tables[0].Rows);
            Assert.Single(bl.excelds(cat).Tables[0].Rows);
            Assert.Equal(new[] { b }, ProjDb.Ids(bl.pptds(cat)));
            // A null category matches no rows and gives an empty table rather than null.
            Assert.Empty(bl.wordds(null).Tables[0].Rows);
        }

        [Fact]
        public void StatisticsByUnitAndCategory()
        {
            string unit = ProjDb.Tag("统计");
            int a = ProjDb.Project(0, ProjDb.Tag("P"), category: "甲", unit: unit);
            int b = ProjDb.Project(0, ProjDb.Tag("P"), category: "甲", unit: unit);
            ProjDb.Project(0, ProjDb.Tag("P"), category: "乙", unit: unit);
            // Project b is moved to 2006; a stays in this year and gets a contract below. The 乙
            // row is set up so the category filter has something to exclude.
            ProjDb.Exec("update t_xm_project set record_date='2006-05-01' where project_id=" + b);
            new T_XM_CONTRACTDA().Add(new T_XM_CONTRACT { ProjectId = a, ContractName = "合同" });
            xm_Statistics_BL bl = new xm_Statistics_BL();
            int year = DateTime.Now.Year;
            // Sums the last column of the rows whose first column is this unit and whose second
            // column is the given category, or any category when cat is null. Rows for other units
            // in the shared database are ignored.
            Func<DataSet, string, int> count = (ds, cat) => ds.Tables[0].Rows.Cast<DataRow>()
                .Where(r => r[0] as string == unit && (cat == null || r[1] as string == cat)).Sum(r => Convert.ToInt32(r[r.Table.Columns.Count - 1]));
            // The expected counts are what each method returns for a (this year, with a contract)
            // and b (2006). For example, curr_tjsub counts both, while tjsub over this year alone
            // counts only a.
            Assert.Equal(2, count(bl.curr_tjsub(0), "甲"));
            Assert.Equal(1, count(bl.curr_tjsub_lx(0), "甲"));
            Assert.Equal(1, count(bl.tjsub(year, year, 0), "甲"));
            Assert.Equal(2, count(bl.tjsub(2006, year, 0), "甲"));
            Assert.Equal(1, count(bl.tjsub_lx(year, year, 0), "甲"));
            Assert.Equal(2, count(bl.tjsub_lx_fl(2006, 2006, 0, "甲", "no"), null));
            Assert.Equal(1, count(bl.tjsub_lx_fl(2006, 2006, 0, "甲", "yes"), null));
            Assert.Equal(1, count(bl.tjsub_lx_fl(2006, 2006 + 1, 0, "甲", "no"), null));
            Assert.Equal(1, count(bl.tjsub_lx_fl(year, year, 0, "甲", "yes"), null));
            // The flag is matched exactly; an upper-case "YES" gives null instead of a DataSet.
            Assert.Null(bl.tjsub_lx_fl(year, year, 0, "甲", "YES"));
        }

        [Fact]
        public void ShowApprovedProjects()
        {
            int done = ProjDb.Project(0, ProjDb.Tag("P"), state: "04", unit: "展示单位");
            int open = ProjDb.Project(0, ProjDb.Tag("P"));
            Project_ShowBL bl = new Project_ShowBL();
            // show_project lists the '04' project and not the '00' one; its id column is
            // lower-case "project_id".
            Assert.Contains(done, ProjDb.Ids(bl.show_project(), "project_id"));
            Assert.DoesNotContain(open, ProjDb.Ids(bl.show_project(), "project_id"));
            DataTable t = bl.get_project(done);
            // get_project gives a DataTable whose columns have display names; the unit is read
            // from the 承担单位 column.
            Assert.Equal("展示单位", t.Rows[0]["承担单位"]);
            Assert.Empty(bl.get_project(-1).Rows);
        }

        [Fact]
        public void UnitLookups()
        {
            string top = ProjDb.Tag("一级"), sub = ProjDb.Tag("二级");
            int manager = ProjDb.User(0, ProjDb.Tag("主管"));
            // The top org hangs under parent 1 and has the manager as its contact; the sub org
            // hangs under it with no contact.
            int t = ProjDb.Org(1, top, manager);
            int s = ProjDb.Org(t, sub);
            ProjDb.User(t, ProjDb.Tag("U"));
            int inSub = ProjDb.User(s, ProjDb.Tag("U"));
            unitBL bl = new unitBL();
            Assert.Equal(t, bl.GETALLTUnit_id(top));
            // An unknown name gives 0 and an unknown sid gives null, rather than throwing.
            Assert.Equal(0, bl.GETALLTUnit_id(ProjDb.Tag("无")));
            Assert.Equal(sub, bl.GETALLTUnit_name(s));
            Assert.Null(bl.GETALLTUnit_name(-1));
            Assert.Equal(manager, bl.getunit_manager(t));
            // getunit_manager gives 0 for a missing org.
            Assert.Equal(0, bl.getunit_manager(-1));
            // The sub org was stored with contact 0; setting it to null shows that a null contact
            // also gives 0.
            ProjDb.Exec("update t_sys_org set contact_person_sid=null where org_sid=" + s);
            Assert.Equal(0, bl.getunit_manager(s));
            Assert.Contains(s, ProjDb.Ids(unitBL.GetAllunitinfo(), "org_sid"));
            // For a user in the sub org, get_unitname gives the parent org's name, not the sub
            // org's.
            Assert.Equal(top, bl.get_unitname(inSub));
            Assert.Null(bl.get_unitname(-1));
        }

        [Fact]
        public void ResearchersOfProject()
        {
            int id = ProjDb.Project(0, ProjDb.Tag("P"));
            Project_peopleBL bl = new Project_peopleBL();
            // Add returns the new USERID. The list gives them in the order added, which is also
            // their SORT order.
            int a = bl.Add(new Project_people { PROJECT_ID = id, NAME = "甲", WORK_TIMES = "6", SORT = "1" });
            int b = bl.Add(new Project_people { PROJECT_ID = id, NAME = "乙", WORK_TIMES = "3", SORT = "2" });
            Assert.Equal(new[] { a, b }, ProjDb.Ids(bl.GetProjectpeople(id), "USERID"));
            // The edit leaves SORT unset, yet the renamed person is still read back as the first
            // row.
            Assert.Equal(1, bl.Update(new Project_people { USERID = a, PROJECT_ID = id, NAME = "丙", WORK_TIMES = "2" }));
            Assert.Equal("丙", bl.GetProjectpeople(id).Tables[0].Rows[0]["NAME"]);
            Assert.Equal(1, bl.Delete(a));
            Assert.Equal(new[] { b }, ProjDb.Ids(bl.GetProjectpeople(id), "USERID"));
            Assert.Equal(1, bl.Deletepeo(id));
            // Deletepeo removes everyone on the project; the list then gives null rather than an
            // empty set.
            Assert.Null(bl.GetProjectpeople(id));
        }

        [Fact]
        public void AppraisalPanelPeople()
        {
            int id = ProjDb.Project(0, ProjDb.Tag("P"));
            App_PeopleBL bl = new App_PeopleBL();
            Assert.Equal(1, bl.add(id, "甲", "单位", "组长"));
            Assert.Equal(1, bl.add(id, "乙", "单位", "组员"));
            Assert.Equal(2, bl.selsub(id).Tables[0].Rows.Count);
            // delsub matches on project and name; a name not on the panel gives 0.
            Assert.Equal(0, bl.delsub(id, "丙"));
            Assert.Equal(1, bl.delsub(id, "甲"));
            Assert.Equal("乙", bl.selsub(id).Tables[0].Rows[0]["NAME"]);
        }

        [Fact]
        public void ManagementRecords()
        {
            int user = ProjDb.User(0, ProjDb.Tag("U"));
            int id = ProjDb.Project(user, ProjDb.Tag("P"));
            // A contract is needed because each management record refers to one.
            int contract = new T_XM_CONTRACTDA().Add(new T_XM_CONTRACT { ProjectId = id, ContractName = "合同" });
            T_XM_MANGEBL bl = new T_XM_MANGEBL();
            T_XM_MANGE m = new T_XM_MANGE { ProjectId = id, ContractId = contract, MangerContenct = "进度一", MangerDate = DateTime.Now.AddDays(-1), RecordUserId = user };
            Assert.Equal(1, bl.Add(m));
            m.MangerContenct = "进度二"; m.MangerDate = DateTime.Now;
            // The same object is added twice with new content and a later date, so two rows exist.
            Assert.Equal(1, bl.Add(m));
            DataSet ds = bl.GETMANGE(id);
            // GETMANGE lists the later date first, so row 1 is the older record, whose id is
            // edited below.
            Assert.Equal("进度二", ds.Tables[0].Rows[0]["MANGER_CONTENCT"]);
            Assert.Equal(2, ds.Tables[0].Rows.Count);
            int mid = Convert.ToInt32(ds.Tables[0].Rows[1]["MANAGE_ID"]);
            DataRow all = bl.GETALLTXmMange(user).Tables[0].Rows[0];
            // Column 4 of the user's list counts management records. It reads 2, assuming this
            // user's one contract is the first row.
            Assert.Equal(2, Convert.ToInt32(all[4]));

            m.ManageId = mid; m.MoneyContenct = "资金";
            Assert.Equal(1, bl.Update(m));
            Assert.Equal("资金", bl.GETMANGEsingle(mid)["MONEY_CONTENCT"]);
            Assert.Equal(1, bl.Delete(mid));
            Assert.Null(bl.GETMANGEsingle(mid));
            // A project with no records gives null, as does a record id after Delete.
            Assert.Null(bl.GETMANGE(-1));
        }

        [Fact]
        public void Contracts()
        {
            // Parent 77 is what Get_UnitUser returns for this user below, in the first column of
            // its first row.
            int org = ProjDb.Org(77, ProjDb.Tag("O"));
            int user = ProjDb.User(org, ProjDb.Tag("U"));
            int id = ProjDb.Project(user, ProjDb.Tag("P"));
            T_XM_CONTRACTDA da = new T_XM_CONTRACTDA();
            T_XM_CONTRACT c = new T_XM_CONTRACT { ProjectId = id, ContractName = "旧", ExamineDate = DateTime.Now.AddDays(-3), CONTRACTMONEY = 12.5m };
            int first = da.Add(c);
            c.ContractName = "新"; c.ExamineDate = DateTime.Now;
            int second = da.Add(c);
            // GETCONTRACT gives the contract with the later ExamineDate, here the second one
            // added.
            Assert.Equal(second, Convert.ToInt32(da.GETCONTRACT(id)["CONTRACT_ID"]));
            c.ContractId = first; c.ContractName = "改";
            Assert.Equal(1, da.Update(c));
            Assert.Equal("改", da.GETCONTRACT_id(first)["CONTRACT_NAME"]);
            Assert.Equal(12.5m, Convert.ToDecimal(da.GETCONTRACT_id(first)["CONTRACT_MONEY"]));
            Assert.Equal(77, Convert.ToInt32(da.Get_UnitUser(user.ToString()).Tables[0].Rows[0][0]));
            Assert.Equal(1, da.Delete(second));
            Assert.Null(da.GETCONTRACT_id(second));
            Assert.Null(da.GETCONTRACT(-1));
        }

        [Fact]
        public void ContractChanges()
        {
            int user = ProjDb.User(0, ProjDb.Tag("改人"));
            int id = ProjDb.Project(user, ProjDb.Tag("P"));
            int contract = new T_XM_CONTRACTDA().Add(new T_XM_CONTRACT { ProjectId = id, ContractName = "合同" });
            T_XM_CHANGEDA da = new T_XM_CHANGEDA();
            T_XM_CHANGE ch = new T_XM_CHANGE { ProjectId = id, ContractId = contract, ChangeType = "延期", ChangeContract = "延一年", RecordUserId = user, RecordDate = DateTime.Now };
            // No duplicate check is made, so adding the same change twice gives two rows.
            Assert.Equal(1, da.Add(ch));
            Assert.Equal(1, da.Add(ch));
            DataSet ds = da.GETCHANGE(id);
            Assert.Equal(2, ds.Tables[0].Rows.Count);
            // GETCHANGE joins the contract, so each row carries CONTRACT_NAME.
            Assert.Equal("合同", ds.Tables[0].Rows[0]["CONTRACT_NAME"]);
            // Column 6 of the user's list counts the changes, 2 here.
            Assert.Equal(2, Convert.ToInt32(da.GETALLTXmChange(user).Tables[0].Rows[0][6]));
            // CHANGE_ID is held as a decimal in the model and cast to int for the single-row
            // calls.
            ch.ChangeId = Convert.ToDecimal(ds.Tables[0].Rows[0]["CHANGE_ID"]); ch.ChangeType = "变更";
            Assert.Equal(1, da.Update(ch));
            Assert.Equal("变更", da.getchangesingle((int)ch.ChangeId).Tables[0].Rows[0]["CHANGE_TYPE"]);
            Assert.Equal(1, da.Delete((int)ch.ChangeId));
            // After Delete, getchangesingle gives an empty table, not null.
            Assert.Empty(da.getchangesingle((int)ch.ChangeId).Tables[0].Rows);
            // get_uid_name reads t_sys_userinfo, unlike xm_projectBL.username, which reads
            // t_sys_userdetail.
            Assert.Equal(ProjDb.Scalar("select username from t_sys_userinfo where sid=" + user), da.get_uid_name(user));
            Assert.Null(da.get_uid_name(-1));
        }
            /// <summary>Root r, its child c and grandchild g, and an organisation s outside the tree; a user in r, g and s.</summary>
        private sealed class Tree
        {
            /// <summary>
            /// Org sids R, C and G and user sids UR, UG and US. C has no user of its own, so its
            /// projects come only from G.
            /// </summary>
            public int R, C, G, UR, UG, US;
            /// <summary>
            /// Parents are inserted before children, so each ORG_PSID names an org that already
            /// exists.
            /// </summary>
            public Tree()
            {
                R = ProjDb.Org(0, ProjDb.Tag("根")); C = ProjDb.Org(R, ProjDb.Tag("子")); G = ProjDb.Org(C, ProjDb.Tag("孙"));
                int s = ProjDb.Org(0, ProjDb.Tag("外"));
                UR = ProjDb.User(R, ProjDb.Tag("U")); UG = ProjDb.User(G, ProjDb.Tag("U")); US = ProjDb.User(s, ProjDb.Tag("U"));
            }
        }

        [Fact]
        public void ProjectListsForOrganisationTree()
        {
            Tree t = new Tree();
            string tag = ProjDb.Tag("树");
            int pR = ProjDb.Project(t.UR, tag + "R", accept: "01");
            int pG1 = ProjDb.Project(t.UG, tag + "G1", accept: "01", approve: "01");
            int pG2 = ProjDb.Project(t.UG, tag + "G2", accept: "01", approve: "02");
            int pG3 = ProjDb.Project(t.UG, tag + "G3", accept: "01", approve: "02", state: "04");
            ProjDb.Project(t.US, tag + "S", accept: "01");
            int old = ProjDb.Project(t.UG, tag + "旧");
            // The "旧" project is dated two years back, to separate lists that keep only this year.
            ProjDb.Exec("update t_xm_project set record_date=add_months(sysdate,-24) where project_id=" + old);
            xm_projectBL bl = new xm_projectBL();

            // Under R, every project in R's subtree is listed, newest first, including the old
            // one. The project in the outside org is left out.
            Assert.Equal(new[] { old, pG3, pG2, pG1, pR }, ProjDb.Ids(xm_projectBL.GetAllProjectinfo_unit(t.R)));
            // Under C only G's three current projects appear. pR is above C, and the old project
            // is left out by its date.
            Assert.Equal(new[] { pG3, pG2, pG1 }, ProjDb.Ids(xm_projectBL.GetAllProjectinfo_unit1(t.C)));
            // The find variant matches by name within the subtree, so S's project is not found
            // under R.
            Assert.Equal(new[] { pG1 }, ProjDb.Ids(xm_projectBL.GetAllProjectinfo_unit_find(t.R, tag + "G1")));
            Assert.Empty(xm_projectBL.GetAllProjectinfo_unit_find(t.R, tag + "S").Tables[0].Rows);

            // The second argument picks the list. Kind 0 gives pG2 and pR, kind 1 gives pG1 and
            // pR, and kind 2 gives pR alone. The old project, not accepted, never appears, and
            // neither does the '04' project.
            Assert.Equal(new[] { pG2, pR }, ProjDb.Ids(bl.GETALLExam(t.R, 0)));
            Assert.Equal(new[] { pG2 }, ProjDb.Ids(bl.GETALLExam(t.C, 0)));
            Assert.Equal(new[] { pG1, pR }, ProjDb.Ids(bl.GETALLExam(t.R, 1)));
            Assert.Equal(new[] { pR }, ProjDb.Ids(bl.GETALLExam(t.R, 2)));
            // Any kind other than 0, 1 or 2 gives null.
            Assert.Null(bl.GETALLExam(t.R, 3));

            // Kind 0 gives the '04' project, kind 1 the two approve '02' projects, and kind 2 the
            // approve '01' project; kind 3 again gives null.
            Assert.Equal(new[] { pG3 }, ProjDb.Ids(bl.GETALLSuccessExam(t.R, 0)));
            Assert.Equal(new[] { pG3, pG2 }, ProjDb.Ids(bl.GETALLSuccessExam(t.R, 1)));
            Assert.Equal(new[] { pG1 }, ProjDb.Ids(bl.GETALLSuccessExam(t.R, 2)));
            Assert.Null(bl.GETALLSuccessExam(t.R, 3));
        }

        [Fact]
        public void ContractProgressAndChangeListsForOrganisationTree()
        {
            Tree t = new Tree();
            string tag = ProjDb.Tag("树");
            int pR = ProjDb.Project(t.UR, tag + "R");
            int pG = ProjDb.Project(t.UG, tag + "G");
            int done = ProjDb.Project(t.UG, tag + "D", state: "04");
            int pS = ProjDb.Project(t.US, tag + "S");
            T_XM_CONTRACTDA contracts = new T_XM_CONTRACTDA();
            // pR's contract is examined a day earlier than pG's, which fixes their order below.
            // The outside project's contract must not appear.
            int cR = contracts.Add(new T_XM_CONTRACT { ProjectId = pR, ExamineDate = DateTime.Now.AddDays(-1) });
            int cG = contracts.Add(new T_XM_CONTRACT { ProjectId = pG, ExamineDate = DateTime.Now });
            contracts.Add(new T_XM_CONTRACT { ProjectId = pS });
            new T_XM_MANGEBL().Add(new T_XM_MANGE { ProjectId = pG, ContractId = cG, MangerDate = DateTime.Now });
            new T_XM_CHANGEDA().Add(new T_XM_CHANGE { ProjectId = pR, ContractId = cR, RecordDate = DateTime.Now });

            // Contracts in R's subtree, latest ExamineDate first.
            Assert.Equal(new[] { cG, cR }, ProjDb.Ids(contracts.GETALLCONTRACT(t.R), "CONTRACT_ID"));
            // GET_XMSTATE lists only the '04' project in the subtree; an unknown org gives an
            // empty table.
            Assert.Equal(new[] { done }, ProjDb.Ids(contracts.GET_XMSTATE(t.R)));
            Assert.Empty(contracts.GET_XMSTATE(-1).Tables[0].Rows);

            T_XM_MANGEBL mange = new T_XM_MANGEBL();
            DataSet ds = mange.GETALLTXmMange_unit(t.R);
            Assert.Equal(new[] { cG, cR }, ProjDb.Ids(ds, "CONTRACT_ID"));
            // Column 4 counts the management records per contract: one for cG and none for cR.
            Assert.Equal(new[] { 1, 0 }, ds.Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[4])).ToArray());
            // Searching C's subtree with the tag finds only G's contract.
            Assert.Equal(new[] { cG }, ProjDb.Ids(mange.GETALLTXmMange_unit_find(t.C, tag), "CONTRACT_ID"));
            Assert.Empty(mange.GETALLTXmMange_unit_find(t.R, tag + "S").Tables[0].Rows);

            T_XM_CHANGEDA changes = new T_XM_CHANGEDA();
            ds = changes.GETALLTXmChange_unit(t.R);
            // One row per contracted project in the subtree. The '04' project has no contract and
            // is absent.
            Assert.Equal(new[] { pG, pR }, ProjDb.Ids(ds));
            // Column 6 counts changes: none for pG and one for pR.
            Assert.Equal(new[] { 0, 1 }, ds.Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[6])).ToArray());
            Assert.Equal(new[] { pR }, ProjDb.Ids(changes.GETALLTXmChange_unit_find(t.R, tag + "R")));
            // pR belongs to R, which is outside C's subtree, so searching under C finds nothing.
            Assert.Empty(changes.GETALLTXmChange_unit_find(t.C, tag + "R").Tables[0].Rows);
        }
    }
}
