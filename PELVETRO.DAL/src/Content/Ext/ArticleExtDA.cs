/*
 * Reads and writes article rows in T_CMS_ARTICLE through the dal object inherited from ArticleDA.
 * Each public method fills a QueryParameterCollection, picks fixed or built-up SQL and passes both
 * to dal.ExecuteNonQuery or dal.ExecuteDataset. The flag setters and the full insert and update
 * write one row keyed by FID, and two list readers return a DataSet for one site id or one
 * category id. GetTopArticleList joins articles to categories, then appends filters, ordering and
 * an outer rownum wrapper step by step, using InList and rp to prepare comma lists and keyword
 * text. HitArticle increments the article's hits, re-reads the row through a new ArticleDA and
 * then calls CategoryExtDA for the category.
 */
using System;
using System.Data;
using HFFramework.Data;

namespace PELVETRO.DAL.Content.Ext
{
    /// <summary>
    /// Extends ArticleDA with flag updates, full-row insert and update, and the filtered top-N
    /// article query used by site pages.
    /// </summary>
    public class ArticleExtDA : ArticleDA
    {
        /// <summary>
        /// The column list and value list line up by position. MOD_DATETIME, GENERATION_STATE and
        /// GENERATION_TIME are left out of the insert. FID comes from the model, so the caller must
        /// set it before calling AddExtArticle.
        /// </summary>
        private const string AddExtArticle_sql = "insert into T_CMS_ARTICLE  (FID,SID,CID,SUBJECT,KEYWORDS,IMAGE_URI,AUTHOR,COMMEND,TOPS,COLORS,ICON,CONTENT,STATE,FROM_DEPT,ARTICLE_COMMENT,JUMP_URL,FILE_URL,PUB_DATETIME,ORDERS,HITS,USERID,FROMER) values (@FID,@SID,@CID,@SUBJECT,@KEYWORDS,@ImageUri,@AUTHOR,@COMMEND,@TOPS,@COLORS,@ICON,@CONTENT,@STATE,@FromDept,@ArticleComment,@JumpUrl,@FileUrl,@PubDatetime,@ORDERS,@HITS,@USERID,@FROMER)";

        /// <summary>
        /// Overwrites every listed column of the row whose FID matches, including CONTENT and HITS.
        /// Whatever the model holds for those columns is written back. Unlike the insert, it also
        /// writes MOD_DATETIME.
        /// </summary>
        private const string UpdateExtArticle_sql = "update T_CMS_ARTICLE  set  FID=@FID,SID=@SID,CID=@CID,SUBJECT=@SUBJECT,KEYWORDS=@KEYWORDS,IMAGE_URI=@ImageUri,AUTHOR=@AUTHOR,COMMEND=@COMMEND,TOPS=@TOPS,COLORS=@COLORS,ICON=@ICON,CONTENT=@CONTENT,STATE=@STATE,FROM_DEPT=@FromDept,ARTICLE_COMMENT=@ArticleComment,JUMP_URL=@JumpUrl,FILE_URL=@FileUrl,PUB_DATETIME=@PubDatetime,MOD_DATETIME=@ModDatetime,ORDERS=@ORDERS,HITS=@HITS,USERID=@USERID,FROMER=@FROMER  WHERE FID=@FID";

        /// <summary>
        /// Selects every column except CONTENT for one site. Rows sort by ORDERS ascending, then by
        /// FID descending when ORDERS values are equal.
        /// </summary>
        private const string GetArticleListBySID_sql = "select FID,SID,CID,SUBJECT,FROMER,KEYWORDS,IMAGE_URI,AUTHOR,COMMEND,TOPS,COLORS,ICON,STATE,FROM_DEPT,ARTICLE_COMMENT,JUMP_URL,FILE_URL,GENERATION_STATE,PUB_DATETIME,MOD_DATETIME,GENERATION_TIME,ORDERS,HITS,USERID from  T_CMS_ARTICLE where SID=@SID order by ORDERS,FID desc";
        /// <summary>
        /// Uses the same column list and sort as the SID query, but filters on category id instead.
        /// </summary>
        private const string GetArticleListByCID_sql = "select FID,SID,CID,SUBJECT,FROMER,KEYWORDS,IMAGE_URI,AUTHOR,COMMEND,TOPS,COLORS,ICON,STATE,FROM_DEPT,ARTICLE_COMMENT,JUMP_URL,FILE_URL,GENERATION_STATE,PUB_DATETIME,MOD_DATETIME,GENERATION_TIME,ORDERS,HITS,USERID from  T_CMS_ARTICLE where CID=@CID order by ORDERS,FID desc";
        #region 文章管理

        /// <summary>
        /// Changes only the COMMEND column and returns the affected row count, so 0 means no row
        /// has that FID. GetTopArticleList treats COMMEND='1' as recommended.
        /// </summary>
        public int CommendArticle(decimal FID, string commend)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("FID", FID, System.Data.DbType.VarNumeric);
            parameters.Add("COMMEND", commend, System.Data.DbType.AnsiString);
            string sql = "update T_CMS_ARTICLE set commend=@COMMEND where FID=@FID";
            return this.dal.ExecuteNonQuery(sql, parameters);
        }

        /// <summary>
        /// Follows the same pattern as CommendArticle. GetTopArticleList filters on TOPS='1' and
        /// sorts by TOPS descending before any other key, so this value decides whether an article
        /// is placed first in those lists.
        /// </summary>
        public int TopsArticle(decimal FID, string tops)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("FID", FID, System.Data.DbType.VarNumeric);
            parameters.Add("TOPS", tops, System.Data.DbType.AnsiString);
            string sql = "update T_CMS_ARTICLE set TOPS=@TOPS where FID=@FID";
            return this.dal.ExecuteNonQuery(sql, parameters);
        }

        /// <summary>
        /// GetTopArticleList does not filter on STATE, so it returns rows whatever value is written
        /// here.
        /// </summary>
        public int StateArticle(decimal FID, string state)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("FID", FID, System.Data.DbType.VarNumeric);
            parameters.Add("STATE", state, System.Data.DbType.AnsiString);
            string sql = "update T_CMS_ARTICLE set STATE=@STATE where FID=@FID";
            return this.dal.ExecuteNonQuery(sql, parameters);
        }


        /// <summary>
        /// Each parameter name must match its placeholder in AddExtArticle_sql exactly, including
        /// mixed-case names such as ImageUri and PubDatetime. Returns the inserted row count.
        /// </summary>
        public int AddExtArticle(PELVETRO.Model.Content.Article _param)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("FID", _param.FID, System.Data.DbType.VarNumeric);
            parameters.Add("SID", _param.SID, System.Data.DbType.VarNumeric);
            parameters.Add("CID", _param.CID, System.Data.DbType.VarNumeric);
            parameters.Add("SUBJECT", _param.SUBJECT, System.Data.DbType.AnsiString);
            parameters.Add("KEYWORDS", _param.KEYWORDS, System.Data.DbType.AnsiString);
            parameters.Add("ImageUri", _param.ImageUri, System.Data.DbType.AnsiString);
            parameters.Add("AUTHOR", _param.AUTHOR, System.Data.DbType.AnsiString);
            parameters.Add("COMMEND", _param.COMMEND, System.Data.DbType.AnsiString);
            parameters.Add("TOPS", _param.TOPS, System.Data.DbType.AnsiString);
            parameters.Add("COLORS", _param.COLORS, System.Data.DbType.AnsiString);
            parameters.Add("ICON", _param.ICON, System.Data.DbType.AnsiString);
            parameters.Add("CONTENT", _param.CONTENT, System.Data.DbType.AnsiString);
            parameters.Add("STATE", _param.STATE, System.Data.DbType.AnsiString);
            parameters.Add("FromDept", _param.FromDept, System.Data.DbType.AnsiString);
            parameters.Add("ArticleComment", _param.ArticleComment, System.Data.DbType.AnsiString);
            parameters.Add("JumpUrl", _param.JumpUrl, System.Data.DbType.AnsiString);
            parameters.Add("FileUrl", _param.FileUrl, System.Data.DbType.AnsiString);
            parameters.Add("PubDatetime", _param.PubDatetime, System.Data.DbType.DateTime);
            parameters.Add("ORDERS", _param.ORDERS, System.Data.DbType.AnsiString);
            parameters.Add("HITS", _param.HITS, System.Data.DbType.VarNumeric);
            parameters.Add("USERID", _param.USERID, System.Data.DbType.VarNumeric);
            parameters.Add("FROMER", _param.FROMER, System.Data.DbType.AnsiString);
            return this.dal.ExecuteNonQuery(AddExtArticle_sql, parameters);
        }

        /// <summary>
        /// Binds the same values as AddExtArticle plus ModDatetime. FID serves as both the SET
        /// value and the WHERE key, so this call cannot change an article's id. Returns 0 when no
        /// row matches.
        /// </summary>
        public int UpdateExtArticle(PELVETRO.Model.Content.Article _param)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("FID", _param.FID, System.Data.DbType.VarNumeric);
            parameters.Add("SID", _param.SID, System.Data.DbType.VarNumeric);
            parameters.Add("CID", _param.CID, System.Data.DbType.VarNumeric);
            parameters.Add("SUBJECT", _param.SUBJECT, System.Data.DbType.AnsiString);
            parameters.Add("KEYWORDS", _param.KEYWORDS, System.Data.DbType.AnsiString);
            parameters.Add("ImageUri", _param.ImageUri, System.Data.DbType.AnsiString);
            parameters.Add("AUTHOR", _param.AUTHOR, System.Data.DbType.AnsiString);
            parameters.Add("COMMEND", _param.COMMEND, System.Data.DbType.AnsiString);
            parameters.Add("TOPS", _param.TOPS, System.Data.DbType.AnsiString);
            parameters.Add("COLORS", _param.COLORS, System.Data.DbType.AnsiString);
            parameters.Add("ICON", _param.ICON, System.Data.DbType.AnsiString);
            parameters.Add("CONTENT", _param.CONTENT, System.Data.DbType.AnsiString);
            parameters.Add("STATE", _param.STATE, System.Data.DbType.AnsiString);
            parameters.Add("FromDept", _param.FromDept, System.Data.DbType.AnsiString);
            parameters.Add("ArticleComment", _param.ArticleComment, System.Data.DbType.AnsiString);
            parameters.Add("JumpUrl", _param.JumpUrl, System.Data.DbType.AnsiString);
            parameters.Add("FileUrl", _param.FileUrl, System.Data.DbType.AnsiString);
            parameters.Add("PubDatetime", _param.PubDatetime, System.Data.DbType.DateTime);
            parameters.Add("ModDatetime", _param.ModDatetime, System.Data.DbType.DateTime);
            parameters.Add("ORDERS", _param.ORDERS, System.Data.DbType.AnsiString);
            parameters.Add("HITS", _param.HITS, System.Data.DbType.VarNumeric);
            parameters.Add("USERID", _param.USERID, System.Data.DbType.VarNumeric);
            parameters.Add("FROMER", _param.FROMER, System.Data.DbType.AnsiString);
            return this.dal.ExecuteNonQuery(UpdateExtArticle_sql, parameters);
        }

        /// <summary>
        /// Returns every matching row in one DataSet, with no paging.
        /// </summary>
        public System.Data.DataSet GetArticleListBySID(decimal SID)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("SID", SID, System.Data.DbType.VarNumeric);
            return this.dal.ExecuteDataset(GetArticleListBySID_sql, parameters);
        }

        public System.Data.DataSet GetArticleListByCID(decimal CID)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("CID", CID, System.Data.DbType.VarNumeric);
            return this.dal.ExecuteDataset(GetArticleListByCID_sql, parameters);
        }

        /// <summary>
        /// 获取前N条文章列表，根据网站ID,栏目ID确定文章关系
        /// </summary>
        /// <param name="SID">网站ID</param> 
        /// <param name="CID">栏目ID</param>
        /// <param name="columnEnglishName">栏目英文名</param>
        /// <param name="topNum">文章个数（0表示全部）</param>
        /// <param name="isImageNews">是否查询带图片的新闻</param>
        /// <param name="isCommend">是否查询推荐图片</param>
        /// <param name="isTops">是否查询头条图片</param>
        /// <param name="orders">e.g. "orders desc"</param>
        /// <param name="indays">input 10 data detail</param>
        /// <param name="searchType">search type like： fid or subject,author,dept</param>
        /// <param name="keywords">keyowrds</param>
        /// <returns>DataSet</returns>
        public System.Data.DataSet GetTopArticleList(string SID, string CID, string columnEnglishName, decimal topNum, string isImageNews, string isCommend, string isTops, string orders, int indays, string searchType, string keywords)
        {
            // The join keeps only articles whose CID exists in T_CMS_CATEGORY. The trailing space
            // lets each filter below begin with " and".
            string sql = "select "
                            + "F.FID,f.CID,F.SUBJECT,F.KEYWORDS,F.IMAGE_URI,F.AUTHOR,F.COMMEND,F.TOPS,F.COLORS,F.ICON,F.STATE,F.FROM_DEPT,F.ARTICLE_COMMENT,F.JUMP_URL,F.FILE_URL,F.GENERATION_STATE,F.PUB_DATETIME,F.MOD_DATETIME,F.GENERATION_TIME,F.ORDERS,F.HITS,F.USERID,F.FROMER,F.SID,"
                            + "C.PARENT_CID,C.COLUMN_ORDERS,C.COLUMN_NAME,C.COLUMN_HITS,C.COLUMN_TYPE,C.COLUMN_ENGLISH_NAME,C.COLUMN_IF_JUMP,C.COLUMN_JUMP_URI "
                            + "from T_CMS_ARTICLE F,T_CMS_CATEGORY C where F.CID=C.CID ";

            // Filled as each filter is added. The placeholders written into sql and the names
            // added here must stay in step.
            QueryParameterCollection parameters = new QueryParameterCollection();

            // A null, empty or "0" SID means every site, so no SID filter is added.
            if (!string.IsNullOrEmpty(SID) && !SID.Trim().Equals("0"))
            {
                // rp strips quotes and hyphens before the list is split into parameters.
                SID = rp(SID);
                // Each comma-separated id gets its own parameter, so "1,2" matches either id.
                sql = sql + " and F.SID in (" + InList(parameters, "SID", SID) + ") ";
            }

            // Uses the same rule as SID: null, empty or "0" means no category filter. A value such
            // as "3, 7" binds CID0="3" and CID1="7" after trimming.
            if (!string.IsNullOrEmpty(CID) && !CID.Trim().Equals("0"))
            {
                CID = rp(CID);
                sql = sql + " and F.CID in (" + InList(parameters, "CID", CID) + ") ";
            }

            if (!string.IsNullOrEmpty(columnEnglishName) && !columnEnglishName.Trim().Equals(""))
            {
                // Each comma-separated column name gets its own parameter, so a list of names
                // filters on any of them.
                string[] columnNames = columnEnglishName.Replace("'", "").Replace("\"", "").Split(',');
                // Unlike InList, this loop does not trim the names, so "news, notice" binds
                // COLNAME1 as " notice" with its leading space.
                string columnPlaceholders = "";
                for (int i = 0; i < columnNames.Length; i++)
                {
                    parameters.Add("COLNAME" + i, columnNames[i], System.Data.DbType.AnsiString);
                    columnPlaceholders = columnPlaceholders + (i > 0 ? "," : "") + "@COLNAME" + i;
                }
                sql = sql + " and C.COLUMN_ENGLISH_NAME in (" + columnPlaceholders + ") ";
            }

            // Only the exact text "1", after trimming, turns on each of these three flag filters.
            // Any other value, such as "true", leaves the filter off.
            if (!string.IsNullOrEmpty(isImageNews) && isImageNews.Trim().Equals("1"))
            {
                sql = sql + " and F.IMAGE_URI IS NOT NULL ";
            }

            if (!string.IsNullOrEmpty(isCommend) && isCommend.Trim().Equals("1"))
            {
                sql = sql + " and F.COMMEND='1' ";
            }

            if (!string.IsNullOrEmpty(isTops) && isTops.Trim().Equals("1"))
            {
                sql = sql + " and F.TOPS='1' ";
            }

            // A blank or whitespace-only keyword adds no text filter.
            if (keywords != null && !"".Equals(keywords.Trim()))
            {
                // rp also removes hyphens, so a subject search for "e-mail" looks for "email".
                keywords = rp(keywords);
                // Each search type binds KEYWORDLIKE or KEYWORDFID once; a type matching none of
                // the four adds no filter, while a null type falls back to a subject search.
                if (searchType != null)
                {
                    // The four checks are separate ifs with different target words, so at most one
                    // of them matches. The comparison trims and lowercases first, so " Author "
                    // selects the author search.
                    if (searchType.Trim().ToLower().Equals("subject"))
                    {
                        // Wildcards on both sides match the keyword anywhere in the subject, so
                        // "report" matches "Annual report".
                        parameters.Add("KEYWORDLIKE", "%" + keywords + "%", System.Data.DbType.AnsiString);
                        sql = sql + " and F.SUBJECT like @KEYWORDLIKE ";
                    }
                    if (searchType.Trim().ToLower().Equals("author"))
                    {
                        parameters.Add("KEYWORDLIKE", "%" + keywords + "%", System.Data.DbType.AnsiString);
                        sql = sql + " and F.AUTHOR like @KEYWORDLIKE ";
                    }
                    if (searchType.Trim().ToLower().Equals("dept"))
                    {
                        parameters.Add("KEYWORDLIKE", "%" + keywords + "%", System.Data.DbType.AnsiString);
                        sql = sql + " and F.FROM_DEPT like @KEYWORDLIKE ";
                    }
                    if (searchType.Trim().ToLower().Equals("fid"))
                    {
                        // No wildcards are added here: the keyword is bound as text and must equal
                        // F.FID exactly.
                        parameters.Add("KEYWORDFID", keywords, System.Data.DbType.AnsiString);
                        sql = sql + " and F.FID = @KEYWORDFID";
                    }
                }
                else
                {
                    parameters.Add("KEYWORDLIKE", "%" + keywords + "%", System.Data.DbType.AnsiString);
                    sql = sql + " and F.SUBJECT like @KEYWORDLIKE ";
                }
            }


            // Top flag and ORDERS always sort first; a caller's orders only break ties.
            sql = sql + " order by F.TOPS desc,F.orders desc ";
            // A null or empty orders value leaves only the two fixed sort keys.
            if (!string.IsNullOrEmpty(orders))
            {
                // Only word characters, spaces, commas and dots survive, so "pub_datetime desc"
                // passes unchanged and quotes or brackets are dropped.
                sql = sql + "," + System.Text.RegularExpressions.Regex.Replace(rp(orders), @"[^\w\s,\.]", "");
            }

            // topNum 0 returns every match with no rownum or day limit, and indays is then
            // ignored.
            if (!topNum.ToString().Equals("0"))
            {
                // topNum is tested through its text form, so a negative or fractional value such
                // as 2.5 also reaches this branch. A zero written with decimal places, such as
                // 0.00m, prints as "0.00" and lands here too, which gives rownum<=0 and no rows.
                parameters.Add("TOPNUM", topNum, System.Data.DbType.VarNumeric);
                // indays 0 or less means no age limit.
                if (indays > 0)
                {
                    // INDAYS is bound only in this branch, matching the only SQL that uses it.
                    parameters.Add("INDAYS", indays, System.Data.DbType.VarNumeric);
                   // Wrapping after the ORDER BY makes rownum count rows in sorted order, so the
                   // first topNum rows are the highest ranked. Age is whole days from sysdate,
                   // rounded: with indays 10, an article 9.4 days old passes and one 9.6 days old
                   // is dropped.
                   sql = "select rownum,t.* from (" + sql + ") t  where round(to_number(sysdate-t.pub_datetime))<@INDAYS and rownum<=@TOPNUM ";
                }
                else
                {
                    // Only the row cap applies here. The selected rownum becomes the first column
                    // of the result.
                    sql = "select rownum,t.* from (" + sql + ") t  where  rownum<=@TOPNUM ";
                }
            }
            // Result columns come back in select order: article columns, then category columns,
            // with a leading ROWNUM column only when the wrapper was applied.
            return this.dal.ExecuteDataset(sql, parameters);
        }

        /// <summary>
        /// Binds each comma-separated value of list as its own parameter (name0, name1, ...) and
        /// returns their placeholders for an IN (...) list.
        /// </summary>
        private static string InList(QueryParameterCollection parameters, string name, string list)
        {
            // Split keeps empty entries, so "1,,2" binds an empty middle value. A single id such
            // as "5" under name "SID" yields just "@SID0".
            string[] values = list.Split(',');
            string placeholders = "";
            for (int i = 0; i < values.Length; i++)
            {
                // The index suffix keeps names unique within one call. SID and CID use different
                // prefixes, so their entries do not collide in the shared collection.
                parameters.Add(name + i, values[i].Trim(), System.Data.DbType.AnsiString);
                placeholders = placeholders + (i > 0 ? "," : "") + "@" + name + i;
            }
            return placeholders;
        }

        //防SQL注入处理字符串
        private string rp(string s)
        {
            // The emptiness check runs before stripping. A value made only of removed characters,
            // such as "'", therefore comes back as an empty string, not "0". A keyword like that
            // then becomes the pattern "%%".
            if (!string.IsNullOrEmpty(s))
            {
                s = s.Replace("'", "");
                s = s.Replace("\"", "");
                // Hyphens are removed too, so a value such as "-5" becomes "5".
                s = s.Replace("-", "");
                return s;
            }
            // GetTopArticleList checks for empty input before each call, so this "0" result does
            // not arise there.
            return "0";
        }

        /// <summary>
        /// Adds one hit to the article, then to its category and its site, and returns the
        /// article's hit count as text. Returns "0" when FID is not positive or the article is not
        /// found; the row update still runs in the second case.
        /// </summary>
        public string HitArticle(decimal FID)
        {
            // An FID of 0 or below skips all database work.
            if (FID > 0)
            {
                string sql = "update T_CMS_ARTICLE set HITS=HITS+1 where FID=@FID";


                QueryParameterCollection parameters = new QueryParameterCollection();

                parameters.Add("FID", FID, System.Data.DbType.VarNumeric);
                // The affected row count is discarded. A missing FID is noticed only when the read
                // below returns null.
                dal.ExecuteNonQuery(sql, parameters);

                ArticleDA da = new ArticleDA();

                // Read after the update, so the returned count already includes this hit.
                PELVETRO.Model.Content.Article art = da.GetArticle(FID);
                if (art != null)
                {
                    CategoryExtDA categorydao = new CategoryExtDA();
                    // The category hit is counted only when the article exists, and it uses the
                    // CID taken from the re-read row.
                    categorydao.HitCategory(art.CID);

                    // HITS comes from the row read after the increment.
                    return art.HITS.ToString();
                }
                else
                    return "0";
            }
            return "0";
        }


        //为字符串添加单引号
        private string AddCode(string s)
        {
            // Wraps each comma-separated item in single quotes after stripping quote characters,
            // so "a,b" becomes "'a','b'".
            if (!string.IsNullOrEmpty(s))
            {
                s = s.Replace("'", "");
                s = s.Replace("\"", "");
                string[] temp = s.Split(',');
                string ss = "";
                string tt = "";
                foreach (string str in temp)
                {
                    // tt is empty on the first pass and a comma afterward, so separators appear
                    // only between items.
                    ss = ss + tt + "'" + str + "'";
                    tt = ",";
                }
                return ss;
            }
            // Null or empty input yields two single quotes, an empty quoted literal.
            return "''";
        }

        #endregion
    }
}
