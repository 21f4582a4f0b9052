/*
 * Integration tests for science data records with their files and metadata classes, and for
 * equipment sharing, subscriptions, ratings and expert applications. They run against the shared
 * TestDb database. OrgWithUser creates an organisation holding one user, through parameterised
 * inserts. Register adds equipment through EquipmentBL and then recovers its sid by finding the
 * row by name in the publisher's list, since Add returns only a count. The database holds other
 * data, so tests use unique names and the Rows filter to pick out their own rows.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using HFFramework.Data;
using PELVETRO.BLL.Science;
using PELVETRO.BLL.TeckBasic;
using PELVETRO.BLL.web.Search;
using PELVETRO.DAL.TeckBasic;
using PELVETRO.Model.Science;
using PELVETRO.Model.TeckBasic;
using Xunit;

namespace PELVETRO.Tests
{
    /// <summary>Science data (projects, files, metadata) and large shared equipment.</summary>
    public class ScienceEquipmentTests
    {
        /// <summary>
        /// The shared connection from TestDb, used for direct setup inserts and updates.
        /// </summary>
        private static readonly DataAccess Db = TestDb.Db;
        /// <summary>
        /// One EquipmentBL instance serves every test.
        /// </summary>
        private static readonly EquipmentBL Bl = new EquipmentBL();

        private static decimal Next(string sequence) { return TestDb.Next(sequence); }

        /// <summary>
        /// The prefix plus the first 10 hex digits of a new Guid, so each call gives a new name.
        /// </summary>
        private static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        private static DataRow[] Rows(DataSet ds, string column, object value)
        {
            // Compares the text forms, so a decimal sid matches a column value of another numeric
            // type as long as both print the same.
            return ds.Tables[0].Rows.Cast<DataRow>().Where(r => Convert.ToString(r[column]) == Convert.ToString(value)).ToArray();
        }

        /// <summary>An organisation under <paramref name="parent"/> with one user in it; gives the org and user sids.</summary>
        private static (decimal org, decimal user, string userid) OrgWithUser(decimal parent)
        {
            decimal org = Next("SEQ_T_SYS_ORG"), user = Next("SEQ_T_SYS_USERINFO");
            string userid = Unique("u");
            // One parameter collection serves all three inserts; each statement uses only the
            // names it needs.
            QueryParameterCollection p = new QueryParameterCollection();
            p.Add("org", org, DbType.Decimal);
            p.Add("parent", parent, DbType.Decimal);
            p.Add("user", user, DbType.Decimal);
            p.Add("userid", userid, DbType.AnsiString);
            // The userid doubles as org name and username. Later tests expect it back in ORG_NAME
            // and USERNAME.
            Db.ExecuteNonQuery("insert into T_SYS_ORG (ORG_SID, ORG_PSID, ORG_NAME) values (@org, @parent, @userid)", p);
            Db.ExecuteNonQuery("insert into T_SYS_USERINFO (SID, USERID, USERNAME) values (@user, @userid, @userid)", p);
            Db.ExecuteNonQuery("insert into T_SYS_USERDETAIL (SID, USERNAME, ORG_SID) values (@user, @userid, @org)", p);
            return (org, user, userid);
        }

        private static Equipment NewEquipment(string name, decimal unit, string userid)
        {
            // Only the name, owning unit and publisher vary. The number and picture file name are
            // unique, and the approve flag starts at "0".
            return new Equipment
            {
                EquNo = Unique("NO"), EquName = name, EquType = "T1", UnitBelongTo = unit, PublishManId = userid,
                PublishMan = "tester", ApproveFlag = "0", BoughtDate = DateTime.Today, ProductDate = DateTime.Today,
                PublishDate = DateTime.Now, ApproveDate = DateTime.Now, PurchasePrice = 1000m, QUANTITY = 1m,
                AddressOfPicture = Unique("pic") + ".gif", AllowBorrow = "Y"
            };
        }

        /// <summary>Registers equipment and gives it back with the sid the sequence gave it.</summary>
        private static Equipment Register(string name, decimal unit, string userid)
        {
            // Add returns a count rather than the sid.
            Equipment e = NewEquipment(name, unit, userid);
            Assert.Equal(1, Bl.Add(e));
            // The sid is found by name in the publisher's own list. Single throws if that name
            // occurs twice, so callers pass unique names.
            e.SID = Convert.ToDecimal(Rows(Bl.GetMyEquipment(userid), "EQU_NAME", name).Single()["SID"]);
            return e;
        }

        [Fact]
        public void ScienceDataAddCheckNameAndGetN()
        {
            datainfo_bll bl = new datainfo_bll();
            string name = Unique("project");
            // checkname gives a row whose first value is the count of records with exactly this
            // name: "0" before the adds and "1" after. The "b" variant does not count.
            Assert.Equal("0", bl.checkname(name)[0].ToString());
            foreach (string n in new[] { name, name + "b" })
                Assert.Equal(1, bl.ADDSCIENCEDATA(new datainfo_mod { PROJECT_NAME = n, PROJECT_DATE = DateTime.Today, PROJECT_UPDATE = DateTime.Today, PROJECT_DEPARTMENT = "lab" }));
            // get_n gives the id of the last record this object added, here the second one.
            int second = bl.get_n();
            Assert.Equal(name + "b", bl.GETSCIENCEDATA(second)["PROJECT_NAME"]);
            // An add by another request, on its own thread, leaves this one's id as it was.
            Thread other = new Thread(() => new datainfo_bll().ADDSCIENCEDATA(new datainfo_mod { PROJECT_NAME = Unique("other"), PROJECT_DATE = DateTime.Today, PROJECT_UPDATE = DateTime.Today }));
            other.Start();
            other.Join();
            Assert.Equal(second, bl.get_n());
            Assert.Equal("1", bl.checkname(name)[0].ToString());
            Assert.Null(bl.GETSCIENCEDATA(-1));
            // The new record appears once in the full list.
            Assert.Single(Rows(bl.GETALLSCIENCEDATA(), "PROJECT_ID", second));

            datainfo_mod edit = new datainfo_mod { PROJECT_ID = second, PROJECT_NAME = name + "c", PROJECT_DATE = DateTime.Today, PROJECT_UPDATE = DateTime.Today };
            Assert.Equal(1, bl.UPDATESCIENCEDATA(edit));
            // The upper-cased name after another word still finds both records whose names start
            // with name: the first one and the renamed second.
            DataSet found = new SearchFrom6DBBL().SearchTeckdata("nothing " + name.ToUpper());
            Assert.Equal(2, found.Tables[0].Rows.Cast<DataRow>().Count(r => r["PROJECT_NAME"].ToString().StartsWith(name)));
            Assert.Equal(1, bl.DELETESCIENCEDATA(second));
            Assert.Null(bl.GETSCIENCEDATA(second));
        }

        [Fact]
        public void ScienceFilesOfAProject()
        {
            datafile_bll bl = new datafile_bll();
            // A fresh sequence value stands as the project id; no science data row is created for
            // it.
            decimal project = Next("SEQ_SCIENCE_PROJECTID");
            foreach (string f in new[] { "a.doc", "b.pdf" })
                Assert.Equal(1, bl.addfile(new datafile_mod { SID = project, FILENAME = f, FILEPATH = "/up/" + f, FILETYPE = "doc", FILEDATE = DateTime.Now }));
            Assert.Equal(2, bl.getfile(project).Tables[0].Rows.Count);
            // countfile gives the count as the first field of a row.
            Assert.Equal("2", bl.countfile(project)[0].ToString());
            // projectid_file gives one file row of the project; its FILEID selects a single file
            // for download and delete.
            decimal first = Convert.ToDecimal(bl.projectid_file(project)["FILEID"]);
            Assert.Equal(project, Convert.ToDecimal(bl.downloadfile(first)["SID"]));
            Assert.Equal(1, bl.deletefile(first));
            Assert.Null(bl.downloadfile(first));
            // delete removes the project's remaining file, so projectid_file then gives null.
            Assert.Equal(1, bl.delete(project));
            Assert.Null(bl.projectid_file(project));
        }

        [Fact]
        public void MetadataClassesAndLevels()
        {
            metadata_bll bl = new metadata_bll();
            datainfo_bll data = new datainfo_bll();
            string start = Unique("s"), first = Unique("f"), second = Unique("c"), define = Unique("d");
            // The three levels are linked by name: FRIST_LEVEL.START_NAME names the start class
            // and SECOND_LEVEL.PRE_CLASS_NAME names the first-level class.
            Db.ExecuteNonQuery("insert into START_LEVEL (CLASS_NAME) values ('" + start + "')");
            Db.ExecuteNonQuery("insert into FRIST_LEVEL (CLASS_NAME, START_NAME) values ('" + first + "', '" + start + "')");
            Db.ExecuteNonQuery("insert into SECOND_LEVEL (CLASS_NAME, PRE_CLASS_NAME) values ('" + second + "', '" + first + "')");
            Assert.Equal(first, bl.getfristclassname(start).Tables[0].Rows[0]["CLASS_NAME"]);
            Assert.Equal(second, bl.getsecondclassname(first).Tables[0].Rows[0]["CLASS_NAME"]);
            Assert.Single(Rows(bl.getstartclassname_set(), "CLASS_NAME", start));

            Assert.Equal(1, data.ADDSCIENCEDATA(new datainfo_mod { PROJECT_NAME = Unique("p"), PROJECT_DATE = DateTime.Today, PROJECT_UPDATE = DateTime.Today }));
            int project = data.get_n();
            metadata_mod m = new metadata_mod { ProjectID = project, StartClass = start, FristClass = first, SecondClass = second, MetaDataName = define + "name", MetaDataDefine = define };
            Assert.Equal("0", bl.check_define(define)[0].ToString());
            // No check against existing defines is made on add, so the same metadata stored twice
            // gives two rows.
            Assert.Equal(1, bl.addmetadataclass(m));
            Assert.Equal(1, bl.addmetadataclass(m));
            Assert.Equal(2, bl.getmetadataclass(project).Tables[0].Rows.Count);
            // The argument is a LIKE pattern; define followed by "%" matches both stored rows.
            Assert.Equal(2, data.GETALLSCIENCEDATA_row(define + "%").Tables[0].Rows.Count);
            Assert.Single(data.GETSCIENCEDATA_class_row(second).Tables[0].Rows);
            Assert.Equal(define, bl.thrid_classname(second)[0]);

            // get_define_meta gives one row for the define, from which the sid to edit and delete
            // is taken.
            m.SID = Convert.ToDecimal(bl.get_define_meta(define)["SID"]);
            m.MetaDataNote = "edited";
            Assert.Equal(1, bl.update(m));
            Assert.Equal("edited", bl.get_metadataclass((int)m.SID)["META_DATA_NOTE"]);
            Assert.Equal(1, bl.deletemetadataclass(m.SID));
            // delete(project) removes the remaining metadata row, so the define is no longer
            // found.
            Assert.Equal(1, bl.delete(project));
            Assert.Null(bl.get_define_meta(define));
        }

        [Fact]
        public void EquipmentRegisterEditAndDeleteWithPicture()
        {
            var unit = OrgWithUser(0);
            Equipment e = Register(Unique("scope"), unit.org, unit.userid);
            Equipment back = Bl.GetEquipmentBySID(e.SID);
            Assert.Equal(unit.org, back.UnitBelongTo);
            Assert.Equal(e.AddressOfPicture, back.AddressOfPicture);

            back.EquName = e.EquName + "2";
            back.EveryHourFee = 12.5m;
            Assert.Equal(1, Bl.Update(back));
            Assert.Equal(12.5m, Bl.GetEquipmentBySID(e.SID).EveryHourFee);
            // A record with no bought date, price or fee still loads; those read as empty.
            Db.ExecuteNonQuery("update T_JC_EQUIPMENT set BOUGHT_DATE=null,PURCHASE_PRICE=null,EVERY_HOUR_FEE=null where SID=" + e.SID);
            // A null price reads back as 0.
            Assert.Equal(0m, Bl.GetEquipmentBySID(e.SID).PurchasePrice);
            // The hit-rate update still reports one row on the record with nulls.
            Assert.Equal(1, Bl.UpdateHitRate(e.SID));

            // The directory passed to Delete ends with a separator, because Delete joins it
            // directly to the picture file name.
            string dir = Path.Combine(Path.GetTempPath(), Unique("pics")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            File.WriteAllText(dir + e.AddressOfPicture, "gif");
            Assert.Equal(1, Bl.Delete((int)e.SID, dir));
            Assert.False(File.Exists(dir + e.AddressOfPicture));
            Assert.Null(Bl.GetEquipmentBySID(e.SID));
            // A second Delete finds no row and gives 0.
            Assert.Equal(0, Bl.Delete((int)e.SID, dir));
        }

        [Fact]
        public void ApproveCoversTheOrganisationTree()
        {
            var top = OrgWithUser(0);
            var sub = OrgWithUser(top.org);
            var other = OrgWithUser(0);
            Equipment mine = Register(Unique("lathe"), sub.org, sub.userid);
            Equipment theirs = Register(Unique("lathe"), other.org, other.userid);

            // The pending list for the top org takes in equipment of its sub org, still at flag
            // "0", and leaves out the unrelated org's.
            DataSet pending = Bl.GetEquipmentForApprove(top.org);
            Assert.Single(Rows(pending, "SID", mine.SID));
            Assert.Empty(Rows(pending, "SID", theirs.SID));
            Assert.Equal(1, Bl.UpdateApproveFlag(mine.SID, "2"));
            // After the flag is set to "2" the equipment leaves the pending list.
            Assert.Empty(Rows(Bl.GetEquipmentForApprove(top.org), "SID", mine.SID));
        }

        [Fact]
        public void EquipmentListsKeepRowsWithoutShare()
        {
            var top = OrgWithUser(0);
            var sub = OrgWithUser(top.org);
            string name = Unique("press");
            Equipment shared = Register(name + "a", sub.org, sub.userid);
            Equipment alone = Register(name + "b", sub.org, sub.userid);
            Assert.Equal(1, Bl.ShareEquipment(new EquipmentShared { EquSid = shared.SID, StartDate = DateTime.Today, EndDate = DateTime.Today.AddDays(9), ShareLevel = 1 }));

            DataSet mine = Bl.GetMyEquipment(sub.userid);
            // Both pieces of equipment are listed, shared or not. The unshared one carries DBNull
            // in SHARED_SID.
            Assert.Equal(2, mine.Tables[0].Rows.Count);
            Assert.Equal(DBNull.Value, Rows(mine, "SID", alone.SID).Single()["SHARED_SID"]);
            Assert.NotEqual(DBNull.Value, Rows(mine, "SID", shared.SID).Single()["SHARED_SID"]);

            // Takes a column expression and a value, and finds both names that start with the
            // prefix.
            DataSet found = Bl.SearchMyOrgEquipment(top.org, "a.equ_name", name);
            Assert.Equal(2, found.Tables[0].Rows.Count);
            // The org name equals the sub user's userid, because OrgWithUser names each org after
            // its user.
            Assert.Equal(sub.userid, Rows(found, "SID", alone.SID).Single()["ORG_NAME"]);
            // An unknown column gives null rather than an empty set.
            Assert.Null(Bl.SearchMyOrgEquipment(top.org, "no_such_column", name));
            Assert.Equal(2, Rows(new EquipmentDA().GetMyOrgEquipment(top.org.ToString()), "PUBLISH_MAN_ID", sub.userid).Length);

            DataRow share = Rows(mine, "SID", shared.SID).Single();
            EquipmentShared edit = new EquipmentShared { SID = Convert.ToDecimal(share["SHARED_SID"]), EquSid = shared.SID, StartDate = DateTime.Today, EndDate = DateTime.Today, ShareLevel = 3 };
            Assert.Equal(1, new EquipmentSharedDA().Update(edit));
            // The share level written through EquipmentSharedDA shows up in the owner's list.
            Assert.Equal("3", Rows(Bl.GetMyEquipment(sub.userid), "SID", shared.SID).Single()["SHARE_LEVEL"].ToString());

            // Deleting the share leaves the equipment listed with an empty SHARED_SID.
            Assert.Equal(1, Bl.DeleteSharedEquipment((int)shared.SID));
            Assert.Equal(DBNull.Value, Rows(Bl.GetMyEquipment(sub.userid), "SID", shared.SID).Single()["SHARED_SID"]);
        }

        [Fact]
        public void PublicSharedListsAndTypes()
        {
            var unit = OrgWithUser(0);
            string type = Unique("T"), name = Unique("mill");
            // The DM_SBLX domain row makes the new type known, so GetEquTypes lists it with its
            // count.
            Db.ExecuteNonQuery("insert into T_SYS_DOMAIN (SID, TYPE_KEY, CODE, NAME) values (" + Next("SEQ_T_SYS_DOMAIN") + ", 'DM_SBLX', '" + type + "', '" + type + "')");
            Equipment a = NewEquipment(name + "a", unit.org, unit.userid), b = NewEquipment(name + "b", unit.org, unit.userid);
            a.EquType = b.EquType = type;
            Assert.Equal(1, Bl.Add(a));
            Assert.Equal(1, Bl.Add(b));
            foreach (DataRow r in Bl.GetMyEquipment(unit.userid).Tables[0].Rows)
                Assert.Equal(1, Bl.UpdateApproveFlag(Convert.ToDecimal(r["SID"]), "2"));
            Assert.True(Bl.ShareAllEqu() >= 2);

            Assert.Equal(2, Bl.GetEuipmentByType(type).Tables[0].Rows.Count);
            Assert.Equal(2, Bl.GetAllShareEuipment(unit.org).Tables[0].Rows.Count);
            Assert.Equal(2, Rows(Bl.GetAllShareEuipment(), "UNIT_BELONG_TO", unit.org).Length);
            // The argument is a condition fragment matched on the equipment row.
            Assert.Equal(2, Bl.SearchPublicSharedEquipment("a.equ_name like '" + name + "%'").Tables[0].Rows.Count);
            Assert.Equal(2, Rows(Bl.GetPublicSharedEquipment(), "UNIT_BELONG_TO", unit.org).Length);
            Assert.Equal("2", Rows(Bl.GetAllShareEuipmentOrg(), "UNIT_BELONG_TO", unit.org).Single()["CNT"].ToString());
            Assert.Equal("2", Rows(Bl.GetEquTypes(), "CODE", type).Single()["CNT"].ToString());
            Assert.Equal(2, new SearchFrom6DBBL().SearchEquipment(name.ToUpper()).Tables[0].Rows.Count);
            Assert.Single(Rows(new SearchFrom6DBBL().GetHasPictureEQU(), "EQU_NAME", name + "a"));
            // The int argument caps the row count; each call is asked for a count that the two new
            // items can fill.
            Assert.True(Bl.GetTopShareEuipment(1).Tables[0].Rows.Count == 1);
            Assert.True(Bl.GetNewShareEuipment(2).Tables[0].Rows.Count == 2);
            Assert.True(Bl.GetAllSharedCount(1).Tables[0].Rows.Count == 1);
        }

        [Fact]
        public void SubscriptionsAndRatings()
        {
            var unit = OrgWithUser(0);
            Equipment e = Register(Unique("oven"), unit.org, unit.userid);
            string who = Unique("w");
            foreach (string use in new[] { "test", "calibrate" })
                Assert.Equal(1, Bl.AddEquSubscribe(new EquSubscribe { EquSid = e.SID, StartDate = DateTime.Today, EndDate = DateTime.Today.AddDays(2), YUYUEREN = who, USE = use, REQUIRE = "none" }));
            // A 50-character ZIP makes the insert fail, and Add reports 0 instead of throwing.
            Assert.Equal(0, Bl.AddEquSubscribe(new EquSubscribe { EquSid = e.SID, YUYUEREN = who, ZIP = new string('9', 50) }));
            Assert.Equal(2, Rows(Bl.GetNewEquSubscribe(), "YUYUEREN", who).Length);
            DataSet mine = Bl.SearchSubscribe(" and b.yuyueren='" + who + "'");
            int sid = Convert.ToInt32(mine.Tables[0].Rows[0]["SID"]);
            EquSubscribe sub = Bl.GetSubscribe(sid);
            // A new subscription starts with this FLAG value until UpdateSubscribeFlag changes it.
            Assert.Equal("未处理", sub.FLAG);
            Assert.Equal(1, Bl.UpdateSubscribeFlag(sid, "已处理"));
            Assert.Equal("已处理", Bl.GetSubscribe(sid).FLAG);
            sub.USE = "changed";
            Assert.Equal(1, new EquSubscribeDA().Update(sub));
            Assert.Equal("changed", Bl.GetSubscribe(sid).USE);
            Assert.Equal(1, Bl.DelSubscribe(sid));
            Assert.Null(Bl.GetSubscribe(sid));

            foreach (string text in new[] { "good", "fine" })
                Assert.Equal(1, Bl.AddPingJia(new EquPingJia { EquSid = e.SID, CONTENT = text, PJR = who }));
            DataSet ratings = Bl.GetEQUPingJia(e.SID);
            Assert.Equal(2, ratings.Tables[0].Rows.Count);
            // LINE_NO numbers the ratings of one piece of equipment 1 and 2. They are sorted
            // before comparing, so row order does not matter.
            Assert.Equal(new[] { "1", "2" }, ratings.Tables[0].Rows.Cast<DataRow>().Select(r => r["LINE_NO"].ToString()).OrderBy(x => x));
        }

        [Fact]
        public void ExpertsApplyAndGetApproved()
        {
            var a = OrgWithUser(0);
            var b = OrgWithUser(0);
            // The expert SID is the user's sid.
            foreach (decimal user in new[] { a.user, b.user })
                Assert.Equal(1, Bl.AddExpert(new EquExpert { SID = user, CONGSHIZHUANYE = "optics", SHENQINGRIQI = DateTime.Today, PIZHUNRIQI = DateTime.Today, PIZHUNBIAOZHI = "未批准" }));
            // A second application for the same user is refused with -1.
            Assert.Equal(-1, Bl.AddExpert(new EquExpert { SID = a.user, SHENQINGRIQI = DateTime.Today, PIZHUNRIQI = DateTime.Today }));
            Assert.Equal(1, Bl.UpdateExpertFlag(b.user, "已批准"));
            Assert.Single(Rows(Bl.GetAllEquExpert(), "SID", a.user));
            Assert.Empty(Rows(Bl.GetAllEquExpertApproved(), "SID", a.user));
            // Only the approved expert is in the approved list, and it carries the username
            // OrgWithUser stored.
            Assert.Equal(b.userid, Rows(Bl.GetAllEquExpertApproved(), "SID", b.user).Single()["USERNAME"]);
            EquExpertDA da = new EquExpertDA();
            // Updating through EquExpertDA with the approved flag moves a into the approved list
            // with its new field.
            Assert.Equal(1, da.Update(new EquExpert { SID = a.user, CONGSHIZHUANYE = "lasers", SHENQINGRIQI = DateTime.Today, PIZHUNRIQI = DateTime.Today, PIZHUNBIAOZHI = "已批准" }));
            Assert.Equal("lasers", Rows(Bl.GetAllEquExpertApproved(), "SID", a.user).Single()["CONGSHIZHUANYE"]);
            Assert.Equal(1, da.Delete((int)a.user));
            Assert.Empty(Rows(Bl.GetAllEquExpert(), "SID", a.user));
        }
    }
}
