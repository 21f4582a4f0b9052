/*
 * Exercises the OTHER module's data classes (laboratories, systems, facilities, organisations,
 * fruits, standards, criteria, research plans and papers) against the shared database. Most tests
 * pass a class's add, update, delete and list methods to Owned as delegates. Owned runs one fixed
 * sequence under a random owner id, and an extra delegate adds checks for columns specific to each
 * type. Title searches containing statement words must return null. Papers follow their own
 * sequence and include a long content text.
 */
using System;
using System.Data;
using System.Linq;
using PELVETRO.BLL.OTHER;
using PELVETRO.DAL.OTHER;
using PELVETRO.Model.OTHER;
using Xunit;

namespace PELVETRO.Tests
{
    public class OtherTests
    {
        /// <summary>
        /// Random is not thread-safe, so each draw takes its lock.
        /// </summary>
        private static readonly Random random = new Random();
        /// <summary>
        /// Written to the date columns in Laboratories and compared on read-back.
        /// </summary>
        private static readonly DateTime built = new DateTime(2019, 6, 30);

        /// <summary>An owner (record id) no other test uses, so the by-owner lists hold only this test's rows.</summary>
        private static int Record()
        {
            // The range runs from 100000000 to 1999999999, so a draw is unlikely to repeat an
            // earlier owner.
            lock (random) return random.Next(100000000, 2000000000);
        }

        private static int[] Ids(DataSet ds, string column)
        {
            // The ids come back in ascending order, so ids[0] is the first row added as long as
            // ids grow with each insert. The name check at the start of Owned relies on this.
            return ds.Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[column])).OrderBy(i => i).ToArray();
        }

        /// <summary>
        /// The run every owned record takes: two adds under one owner, the owner's list, an update
        /// read back by id, the name search (trimmed, exact and partial), the full list, the deletes.
        /// byId may return more rows than the one asked for; extra gets the owner and the two ids
        /// before they are deleted.
        /// </summary>
        private static void Owned(string idColumn, string nameColumn, Func<string, int, int> add, Func<int, string, int, int> update,
            Func<int, int> delete, Func<int, DataSet> byOwner, Func<int, DataSet> byId, Func<string, DataSet> search, Func<DataSet> all,
            Action<int, int[]> extra)
        {
            int rec = Record();
            // The token is "o" followed by 12 hex digits, and it marks both names.
            string t = "o" + Guid.NewGuid().ToString("N").Substring(0, 12);
            // Each add reports one affected row.
            Assert.Equal(1, add(t + " A 甲", rec));
            Assert.Equal(1, add(t + " B", rec));
            int[] ids = Ids(byOwner(rec), idColumn);
            Assert.Equal(2, ids.Length);
            // Single() fails if byId holds none, or more than one, row with that id.
            Func<int, object> name = id => byId(id).Tables[0].Select(idColumn + " = " + id).Single()[nameColumn];
            Assert.Equal(t + " A 甲", name(ids[0]));
            Assert.Equal(1, update(ids[0], t + " C 丙", rec));
            Assert.Equal(t + " C 丙", name(ids[0]));
            // The token alone matches both rows, even with spaces around it.
            Assert.Equal(ids, Ids(search(" " + t + " "), idColumn));
            // The updated full name matches only the first row.
            Assert.Equal(new[] { ids[0] }, Ids(search(t + " C 丙"), idColumn));
            // Intersect keeps the sorted order of the full list, so this equals ids only if both
            // rows are in it.
            Assert.Equal(ids, Ids(all(), idColumn).Intersect(ids));
            extra(rec, ids);
            foreach (int id in ids)
                Assert.Equal(1, delete(id));
            // Deleting an id a second time affects no row.
            Assert.Equal(0, delete(ids[0]));
            Assert.Empty(byOwner(rec).Tables[0].Rows);
        }

        [Fact]
        public void Laboratories()
        {
            Laboratory_BL bl = new Laboratory_BL();
            // The update leaves TotalPersonNumber and ApprovalDate unset, so the extra step checks
            // only the columns that were written.
            Owned("LABORATORYID", "LABORATORYNAME",
                (name, rec) => bl.Add(new Laboratory { LABORATORYNAME = name, AREA = 120.5m, TotalPersonNumber = 12, BuildOverDate = built, ApprovalDate = built, PostCode = "100081", RecordId = rec }),
                (id, name, rec) => bl.Update(new Laboratory { LABORATORYID = id, LABORATORYNAME = name, AREA = 80m, BuildOverDate = built, PostCode = "200000", RecordId = rec }),
                bl.Delete, bl.get_all, bl.GETALL, bl.GETALL_unit, bl.get_all_manager,
                (rec, ids) =>
                {
                    DataRow a = bl.GETALL(ids[0]).Tables[0].Rows[0], b = bl.GETALL(ids[1]).Tables[0].Rows[0];
                    // Row a is the updated one and shows the new area and post code.
                    Assert.Equal(new object[] { 80m, "200000", built }, new[] { a["AREA"], a["POST_CODE"], a["BUILD_OVER_DATE"] });
                    // Row b was never updated and keeps every value it was added with.
                    Assert.Equal(new object[] { 120.5m, 12m, "100081", built }, new[] { b["AREA"], b["TOTAL_PERSON_NUMBER"], b["POST_CODE"], b["APPROVAL_DATE"] });
                });
        }

        [Fact]
        public void LaboratorySystems()
        {
            LABORATORY_SYSTEM_BL bl = new LABORATORY_SYSTEM_BL();
            // After the update, only ids[0] holds the new MAIN_COMPONENTS value.
            Owned("LABORATORY_SYSTEM_ID", "LABORATORY_SYSTEM_NAME",
                (name, rec) => bl.Add(new LABORATORY_SYSTEM { LaboratorySystemName = name, MainComponents = "主机", CONTACT = "王", RecordId = rec }),
                (id, name, rec) => bl.Update(new LABORATORY_SYSTEM { LaboratorySystemId = id, LaboratorySystemName = name, MainComponents = "探头", RecordId = rec }),
                bl.Delete, bl.get_all, bl.GETALL, bl.GETALL_unit, bl.get_all_manager,
                (rec, ids) => Assert.Equal(new[] { "探头", "主机" }, ids.Select(i => bl.GETALL(i).Tables[0].Rows[0]["MAIN_COMPONENTS"])));
        }

        [Fact]
        public void LaboratoryFacilities()
        {
            LABORATORY_FACILITIES_DA da = new LABORATORY_FACILITIES_DA();
            // Facilities are driven through the DA class directly.
            Owned("LABORATORY_FACILITIES_ID", "LABORATORY_FACILITIES_NAME",
                (name, rec) => da.Add(new LABORATORY_FACILITIES { LaboratoryFacilitiesName = name, MainComponents = "主机", RecordId = rec }),
                (id, name, rec) => da.Update(new LABORATORY_FACILITIES { LaboratoryFacilitiesId = id, LaboratoryFacilitiesName = name, MainComponents = "探头", RecordId = rec }),
                da.Delete, da.get_all, da.GETALL, da.GETALL_unit, da.get_all_manager,
                (rec, ids) => Assert.Equal(new[] { "探头", "主机" }, ids.Select(i => da.GETALL(i).Tables[0].Rows[0]["MAIN_COMPONENTS"])));
        }

        [Fact]
        public void ScienceOrganisations()
        {
            Science_ORG_DA da = new Science_ORG_DA();
            // The same GETALL overload is passed for both the by-id lookup and the name search.
            Owned("ORG_ID", "ORG_NAME",
                (name, rec) => da.Add(new Science_ORG { ORG_NAME = name, ORG_CONTENT = "简介", ORG_TELE = "010-1", record_id = rec }),
                (id, name, rec) => da.Update(new Science_ORG { ORG_ID = id, ORG_NAME = name, ORG_TELE = "010-2", record_id = rec }),
                da.Delete, da.get_all, da.GETALL, da.GETALL, da.get_all_manager,
                (rec, ids) => Assert.Equal(new[] { "010-2", "010-1" }, ids.Select(i => da.GETALL(i).Tables[0].Rows[0]["ORG_TELE"])));
        }

        [Fact]
        public void Fruits()
        {
            T_FRUIT_BL bl = new T_FRUIT_BL();
            // The full list step uses GETALL_unit(1), which must still contain both new rows
            // although their owner is rec. The update does not set record_id.
            Owned("ID", "FRUIT_TITLE",
                (name, rec) => bl.Add(new T_FRUIT { FRUIT_TITLE = name, FRUIT_NO = "007", FRUIT_PERSON = "李", record_id = rec }),
                (id, name, rec) => bl.Update(new T_FRUIT { ID = id, FRUIT_TITLE = name, FRUIT_NO = "008", FRUIT_PERSON = "赵" }),
                bl.Delete, bl.get_all, bl.GETALL, bl.GETALL, () => bl.GETALL_unit(1),
                (rec, ids) =>
                {
                    // GETALL_unit(rec) returns the owner's rows with the highest id first.
                    Assert.Equal(Enumerable.Reverse(ids), bl.GETALL_unit(rec).Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["ID"])));
                    Assert.Equal(new[] { "008", "007" }, ids.Select(i => bl.GETALL(i).Tables[0].Rows[0]["FRUIT_NO"]));
                });
        }

        [Fact]
        public void Standards()
        {
            T_STANDARD_BL bl = new T_STANDARD_BL();
            // Every by-id lookup reads GETALL(1) and finds its row by the ID filter in Owned. The
            // name search binds to the string overload of GETALL.
            Owned("ID", "TITLE",
                (name, rec) => bl.Add(new t_standard { TITLE = name, STANDARD_NO = "GB 1-2019", record_id = rec }),
                (id, name, rec) => bl.Update(new t_standard { ID = id, TITLE = name, STANDARD_NO = "GB 1-2020" }),
                bl.Delete, bl.get_all, id => bl.GETALL(1), bl.GETALL, () => bl.GETALL(1),
                (rec, ids) =>
                {
                    // GETALL(rec) returns exactly the owner's two ids.
                    Assert.Equal(ids, Ids(bl.GETALL(rec), "ID"));
                    // get_all(rec) is filtered here by ID to read each STANDARD_NO.
                    Assert.Equal(new[] { "GB 1-2020", "GB 1-2019" }, ids.Select(i => bl.get_all(rec).Tables[0].Select("ID = " + i)[0]["STANDARD_NO"]));
                });
        }

        [Fact]
        public void Criteria()
        {
            T_criterion_BL bl = new T_criterion_BL();
            Owned("ID", "CRITERION_TITLE",
                (name, rec) => bl.Add(new T_criterion { CRITERION_TITLE = name, SCRITERION_TEL = "010-1", record_id = rec }),
                (id, name, rec) => bl.Update(new T_criterion { ID = id, CRITERION_TITLE = name, SCRITERION_TEL = "010-2" }),
                bl.Delete, bl.get_all, bl.GETALL, bl.GETALL, () => bl.GETALL_unit(1),
                (rec, ids) =>
                {
                    Assert.Equal(ids, Ids(bl.GETALL_unit(rec), "ID"));
                    // The telephone is read back from the CRITERION_TEL column.
                    Assert.Equal(new[] { "010-2", "010-1" }, ids.Select(i => bl.GETALL(i).Tables[0].Rows[0]["CRITERION_TEL"]));
                });
        }

        [Fact]
        public void ResearchPlans()
        {
            T_pl_research_BL bl = new T_pl_research_BL();
            Owned("ID", "RESEARCH_TITLE",
                (name, rec) => bl.Add(new T_pl_research { RESEARCH_TITLE = name, RESEARCH_UNIT = "所", record_id = rec }),
                (id, name, rec) => bl.Update(new T_pl_research { ID = id, RESEARCH_TITLE = name, RESEARCH_UNIT = "院" }),
                bl.Delete, bl.get_all, bl.GETALL, bl.GETALL, () => bl.GETALL_unit(1),
                (rec, ids) =>
                {
                    Assert.Equal(ids, Ids(bl.GETALL_unit(rec), "ID"));
                    Assert.Equal(new[] { "院", "所" }, ids.Select(i => bl.GETALL(i).Tables[0].Rows[0]["RESEARCH_UNIT"]));
                });
        }

        /// <summary>A title search holding a statement word after its start is refused with null.</summary>
        [Fact]
        public void TitleSearchesRefuseStatementWords()
        {
            // The first input also carries a quote and a semicolon, and each input puts its
            // statement words after a leading word.
            Assert.Null(new T_FRUIT_BL().GETALL("x'; drop table T_FRUIT"));
            Assert.Null(new T_STANDARD_BL().GETALL("x delete from"));
            Assert.Null(new T_criterion_BL().GETALL("x create table"));
            Assert.Null(new T_pl_research_BL().GETALL("x add column"));
        }

        [Fact]
        public void Papers()
        {
            T_Paper_BL bl = new T_Paper_BL();
            string t = "p" + Guid.NewGuid().ToString("N");
            // Five thousand characters check that a long content value is stored and read back
            // whole.
            Assert.Equal(1, bl.Add(new T_Paper { title = t + " A", author = "张三", content = new string('文', 5000), type = "期刊" }));
            Assert.Equal(1, bl.Add(new T_Paper { title = t + " B", author = "李四" }));
            // The rows are filtered by the token and sorted by title, so rows[0] is the "A" paper.
            DataRow[] rows = bl.select_all().Tables[0].Select("title like '" + t + "%'", "title");
            Assert.Equal(2, rows.Length);
            int id = Convert.ToInt32(rows[0]["p_id"]);
            Assert.Equal(new string('文', 5000), bl.select_sigle(id)["content"]);
            // The update also sets Accessories, which the add never set.
            Assert.Equal(1, bl.Update(new T_Paper { p_id = id, title = t + " C", author = "王五", Accessories = "a.pdf" }));
            DataRow back = bl.select_sigle(id);
            Assert.Equal(new object[] { t + " C", "王五", "a.pdf" }, new[] { back["title"], back["author"], back["Accessories"] });
            foreach (DataRow r in rows)
                Assert.Equal(1, bl.delete(Convert.ToInt32(r["p_id"])));
            // Once the row is gone, select_sigle returns null rather than an empty row.
            Assert.Null(bl.select_sigle(id));
            Assert.Equal(0, bl.delete(id));
        }
    }
}
