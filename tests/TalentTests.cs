/*
 * Integration tests for the talent records. They cover a person's basic information and its
 * temporary copy, login data, per-person detail tables (education, languages, patents, projects,
 * publications, social positions, training, work history, titles) and statistics over the basic
 * records. Each test creates people with T_RL_XXUSERINFO_BL.Add, which returns the new SID, and
 * the detail rows refer to that SID. Organisation trees and their users are inserted with raw SQL
 * through the shared DABase connection, taking keys from the database sequences. Random tags keep
 * names and group values unique, so counts and searches see only this run's rows.
 */
using System;
using System.Data;
using System.Linq;
using PELVETRO.BLL.PERSON;
using PELVETRO.DAL.PERSON;
using HFFramework.Data;
using PELVETRO.Model.PERSON;
using Xunit;

namespace PELVETRO.Tests
{
    public class TalentTests
    {
        /// <summary>
        /// Builds "t" plus twelve hex digits of a new GUID, used as a unique name, search key or
        /// group value.
        /// </summary>
        static string Tag() { return "t" + Guid.NewGuid().ToString("N").Substring(0, 12); }

        /// <summary>
        /// Returns a complete person with fixed values, so tests change only the fields they check.
        /// The title set here is the value PersonShowListAndOne expects back.
        /// </summary>
        static T_RL_XXUSERINFO Person(string name)
        {
            return new T_RL_XXUSERINFO { USERNAME = name, REALNAME = name, SEX = "男", BIRTHDAY = new DateTime(1975, 3, 8),
                ORIGIN = "江苏", NATION = "汉族", PoliticalStatus = "群众", QULIFICATION = "本科", WORKUNIT = "研究所", TechniqueHeadship = "工程师" };
        }

        /// <summary>A new person's SID, as the detail pages get it from the basic information.</summary>
        static int NewSid() { return new T_RL_XXUSERINFO_BL().Add(Person(Tag())); }

        /// <summary>
        /// Returns every row of the first table as an array for LINQ checks and Assert.Single.
        /// </summary>
        static DataRow[] Rows(DataSet ds) { return ds.Tables[0].Rows.Cast<DataRow>().ToArray(); }

        static int Sql(string sql, params object[] values)
        {
            QueryParameterCollection ps = new QueryParameterCollection();
            for (int i = 0; i < values.Length; i++)
                ps.Add("p" + i, values[i], DbType.Object);
            return Convert.ToInt32(new global::DAL.DABase().dal.ExecuteScalar(sql, ps));
        }

        /// <summary>An organisation under <paramref name="parent"/> (none: 0), with one user in it
        /// when <paramref name="withUser"/>; gives the organisation's SID and the user's.</summary>
        static int[] Org(int parent, bool withUser)
        {
            // The organisation key comes from the table's sequence, so it follows on from keys the
            // application draws.
            int org = Sql("select SEQ_T_SYS_ORG.nextval from dual");
            Sql("insert into T_SYS_ORG (ORG_SID, ORG_PSID, ORG_NAME) values (@p0, @p1, @p2)", org, parent, Tag());
            if (!withUser)
                return new[] { org, 0 };
            // The user key also comes from its sequence. The detail row is what places the user in
            // the organisation, and tree listings and recorder lookups go through it.
            int user = Sql("select SEQ_T_SYS_USERINFO.nextval from dual");
            // @p1 fills both USERID and USERNAME with the same tag.
            Sql("insert into T_SYS_USERINFO (SID, USERID, USERNAME) values (@p0, @p1, @p1)", user, Tag());
            Sql("insert into T_SYS_USERDETAIL (SID, USERNAME, ORG_SID) values (@p0, 'u', @p1)", user, org);
            return new[] { org, user };
        }

        /// <summary>
        /// Add returns a distinct SID per person. Update rewrites ordinary fields like the work
        /// unit. Once deleted, GETTRlXxuserinfo returns null and a second Delete returns 0.
        /// </summary>
        [Fact]
        public void BasicInfoAddGetUpdateDelete()
        {
            T_RL_XXUSERINFO_BL bl = new T_RL_XXUSERINFO_BL();
            string name = Tag();
            T_RL_XXUSERINFO p = Person(name);
            p.RECORD_ID = 77;
            int sid = bl.Add(p);
            int other = bl.Add(Person(Tag()));
            Assert.NotEqual(sid, other);
            DataRow row = bl.GETTRlXxuserinfo(sid);
            Assert.Equal(name, row["USERNAME"]);
            Assert.Equal(new DateTime(1975, 3, 8), row["BIRTHDAY"]);

            p.SID = sid;
            p.WORKUNIT = "新单位";
            p.RECORD_ID = 5;
            Assert.Equal(1, bl.Update(p));
            row = bl.GETTRlXxuserinfo(sid);
            Assert.Equal("新单位", row["WORKUNIT"]);
            Assert.Equal(77m, row["RECORD_ID"]);   // the recorder link stays as Add wrote it

            Assert.Equal(1, bl.Delete(sid));
            Assert.Null(bl.GETTRlXxuserinfo(sid));
            Assert.Equal(0, bl.Delete(sid));
            bl.Delete(other);
        }

        /// <summary>
        /// Root has no user; child and grandchild each have one; other is a separate top-level
        /// tree. From root the listing returns persons placed in child and grandchild but neither c
        /// (placed in root) nor d (in other). From grandchild it returns only b. GETALL adds a name
        /// filter within the tree: the full name finds only b, the shared tag finds a and b, and
        /// organisation -1 finds nothing.
        /// </summary>
        [Fact]
        public void BasicInfoListsByOrganisationTree()
        {
            int[] root = Org(0, false), child = Org(root[0], true), grandchild = Org(child[0], true), other = Org(0, true);
            T_RL_XXUSERINFO_BL bl = new T_RL_XXUSERINFO_BL();
            string name = Tag();
            // Every person's name starts with the same tag plus a suffix, so GETALL can narrow the
            // list to this test's rows.
            Func<int, string, int> add = (org, suffix) => { T_RL_XXUSERINFO p = Person(name + suffix); p.OrgId = org; return bl.Add(p); };
            int a = add(child[0], "a"), b = add(grandchild[0], "b"), c = add(root[0], "c"), d = add(other[0], "d");

            decimal[] all = Rows(bl.GETALLTRlXxuserinfo(root[0])).Select(r => (decimal)r["SID"]).ToArray();
            Assert.Contains(a, all);
            Assert.Contains(b, all);
            Assert.DoesNotContain(c, all);   // the root has no user of its own
            Assert.DoesNotContain(d, all);
            Assert.Equal(new decimal[] { b }, Rows(bl.GETALLTRlXxuserinfo(grandchild[0])).Select(r => (decimal)r["SID"]));

            Assert.Equal(new decimal[] { b }, Rows(bl.GETALL(root[0], name + "b")).Select(r => (decimal)r["SID"]));
            Assert.Equal(2, Rows(bl.GETALL(root[0], name)).Length);
            Assert.Empty(Rows(bl.GETALL(-1, name)));
        }

        /// <summary>
        /// Temporary copies are listed by the recorder, a user given in RECORD_ID. inChild is
        /// recorded by child's user and appears from root. byOutsider has recorder -1 and appears
        /// nowhere. recordedByOther concerns a person in child but is recorded by other's user, so
        /// it appears only under other, next to inOther.
        /// </summary>
        [Fact]
        public void TemporaryCopyListsByOrganisationTree()
        {
            int[] root = Org(0, true), child = Org(root[0], true), other = Org(0, true);
            T_RL_XXUSERINFO_LS_BL bl = new T_RL_XXUSERINFO_LS_BL();
            // Copy rows reuse the basic record's SID, so each one gets a real person first.
            int inChild = NewSid(), inOther = NewSid(), byOutsider = NewSid(), recordedByOther = NewSid();
            bl.Add(new T_RL_XXUSERINFO_LS { SID = inChild, OrgId = child[0], USERNAME = Tag(), RECORD_ID = child[1] });
            bl.Add(new T_RL_XXUSERINFO_LS { SID = inOther, OrgId = other[0], USERNAME = Tag(), RECORD_ID = other[1] });
            bl.Add(new T_RL_XXUSERINFO_LS { SID = byOutsider, OrgId = child[0], USERNAME = Tag(), RECORD_ID = -1 });
            // picked by the recorder's organisation, not by the organisation of the person it is about
            bl.Add(new T_RL_XXUSERINFO_LS { SID = recordedByOther, OrgId = child[0], USERNAME = Tag(), RECORD_ID = other[1] });

            decimal[] listed = Rows(bl.GETALLTRlXxuserinfo(root[0])).Select(r => (decimal)r["SID"]).ToArray();
            Assert.Contains(inChild, listed);
            Assert.DoesNotContain(inOther, listed);
            Assert.DoesNotContain(byOutsider, listed);
            Assert.DoesNotContain(recordedByOther, listed);
            Assert.Equal(new decimal[] { inOther, recordedByOther }, Rows(bl.GETALLTRlXxuserinfo(other[0])).Select(r => (decimal)r["SID"]).OrderBy(x => x));
        }

        /// <summary>
        /// GETTRlXxuserinfo(name, name) matches on user name or work unit: p by its name, and the
        /// second row by a work unit that contains the tag. GETsingle picks one copy by SID and
        /// record time and returns columns under display labels. A record time one day earlier
        /// finds nothing, and Update with SID -1 changes nothing.
        /// </summary>
        [Fact]
        public void TemporaryCopyAddFindSingleUpdate()
        {
            T_RL_XXUSERINFO_LS_BL bl = new T_RL_XXUSERINFO_LS_BL();
            string name = Tag();
            int sid = NewSid();
            T_RL_XXUSERINFO_LS p = new T_RL_XXUSERINFO_LS { SID = sid, USERNAME = name, WORKUNIT = "一所", BIRTHDAY = new DateTime(1980, 1, 2), RECORD_ID = 9 };
            Assert.Equal(1, bl.Add(p));
            Assert.Equal(1, bl.Add(new T_RL_XXUSERINFO_LS { SID = NewSid(), USERNAME = "x", WORKUNIT = name + "所" }));

            DataRow[] found = Rows(bl.GETTRlXxuserinfo(name, name));
            Assert.Equal(2, found.Length);
            DataRow mine = found.Single(r => (decimal)r["SID"] == sid);

            // RECORDTIME is read back from the found row because the test never supplies one; it
            // is the second half of the key GETsingle uses.
            DataTable single = bl.GETsingle(sid, (DateTime)mine["RECORDTIME"]);
            Assert.Equal(name, single.Rows[0]["用户姓名"]);
            Assert.Equal(0, bl.GETsingle(sid, ((DateTime)mine["RECORDTIME"]).AddDays(-1)).Rows.Count);

            p.WORKUNIT = "二所";
            Assert.Equal(1, bl.Update(p));
            Assert.Equal("二所", bl.GETsingle(sid, (DateTime)mine["RECORDTIME"]).Rows[0]["工作单位"]);
            Assert.Equal(0, bl.Update(new T_RL_XXUSERINFO_LS { SID = -1 }));
        }

        /// <summary>
        /// get_colname reads the column comments of the named table. Two of the display labels that
        /// GETsingle returns must be among them.
        /// </summary>
        [Fact]
        public void TemporaryCopyColumnNames()
        {
            DataSet ds = new T_RL_XXUSERINFO_LS_BL().get_colname("T_RL_XXUSERINFO_LS");
            string[] names = Rows(ds).Select(r => (string)r["COMMENTS"]).ToArray();
            Assert.Contains("用户姓名", names);
            Assert.Contains("登记时间", names);
        }

        /// <summary>
        /// Login rows reuse person SIDs. TELPHONE is a decimal holding an eleven-digit number and
        /// must read back exactly. Each Delete removes one row by SID.
        /// </summary>
        [Fact]
        public void UserInfoAddUpdateListDelete()
        {
            T_RL_USERINFO_BL bl = new T_RL_USERINFO_BL();
            int sid = NewSid(), sid2 = NewSid();
            T_RL_USERINFO u = new T_RL_USERINFO { SID = sid, OrgId = 1, USERNAME = Tag(), SEX = "女", TELPHONE = 13800000000m, EMAIL = "a@b.c" };
            Assert.Equal(1, bl.Add(u));
            Assert.Equal(1, bl.Add(new T_RL_USERINFO { SID = sid2, USERNAME = Tag() }));
            u.EMAIL = "new@b.c";
            Assert.Equal(1, bl.Update(u));   // an update of an existing login, not a second insert
            DataRow row = Rows(bl.GETALLTRlUserinfo()).Single(r => (decimal)r["SID"] == sid);
            Assert.Equal("new@b.c", row["EMAIL"]);
            Assert.Equal(13800000000m, row["TELPHONE"]);
            Assert.Equal(1, bl.Delete(sid));
            Assert.Equal(1, bl.Delete(sid2));
            Assert.DoesNotContain(Rows(bl.GETALLTRlUserinfo()), r => (decimal)r["SID"] == sid);
        }

        /// <summary>
        /// show_person lists every person with SID and USERNAME. get_person returns one person with
        /// display-labelled columns, including the title from Person, and no rows for an unknown
        /// SID.
        /// </summary>
        [Fact]
        public void PersonShowListAndOne()
        {
            string name = Tag();
            int sid = new T_RL_XXUSERINFO_BL().Add(Person(name));
            Person_ShowDA da = new Person_ShowDA();
            Assert.Contains(Rows(da.show_person()), r => (decimal)r["SID"] == sid && (string)r["USERNAME"] == name);
            DataTable one = da.get_person(sid);
            Assert.Equal(name, one.Rows[0]["姓名"]);
            Assert.Equal("工程师", one.Rows[0]["职称"]);
            Assert.Equal(0, da.get_person(-1).Rows.Count);
        }

        /// <summary>
        /// Award rows belong to a person by SID but are keyed by the ID that Add returns, so one
        /// person can hold several. Update and Delete go by that ID. HonorYear is stored as a full
        /// date and reads back unchanged.
        /// </summary>
        [Fact]
        public void AwardHonorRecords()
        {
            T_RL_AWARD_HONORBL bl = new T_RL_AWARD_HONORBL();
            int sid = NewSid();
            T_RL_AWARD_HONOR a = new T_RL_AWARD_HONOR { SID = sid, AwardDate = new DateTime(2010, 5, 1), AwardName = "科技进步奖", HonorYear = new DateTime(2011, 1, 1), HonorName = "劳模" };
            int id = bl.Add(a);
            int id2 = bl.Add(new T_RL_AWARD_HONOR { SID = sid, AwardName = "二等奖" });
            Assert.Equal(2, bl.GETALLTRlAwardHonor(sid).Tables[0].Rows.Count);
            a.ID = id;
            a.AwardName = "一等奖";
            Assert.Equal(1, bl.Update(a));
            DataRow row = bl.GETTRlAwardHonor(id).Tables[0].Rows[0];
            Assert.Equal("一等奖", row["AWARD_NAME"]);
            Assert.Equal(new DateTime(2011, 1, 1), row["HONOR_YEAR"]);
            Assert.Equal(1, bl.Delete(id));
            Assert.Equal(0, bl.GETTRlAwardHonor(id).Tables[0].Rows.Count);
            Assert.Equal(1, bl.Delete(id2));
        }

        /// <summary>
        /// Education Add returns a row count rather than a key, and Update and Delete work by
        /// person SID. Updating one record's fields therefore rewrites both of that person's rows,
        /// and Delete(sid) removes both at once.
        /// </summary>
        [Fact]
        public void EducationRecords()
        {
            T_RL_JY_BL bl = new T_RL_JY_BL();
            int sid = NewSid();
            T_RL_JY e = new T_RL_JY { SID = sid, AdmissionDate = new DateTime(1993, 9, 1), GraduationDate = new DateTime(1997, 7, 1), UNIVERSITY = "南京大学", DEGREE = "学士" };
            Assert.Equal(1, bl.Add(e));
            Assert.Equal(1, bl.Add(new T_RL_JY { SID = sid, UNIVERSITY = "东南大学" }));
            Assert.Equal(2, bl.GETALLTRlJy(sid).Tables[0].Rows.Count);
            e.PROFESSIONAL = "物理";
            Assert.Equal(2, bl.Update(e));   // keyed by the person: every row of that SID
            Assert.All(Rows(bl.GETALLTRlJy(sid)), r => Assert.Equal("物理", r["PROFESSIONAL"]));
            Assert.Equal(2, bl.Delete(sid));
            Assert.Equal(0, bl.GETALLTRlJy(sid).Tables[0].Rows.Count);
        }

        /// <summary>
        /// GETALLTRlJy takes the SIDs as one text argument the caller builds. Here the first SID is
        /// bare and the second is quoted, e.g. 12, '13', and that matches both rows. Null yields no
        /// rows. A row is fetched back by SID and RECORDTIME, as in the other temporary copies.
        /// </summary>
        [Fact]
        public void EducationTemporaryCopy()
        {
            T_RL_JY_LS_DA da = new T_RL_JY_LS_DA();
            int sid = NewSid(), sid2 = NewSid();
            T_RL_JY_LS e = new T_RL_JY_LS { SID = sid, UNIVERSITY = "南京大学", AdmissionDate = new DateTime(1993, 9, 1) };
            Assert.Equal(1, da.Add(e));
            Assert.Equal(1, da.Add(new T_RL_JY_LS { SID = sid2, UNIVERSITY = "东南大学" }));
            Assert.Equal(2, da.GETALLTRlJy(sid + ", '" + sid2 + "'").Tables[0].Rows.Count);
            Assert.Equal(0, da.GETALLTRlJy(null).Tables[0].Rows.Count);

            e.UNIVERSITY = "复旦大学";
            Assert.Equal(1, da.Update(e));
            DataRow row = da.GETALLTRlJy(sid.ToString()).Tables[0].Rows[0];
            DataTable single = da.GETsingle(sid, (DateTime)row["RECORDTIME"]);
            Assert.Equal("复旦大学", single.Rows[0]["学校名称"]);
            Assert.Equal(1, da.Delete(sid));
            Assert.Equal(1, da.Delete(sid2));
        }

        /// <summary>
        /// Language rows go by person SID: Update and Delete affect only that person and leave
        /// sid2's row in place.
        /// </summary>
        [Fact]
        public void LanguageRecords()
        {
            T_RL_LANGUAGE_BL bl = new T_RL_LANGUAGE_BL();
            int sid = NewSid(), sid2 = NewSid();
            T_RL_LANGUAGE l = new T_RL_LANGUAGE { SID = sid, LANGUAGE = "英语", PROFICIENCY = "熟练", ExamDate = new DateTime(2000, 6, 1) };
            Assert.Equal(1, bl.Add(l));
            Assert.Equal(1, bl.Add(new T_RL_LANGUAGE { SID = sid2, LANGUAGE = "日语" }));
            l.PROFICIENCY = "精通";
            Assert.Equal(1, bl.Update(l));
            DataRow[] rows = Rows(bl.GETALLTRlLanguage(sid));
            Assert.Equal("精通", Assert.Single(rows)["PROFICIENCY"]);
            Assert.Equal(1, bl.Delete(sid));
            Assert.Empty(Rows(bl.GETALLTRlLanguage(sid)));
            Assert.Single(Rows(bl.GETALLTRlLanguage(sid2)));
            bl.Delete(sid2);
        }

        /// <summary>
        /// Patent rows are keyed by the ID that Add returns. Once a patent is deleted, GETTRlPatent
        /// throws IndexOutOfRangeException instead of returning null.
        /// </summary>
        [Fact]
        public void PatentRecords()
        {
            T_RL_PATENT_BL bl = new T_RL_PATENT_BL();
            int sid = NewSid();
            T_RL_PATENT p = new T_RL_PATENT { SID = sid, PatentTitle = "一种装置", PatentType = "发明", PatentDate = new DateTime(2012, 3, 4), PatnetLegalStatus = "有效" };
            int id = bl.Add(p);
            int id2 = bl.Add(new T_RL_PATENT { SID = sid, PatentTitle = "另一种装置" });
            Assert.Equal(2, bl.GETALLTRlPatent(sid).Tables[0].Rows.Count);
            p.ID = id;
            p.PatnetLegalStatus = "失效";
            Assert.Equal(1, bl.Update(p));
            Assert.Equal("失效", bl.GETTRlPatent(id)["PATNET_LEGAL_STATUS"]);
            Assert.Equal(1, bl.Delete(id));
            Assert.Throws<IndexOutOfRangeException>(() => bl.GETTRlPatent(id));
            bl.Delete(id2);
        }

        /// <summary>
        /// Project rows are keyed by the ID that Add returns. Update on a deleted ID returns 0.
        /// </summary>
        [Fact]
        public void ProjectRecords()
        {
            T_RL_PROJECT_BL bl = new T_RL_PROJECT_BL();
            int sid = NewSid();
            T_RL_PROJECT p = new T_RL_PROJECT { SID = sid, ProjectName = "重点项目", ROLE = "负责人", StartTime = new DateTime(2015, 1, 1), EndTime = new DateTime(2017, 12, 31) };
            int id = bl.Add(p);
            int id2 = bl.Add(new T_RL_PROJECT { SID = sid, ProjectName = "一般项目" });
            Assert.Equal(2, bl.GETALLTRlProject(sid).Tables[0].Rows.Count);
            p.ID = id;
            p.ROLE = "参与";
            Assert.Equal(1, bl.Update(p));
            Assert.Equal("参与", bl.GETTRlProject(id).Tables[0].Rows[0]["ROLE"]);
            Assert.Equal(1, bl.Delete(id));
            Assert.Equal(0, bl.Update(p));
            bl.Delete(id2);
        }

        /// <summary>
        /// Publication rows are keyed by the ID that Add returns. ORDER is read back under the
        /// column ORDER1, and a missing ID gives null.
        /// </summary>
        [Fact]
        public void PublishedRecords()
        {
            T_RL_PUBLISHED_BL bl = new T_RL_PUBLISHED_BL();
            int sid = NewSid();
            T_RL_PUBLISHED p = new T_RL_PUBLISHED { SID = sid, TITLE = "论文一", PublishedJournal = "学报", PublishedDate = new DateTime(2009, 8, 1), ORDER = "1" };
            int id = bl.Add(p);
            int id2 = bl.Add(new T_RL_PUBLISHED { SID = sid, TITLE = "论文二" });
            Assert.Equal(2, bl.GETALLTRlPublished(sid).Tables[0].Rows.Count);
            p.ID = id;
            p.ORDER = "2";
            Assert.Equal(1, bl.Update(p));
            Assert.Equal("2", bl.GETTRlPublished(id)["ORDER1"]);
            Assert.Equal(1, bl.Delete(id));
            Assert.Null(bl.GETTRlPublished(id));
            bl.Delete(id2);
        }

        /// <summary>
        /// Social positions behave like patents: Add returns the ID, and a missing ID throws
        /// IndexOutOfRangeException on lookup.
        /// </summary>
        [Fact]
        public void SocialPositionRecords()
        {
            T_RL_SHZW_BL bl = new T_RL_SHZW_BL();
            int sid = NewSid();
            T_RL_SHZW s = new T_RL_SHZW { SID = sid, ServiceUnitName = "学会", DUTY = "理事", ServiceDate = new DateTime(2014, 4, 1) };
            int id = bl.Add(s);
            int id2 = bl.Add(new T_RL_SHZW { SID = sid, ServiceUnitName = "协会" });
            Assert.Equal(2, bl.GETALLTRlShzw(sid).Tables[0].Rows.Count);
            s.ID = id;
            s.DUTY = "副理事长";
            Assert.Equal(1, bl.Update(s));
            Assert.Equal("副理事长", bl.GETTRlShzw(id)["DUTY"]);
            Assert.Equal(1, bl.Delete(id));
            Assert.Throws<IndexOutOfRangeException>(() => bl.GETTRlShzw(id));
            bl.Delete(id2);
        }

        /// <summary>
        /// Training Add returns a count, not an ID, so the ID is taken from the listing by item
        /// name. Update gets the full record, including the date, which must read back unchanged.
        /// The closing loop removes whatever rows are left.
        /// </summary>
        [Fact]
        public void TrainingRecords()
        {
            T_RL_TRAIN_BL bl = new T_RL_TRAIN_BL();
            int sid = NewSid();
            Assert.Equal(1, bl.Add(new T_RL_TRAIN { SID = sid, TIME = new DateTime(2016, 7, 1), TrainingItem = "安全培训" }));
            Assert.Equal(1, bl.Add(new T_RL_TRAIN { SID = sid, TrainingItem = "管理培训" }));
            DataRow[] rows = Rows(bl.GETALLTRlTrain(sid));
            Assert.Equal(2, rows.Length);
            int id = Convert.ToInt32(rows.Single(r => (string)r["TRAINING_ITEM"] == "安全培训")["ID"]);
            Assert.Equal(1, bl.Update(new T_RL_TRAIN { ID = id, SID = sid, TIME = new DateTime(2016, 7, 1), TrainingItem = "安全培训", CompleteCondition = "合格" }));
            Assert.Equal("合格", bl.GETTRlTrain(id)["COMPLETE_CONDITION"]);
            Assert.Equal(new DateTime(2016, 7, 1), bl.GETTRlTrain(id)["TIME"]);
            Assert.Equal(1, bl.Delete(id));
            Assert.Null(bl.GETTRlTrain(id));
            foreach (DataRow r in Rows(bl.GETALLTRlTrain(sid)))
                bl.Delete(Convert.ToInt32(r["ID"]));
        }

        /// <summary>
        /// Work rows are keyed by the ID that Add returns. After deletion, GETTRlWorks gives an
        /// empty table rather than null.
        /// </summary>
        [Fact]
        public void WorkRecords()
        {
            T_RL_WORKS_BL bl = new T_RL_WORKS_BL();
            int sid = NewSid();
            T_RL_WORKS w = new T_RL_WORKS { SID = sid, StartingDate = new DateTime(1997, 8, 1), EndingDate = new DateTime(2005, 1, 1), WorkUnitDepartment = "一室" };
            int id = bl.Add(w);
            int id2 = bl.Add(new T_RL_WORKS { SID = sid, WorkUnitDepartment = "二室" });
            Assert.Equal(2, bl.GETALLTRlWorks(sid).Tables[0].Rows.Count);
            w.ID = id;
            w.TechniqueHeadship = "高工";
            Assert.Equal(1, bl.Update(w));
            Assert.Equal("高工", bl.GETTRlWorks(id).Tables[0].Rows[0]["TECHNIQUE_HEADSHIP"]);
            Assert.Equal(1, bl.Delete(id));
            Assert.Equal(0, bl.GETTRlWorks(id).Tables[0].Rows.Count);
            bl.Delete(id2);
        }

        /// <summary>
        /// Title rows go by person SID. Update changes the title and keeps the certificate number,
        /// and Delete leaves sid2's row for the later cleanup.
        /// </summary>
        [Fact]
        public void TitleRecords()
        {
            T_RL_ZYJSZW_BL bl = new T_RL_ZYJSZW_BL();
            int sid = NewSid(), sid2 = NewSid();
            T_RL_ZYJSZW z = new T_RL_ZYJSZW { SID = sid, TechniqueHeadship = "工程师", TechniqueHeadshipDate = new DateTime(2003, 12, 1), CertificateNum = "007" };
            Assert.Equal(1, bl.Add(z));
            Assert.Equal(1, bl.Add(new T_RL_ZYJSZW { SID = sid2, TechniqueHeadship = "助工" }));
            z.TechniqueHeadship = "高级工程师";
            Assert.Equal(1, bl.Update(z));
            DataRow row = Assert.Single(Rows(bl.GETALLTRlZyjszw(sid)));
            Assert.Equal("高级工程师", row["TECHNIQUE_HEADSHIP"]);
            Assert.Equal("007", row["CERTIFICATE_NUM"]);
            Assert.Equal(1, bl.Delete(sid));
            Assert.Empty(Rows(bl.GETALLTRlZyjszw(sid)));
            bl.Delete(sid2);
        }

        /// <summary>
        /// Same SID-list text as EducationTemporaryCopy, here written with a space before the
        /// comma. Null gives no rows, and the updated title is read back through GETsingle by SID
        /// and record time.
        /// </summary>
        [Fact]
        public void TitleTemporaryCopy()
        {
            T_RL_ZYJSZW_LS_BL bl = new T_RL_ZYJSZW_LS_BL();
            int sid = NewSid(), sid2 = NewSid();
            T_RL_ZYJSZW_LS z = new T_RL_ZYJSZW_LS { SID = sid, TechniqueHeadship = "工程师", ApprovalAgency = "评委会" };
            Assert.Equal(1, bl.Add(z));
            Assert.Equal(1, bl.Add(new T_RL_ZYJSZW_LS { SID = sid2, TechniqueHeadship = "助工" }));
            Assert.Equal(2, bl.GETALLTRlZyjszw(sid + " ," + sid2).Tables[0].Rows.Count);
            Assert.Equal(0, bl.GETALLTRlZyjszw(null).Tables[0].Rows.Count);
            z.TechniqueHeadship = "高级工程师";
            Assert.Equal(1, bl.Update(z));
            DateTime at = (DateTime)bl.GETALLTRlZyjszw(sid.ToString()).Tables[0].Rows[0]["RECORDTIME"];
            Assert.Equal("高级工程师", bl.GETsingle(sid, at).Rows[0]["专业技术职务"]);
            Assert.Equal(1, bl.Delete(sid));
            Assert.Equal(1, bl.Delete(sid2));
        }

        /// <summary>
        /// Each statistic groups basic records by one field. The tag makes a new group value, so it
        /// holds exactly the two persons added here. age_tj returns one row with bracket labels and
        /// counts. Both new persons were born sixty calendar years back: the count at index 7 rises
        /// by 2 and the one at index 1 stays the same.
        /// </summary>
        [Fact]
        public void Statistics()
        {
            Person_tjBL bl = new Person_tjBL();
            string tag = Tag();
            T_RL_XXUSERINFO_BL people = new T_RL_XXUSERINFO_BL();
            DataRow before = bl.age_tj();
            for (int i = 0; i < 2; i++)
            {
                T_RL_XXUSERINFO p = Person(Tag());
                p.PoliticalStatus = tag + "z";
                p.TechniqueHeadship = tag + "c";
                p.NATION = tag + "m";
                p.QULIFICATION = tag + "x";
                p.BIRTHDAY = new DateTime(DateTime.Now.Year - 60, 6, 1);
                people.Add(p);
            }
            // Finds the single row whose first cell equals the key and converts its second cell,
            // the count. Single fails if the group is missing or repeated.
            Func<DataSet, string, long> count = (ds, key) => Convert.ToInt64(Rows(ds).Single(r => r[0] as string == key)[1]);
            Assert.Equal(2, count(bl.zz_tj(), tag + "z"));
            Assert.Equal(2, count(bl.zc_tj(), tag + "c"));
            Assert.Equal(2, count(bl.mc_tj(), tag + "m"));
            Assert.Equal(2, count(bl.xl_tj(), tag + "x"));

            DataRow after = bl.age_tj();
            Assert.Equal("三十岁以下", after[0]);
            Assert.Equal("五十岁以上", after[6]);
            Assert.Equal(Convert.ToInt64(before[7]) + 2, Convert.ToInt64(after[7]));
            Assert.Equal(Convert.ToInt64(before[1]), Convert.ToInt64(after[1]));
        }
    }
}
