/*
 * Rebuilds a Lucene.Net full-text index in the given folder from equipment and project rows read
 * through FullTextSearchDA. It opens an IndexWriter with the PanGu analyzer, clears every existing
 * document, then adds one Document per row. Every Document gets the same six fields (bh, lx, nr,
 * bt, rq, dz), so results of both kinds can be shown alike. The searchable row text is joined into
 * the analyzed nr field. The run ends by merging the index into one segment, committing and
 * disposing the writer.
 */
using System;
using Lucene.Net.Analysis.PanGu;
using Lucene.Net.Documents;
using System.IO;
using Lucene.Net.Index;
using System.Data;


namespace PELVETRO.BLL.web.Search
{
    /// <summary>
    /// 提供本体全文搜索相关操作方法
    /// </summary>
    public class FullTextSearchBL
    {
        #region 建立索引
        /// <summary>
        /// 为本项目中所有的内容建立索引
        /// </summary>
        public void CreateIndex(string IndexFilePath)
        {
            // The index is read from and written to this folder.
            Lucene.Net.Store.Directory direc = Lucene.Net.Store.FSDirectory.Open(new DirectoryInfo(IndexFilePath));
            IndexWriter iw = null;
            try
            {
                // APPEND opens an existing index; if none can be opened, this constructor throws
                // and the catch builds a writer in CREATE mode instead.
                iw = new IndexWriter(direc, new IndexWriterConfig(Lucene.Net.Util.LuceneVersion.LUCENE_48, new Lucene.Net.Analysis.PanGu.PanGuAnalyzer()) { OpenMode = OpenMode.APPEND });
            }
            catch (Exception)
            {
                iw = new IndexWriter(direc, new IndexWriterConfig(Lucene.Net.Util.LuceneVersion.LUCENE_48, new Lucene.Net.Analysis.PanGu.PanGuAnalyzer()) { OpenMode = OpenMode.CREATE });
            }           

            // This empties the index whichever mode opened it; like the additions below, the
            // deletion only becomes visible to readers at Commit.
            iw.DeleteAll();

            DAL.web.Search.FullTextSearchDA searchDA = new DAL.web.Search.FullTextSearchDA();

            #region 为所有设备建立 索引

            // Old documents are removed above, so each run rebuilds the index from these rows
            // without duplicates.
            DataSet ds = searchDA.GetAllEquipment();
            // A null DataSet or an empty first table skips this block, and only Tables[0] is read.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    Document document = new Document();
                    // For equipment, bh is stored but not indexed, so a search cannot match on
                    // SID; the project block indexes its key.
                    document.Add(new Field("bh", dr["SID"].ToString(), Field.Store.YES, Field.Index.NO));
                    document.Add(new Field("lx", "设备", Field.Store.YES, Field.Index.NO));
                    // nr joins seven columns, each followed by one space; for example, an EQU_NO
                    // of E1 and an EQU_NAME of Pump start it as "E1 Pump ". This text is what
                    // PanGu splits into search terms.
                    document.Add(new Field("nr", dr["EQU_NO"].ToString() + " " + dr["EQU_NAME"].ToString() + " " + dr["SPECIFICATION_MODEL"].ToString() + " " + dr["EQU_TYPE"].ToString() + " " + dr["OWNER_OF_LAB"].ToString() + " " + dr["FUNCTION_KEY_FEATURE"].ToString() + " " + dr["MANUFACTURER"].ToString() + " ", Field.Store.YES, Field.Index.ANALYZED));
                    document.Add(new Field("bt", dr["EQU_NAME"].ToString(), Field.Store.YES, Field.Index.NO));
                    // rq is indexed as one unsplit term, in whatever text the column's ToString
                    // gives.
                    document.Add(new Field("rq", dr["PUBLISH_DATE"].ToString(), Field.Store.YES, Field.Index.NOT_ANALYZED));
                    // dz holds the detail page link built from SID, for use in search results.
                    document.Add(new Field("dz", "openequ.aspx?id=" + dr["SID"].ToString(), Field.Store.YES, Field.Index.ANALYZED_NO_NORMS));

                    iw.AddDocument(document);
                }
            }
            #endregion

            #region 为所有项目 建立索引

            ds = searchDA.GetAllProject();
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    Document document = new Document();
                    // In this block bh, lx, bt and dz use NOT_ANALYZED, so each is indexed as one
                    // exact term rather than left unindexed.
                    document.Add(new Field("bh", dr["PROJECT_ID"].ToString(), Field.Store.YES, Field.Index.NOT_ANALYZED));
                    document.Add(new Field("lx", "项目", Field.Store.YES, Field.Index.NOT_ANALYZED));                    
                    // Seven project columns are joined with spaces, just as in the equipment
                    // block, to form the analyzed search text.
                    document.Add(new Field("nr", dr["PROJECT_CODE"].ToString() + " " + dr["PROJECT_NAME"].ToString() + " " + dr["PRESIDING_UNIT"].ToString() + " " + dr["UNIT_NAME"].ToString() + " " + dr["PROJECT_CATEGORY"].ToString() + " " + dr["PROJECT_SUMMARY"].ToString() + " " + dr["MAIN_CONTENT"].ToString() + " ", Field.Store.YES, Field.Index.ANALYZED));
                    document.Add(new Field("bt", dr["PROJECT_NAME"].ToString(), Field.Store.YES, Field.Index.NOT_ANALYZED));
                    document.Add(new Field("rq", dr["COMPLETE_DATE_GEG"].ToString(), Field.Store.YES, Field.Index.NOT_ANALYZED));
                    document.Add(new Field("dz", "openproj.aspx?id=" + dr["PROJECT_ID"].ToString(), Field.Store.YES, Field.Index.NOT_ANALYZED));

                    iw.AddDocument(document);
                }
            }
            #endregion
           
            // Rewrites the whole index into a single segment, which costs time in proportion to
            // the index size.
            iw.ForceMerge(1);
            // Commit makes the deletions and additions visible together; Dispose then releases the
            // writer and its lock on the folder.
            iw.Commit();
            iw.Dispose();
        }

        #endregion

        
    }
}
