/*
 * Checks the full-text index builder and the keyword searches against the database. Rows are
 * inserted with parameterized SQL, and each row's text carries a random tag so queries match only
 * this test's rows. One test builds a Lucene index in a temporary folder and reads it back with
 * term queries on fields nr and bh; the other calls the keyword searches and compares the returned
 * ids.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using HFFramework.Data;
using Lucene.Net.Index;
using Lucene.Net.Search;
using PELVETRO.BLL.web.Search;
using Xunit;

namespace PELVETRO.Tests
{
    public class SearchTests
    {
        /// <summary>
        /// One shared DataAccess instance from TestDb serves every insert.
        /// </summary>
        private static readonly DataAccess Db = TestDb.Db;

        private static decimal Insert(string sql, string sequence, string text)
        {
            decimal id = TestDb.Next(sequence);
            QueryParameterCollection p = new QueryParameterCollection();
            p.Add("id", id, DbType.Decimal);
            p.Add("text", text, DbType.AnsiString);
            Db.ExecuteNonQuery(sql, p);
            return id;
        }

        private static decimal Equipment(string text)
        {
            return Insert("insert into T_JC_EQUIPMENT (SID, EQU_NO, EQU_NAME, MANUFACTURER, PUBLISH_DATE) values (@id, 'E1', @text, '仪器厂', sysdate)", "SEQ_T_JC_EQUIPMENT", text);
        }

        private static decimal Project(string text)
        {
            return Insert("insert into T_XM_PROJECT (PROJECT_ID, PROJECT_CODE, PROJECT_NAME, MAIN_CONTENT) values (@id, 'P1', @text, '检测方法研究')", "SEQ_T_XM_PROJECT_ID", text);
        }

        private static string Tag()
        {
            // Letters only, so that the analyzer keeps it as one word, and ending in x, which its
            // English stemmer never cuts (a tag ending in "e" or "ed" was indexed without it).
            return new string(Guid.NewGuid().ToString("N").Select(c => char.IsDigit(c) ? (char)('g' + c - '0') : c).ToArray()) + "x";
        }

        private static string[] Ids(DataSet ds, string column)
        {
            // Values are returned as strings because callers compare them with decimal ids turned
            // into strings.
            return ds.Tables[0].Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();
        }

        [Fact]
        public void FullTextIndexFindsChineseWordAndRebuildsOnSecondRun()
        {
            string tag = Tag();
            // Only the first equipment row and the first project row hold 液相色谱仪, and only the
            // first project holds 应用.
            string[] ids = { Equipment(tag + " 高效液相色谱仪").ToString(), Equipment(tag + " 气相色谱仪").ToString(), Project(tag + " 液相色谱仪应用").ToString(), Project(tag + " 土壤改良").ToString() };
            string path = Path.Combine(Path.GetTempPath(), "pelvetro-index-" + tag);
            try
            {
                FullTextSearchBL bl = new FullTextSearchBL();
                bl.CreateIndex(path);
                Assert.Equal(new[] { ids[0], ids[2] }, Found(path, "液相色谱仪", tag));
                Assert.Equal(new[] { ids[2] }, Found(path, "应用", tag));
                bl.CreateIndex(path);
                // The second run rebuilds the index, so each row stands in it once.
                Assert.Equal(new[] { ids[0], ids[2] }, Found(path, "液相色谱仪", tag));
            }
            finally
            {
                // The temporary index folder is removed even when an assertion fails.
                Directory.Delete(path, true);
            }
        }

        /// <summary>Ids (bh) of the documents whose text holds both the word and the tag.</summary>
        private static string[] Found(string path, string word, string tag)
        {
            using (DirectoryReader reader = DirectoryReader.Open(Lucene.Net.Store.FSDirectory.Open(new DirectoryInfo(path))))
            {
                BooleanQuery query = new BooleanQuery();
                // Both terms are required, so a hit must hold the word and this test's tag.
                query.Add(new TermQuery(new Term("nr", word)), Occur.MUST);
                query.Add(new TermQuery(new Term("nr", tag)), Occur.MUST);
                IndexSearcher searcher = new IndexSearcher(reader);
                // At most 100 hits; the bh ids are sorted numerically so the comparison does not
                // depend on score order.
                return searcher.Search(query, 100).ScoreDocs.Select(d => searcher.Doc(d.Doc).Get("bh")).OrderBy(decimal.Parse).ToArray();
            }
        }

        [Fact]
        public void KeywordSearchesMergeEachKeywordsRows()
        {
            string a = Tag(), b = Tag();
            decimal p1 = Project(a + "项目"), p2 = Project(b + "项目");
            // The keywords are split on spaces and '+', and the rows found for each are merged;
            // the ids are sorted because the merge order is not asserted.
            Assert.Equal(new[] { p1.ToString(), p2.ToString() }, Ids(new SearchFrom6DBBL().SearchProject(a + " " + b + "+"), "PROJECT_ID").OrderBy(decimal.Parse));
            // Input made only of separators leaves no keyword, and the search returns null.
            Assert.Null(new SearchFrom6DBBL().SearchProject(" + "));

            decimal result = Insert("insert into T_CG_APPLY (SID, NAME) values (@id, @text)", "SEQ_T_CG_APPLY", a + "成果");
            Assert.Equal(new[] { result.ToString() }, Ids(new SearchFrom6DBBL().SearchResult(a), "SID"));

            // The stored name is "张" plus the tag, and searching by the tag alone finds it.
            decimal person = Insert("insert into T_RL_XXUSERINFO (SID, USERNAME) values (@id, @text)", "T_RL_XXUSERINFO_ID", "张" + b);
            Assert.Equal(new[] { person.ToString() }, Ids(new SearchFrom6DBBL().SearchHuman(b), "SID"));
        }
    }
}
