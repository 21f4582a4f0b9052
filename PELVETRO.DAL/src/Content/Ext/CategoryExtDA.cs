/*
 * Reads and updates the site's category tree in T_CMS_CATEGORY, extending CategoryDA and running
 * SQL through the inherited dal. Tree walks use Oracle START WITH / CONNECT BY to go down to
 * descendants or up to ancestors from one category. Other methods find a site's root, list direct
 * children, look up a category by English name, or check that an English name is not already
 * taken. When a full Category object is needed, the CID is read from a row and passed to
 * GetCategory on a new CategoryDA instance. HitCategory also increments the hit counter of the
 * site that owns the category, through SiteInfoExtDA.
 */
using System;
using PELVETRO.Model.Content;
using PELVETRO.Common;
using HFFramework;
using HFFramework.Data;
using System.Data;
using System.Security.Cryptography;

namespace PELVETRO.DAL.Content.Ext
{
   public class CategoryExtDA:CategoryDA
    {

        #region 栏目SQL

        private const string GetCategorysBySID_sql = "select * from  T_CMS_CATEGORY start with CID=@CID and SID=@SID connect by  prior  CID=PARENT_CID ";

        /// <summary>
        /// Root categories are the rows whose PARENT_CID is 0.
        /// </summary>
        private const string GetCategoryRootBySID_sql = "select * from  T_CMS_CATEGORY where SID=@SID and PARENT_CID=0";

        /// <summary>
        /// The same walk in reverse: prior PARENT_CID=CID climbs from the category to its parent,
        /// then the grandparent, and on up to the root, giving the path to the current position.
        /// </summary>
        private const string GetCurrentPositionByCID_sql = "select * from  T_CMS_CATEGORY start with CID=@CID and SID=@SID connect by  prior  PARENT_CID=CID";
        #endregion

        #region 栏目DAL实现
        public DataSet GetCategorysBySID(decimal SID,decimal CID)
        {           
            QueryParameterCollection querys = new QueryParameterCollection();
            querys.Add("SID", SID, DbType.VarNumeric);
            querys.Add("CID", CID, DbType.VarNumeric);

            return this.dal.ExecuteDataset(GetCategorysBySID_sql, querys);
        }



        /// <summary>
        /// Returns null when the site has no root row. If a site has several roots, only the first
        /// returned row is used.
        /// </summary>
        public Category GetCategoryRootBySID(decimal SID)
        {           
            QueryParameterCollection querys = new QueryParameterCollection();
            querys.Add("SID", SID, DbType.VarNumeric);
            
            DataSet ds = this.dal.ExecuteDataset(GetCategoryRootBySID_sql, querys);
            if (ds!=null && ds.Tables[0].Rows.Count>0)
            {
                // Only the CID is taken from this row; the full object is loaded by a second query
                // through GetCategory.
                decimal cid = decimal.Parse(ds.Tables[0].Rows[0]["CID"].ToString());
                CategoryDA da = new CategoryDA();
                return da.GetCategory(cid);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the hit count as text. Returns "0" when CID is not positive, or when the
        /// category cannot be loaded after the update.
        /// </summary>
        public string HitCategory(decimal CID)
        {
            if (CID>0)
            {
                string sql = "update T_CMS_CATEGORY set COLUMN_HITS=COLUMN_HITS+1 where CID=@CID";
                QueryParameterCollection cons = new QueryParameterCollection();
                cons.Add("CID", CID, DbType.VarNumeric);

                
                // The increment runs before the category is read, so the ColumnHits value returned
                // is taken after this hit.
                this.dal.ExecuteNonQuery(sql, cons);
                CategoryDA cda = new CategoryDA();
                Category c = cda.GetCategory(CID);
                if (c!=null)
                {
                    SiteInfoExtDA sda = new SiteInfoExtDA();
                    // Each category hit also counts as a hit on the owning site, identified by the
                    // loaded category's SID.
                    sda.HitSiteInfo(c.SID);
                    return c.ColumnHits.ToString();
                }
                else
                {
                    return "0";
                }              
            }
            else
            { 
              return "0";
            }
        }



        public DataSet GetCurrentPositionByCID(decimal SID, decimal CID)
        {           
            QueryParameterCollection querys = new QueryParameterCollection();
            querys.Add("SID", SID, DbType.VarNumeric);
            querys.Add("CID", CID, DbType.VarNumeric);

            return this.dal.ExecuteDataset(GetCurrentPositionByCID_sql, querys);
        }






        /// <summary>
        /// Takes one English name or a comma-separated list. Example: "news,sports" passes through
        /// rp unchanged, AddCode turns it into 'news','sports', and the query becomes
        /// COLUMN_ENGLISH_NAME in ('news','sports'). A null or empty input becomes "0" in rp and
        /// '0' after AddCode.
        /// </summary>
        public Category GetCategoryByEnglishName(decimal SID,string englishName)
        {
            QueryParameterCollection querys = new QueryParameterCollection();
            querys.Add("SID", SID, DbType.VarNumeric);
            englishName = rp(englishName);
            englishName = AddCode(englishName);
            // Only SID is bound as a parameter; the IN list is built as SQL text because a single
            // bound parameter cannot stand for a variable number of values.
            string sql = "select * from  T_CMS_CATEGORY where SID=@SID and COLUMN_ENGLISH_NAME in (" + englishName + ") ";
            DataSet ds= this.dal.ExecuteDataset(sql, querys);
            if (ds != null && ds.Tables[0]!=null && ds.Tables[0].Rows.Count>0)
            {
                CategoryDA cda = new CategoryDA();
                // After AddCode, a comma can only come from joining two quoted names, so this
                // branch means several names were given. In that case the parent of the first
                // matched row is returned instead of the row itself.
                if (englishName.IndexOf(",")>0)
                {
                    return cda.GetCategory(StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["PARENT_CID"]));
                }
                else
                {
                    return cda.GetCategory(StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["CID"]));
                }
            }
            else
            {
                return null;
            }
        }




        /// <summary>
        /// Returns direct children only, across all sites, ordered by COLUMN_ORDERS. A precid of 0
        /// returns the root categories.
        /// </summary>
        public DataSet GetChildCategoryByPreId(decimal precid)
        {
            QueryParameterCollection querys = new QueryParameterCollection();
            querys.Add("PRECID", precid, DbType.VarNumeric);
            string sql = "select * from  T_CMS_CATEGORY where  PARENT_CID=@PRECID order by COLUMN_ORDERS ";

            return this.dal.ExecuteDataset(sql, querys);
        }


        /// <summary>
        /// Removes single quotes, double quotes and hyphens. Null or empty input becomes "0", so
        /// AddCode never receives an empty string from this path.
        /// </summary>
        private string rp(string s)
        {
            if (!string.IsNullOrEmpty(s))
            {
                s = s.Replace("'", "");
                s = s.Replace("\"","");
                s = s.Replace("-", "");
                return s;
            }
            else
            {
                return "0";
            }
        }
        
        /// <summary>
        /// Splits on commas, wraps each piece in single quotes and joins the pieces with commas. st
        /// is empty before the first piece and a comma after it, so the result has no leading
        /// separator. Empty pieces stay in the list, so "a,,b" gives 'a','','b'.
        /// </summary>
        private string AddCode(string s)
        {
            if (!string.IsNullOrEmpty(s))
            {
                s = s.Replace("'", "");
                s = s.Replace("\"", "");
                string[] ss = s.Split(',');
                string st = "";
                s = "";
                foreach (string Code in ss)
                {
                    s = s + st + "'" + Code + "'";
                    st = ",";
                }
                return s;
            }
            else
            {
                return "''";
            }
        }

        /// <summary>
        /// Returns true if a category in the same site already uses englishname, matched exactly.
        /// With cid &gt; 0 that category itself is excluded, so saving a category under its own
        /// name is not a clash. With cid 0, every row in the site is checked.
        /// </summary>
        public bool IsExitEnglishName(decimal sid,decimal cid,string englishname)
        {
            QueryParameterCollection querys = new QueryParameterCollection();
            querys.Add("SID", sid, DbType.VarNumeric);
            string str = "";
            if (cid>0)
            {
                querys.Add("CID", cid, DbType.VarNumeric);
                str = " and CID<>@CID";
            }
            querys.Add("COLUMN_ENGLISH_NAME", englishname, DbType.String);
            string sql = "select * from  T_CMS_CATEGORY where SID=@SID and COLUMN_ENGLISH_NAME =@COLUMN_ENGLISH_NAME " + str;

        
            DataSet ds = this.dal.ExecuteDataset(sql, querys);
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion


    }
}
