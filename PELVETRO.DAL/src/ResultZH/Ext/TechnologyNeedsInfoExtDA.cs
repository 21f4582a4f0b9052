/*
 * Adds list, search, count and hit-counter queries on the technical needs table to the inherited
 * insert, update and fetch methods. Every list selects the same nine summary columns and sorts the
 * newest PUBTIME first. Each caller-supplied value is bound as a named parameter rather than
 * placed in the SQL text.
 */
using System;
using System.Data;
using PELVETRO.Model.ResultZH;
using HFFramework.Data;


namespace PELVETRO.DAL.ResultZH.Ext
{
	/// <summary>
	/// TechnologyNeedsInfoExtDA Lib
	/// </summary>
	public class TechnologyNeedsInfoExtDA:TechnologyNeedsInfoDA
	{
        /// <summary>
        /// 得到某一审核状态的技术需求列表
        /// </summary>
        /// <param name="checkstate"></param>
        /// <param name="topnum"></param>
        /// <returns></returns>
        public DataSet GetTechnologyNeedsInfoListByCheckState(string checkstate,int topnum)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("CHECKSTATE", checkstate, DbType.AnsiString);
            string sqlstr = "select JSID,JSNAME,TECHICAL,INFO_VALID,HITS,PUBTIME,CHECK_STATE,USERNAME,DOCKING_STATE FROM T_CGZH_JSXQ WHERE CHECK_STATE=@CHECKSTATE ";
            sqlstr += " ORDER BY PUBTIME DESC ";
            // A topnum of zero or less adds no limit, so every row in that state comes back. A
            // topnum of 5 keeps the five newest rows.
            if (topnum > 0)
            {
                param.Add("TOPNUM", topnum, DbType.VarNumeric);
                // Oracle applies rownum before ORDER BY, so the rows are sorted in a subquery
                // first and rownum then keeps the newest topnum.
                sqlstr = "select * from (" + sqlstr + ") where rownum<=@TOPNUM";
            }

            return dal.ExecuteDataset(sqlstr, param);
        }
        /// <summary>
        /// 刷新浏览次数
        /// </summary>
        /// <param name="jsid"></param>
        /// <returns></returns>
        public int  UpdateHits(decimal jsid)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("JSID", jsid, DbType.VarNumeric);

            // The increment happens inside this one statement, so the database adds to the count
            // it currently holds. The result is the number of rows changed, which is 0 when no row
            // has that JSID.
            string sqlstr = "update T_CGZH_JSXQ set HITS=HITS+1 where JSID=@JSID";

            return dal.ExecuteNonQuery(sqlstr, param);
        }
        /// <summary>
        /// 得到某一审核状态和用户的技术需求列表
        /// </summary>
        /// <param name="checkstate"></param>
        /// <param name="username"></param>
        /// <returns></returns>
        public DataSet GetTechnologyNeedsInfoListByCheckStateAndUsername(string checkstate, string username)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("CHECKSTATE", checkstate, DbType.AnsiString);
            param.Add("USERNAME", username, DbType.AnsiString);
            string sqlstr = "select JSID,JSNAME,TECHICAL,INFO_VALID,HITS,PUBTIME,CHECK_STATE,USERNAME,DOCKING_STATE FROM T_CGZH_JSXQ WHERE CHECK_STATE=@CHECKSTATE ";
            // Both filters must match. USERNAME is compared as given, without trimming.
            sqlstr += " and username=@USERNAME ";
            sqlstr += " ORDER BY PUBTIME DESC ";

            return dal.ExecuteDataset(sqlstr, param);
        }
        /// <summary>
        /// 检索技术需求
        /// </summary>
        /// <param name="keywords"></param>
        /// <param name="sotype"></param>
        /// <returns></returns>
        public DataSet GetTechnologyNeedsInfoListByKeywords(string keywords, string sotype)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            // Search is limited to rows whose CHECK_STATE is the text 'true', whatever the search
            // type.
            string sqlstr = "select JSID,JSNAME,TECHICAL,INFO_VALID,HITS,PUBTIME,CHECK_STATE,USERNAME,DOCKING_STATE FROM T_CGZH_JSXQ WHERE CHECK_STATE='true' ";     

            // A null sotype, or a null or empty keywords, adds no filter, so every approved row is
            // returned.
            if (sotype != null && keywords != null && keywords !="")
            {
                // For "jsname", the trimmed keywords are wrapped in % for a substring match, so "
                // pump " becomes "%pump%". "username" below needs an exact match, and any other
                // sotype adds no filter.
                if (sotype.Trim().Equals("jsname"))
                {
                    keywords = "%" + keywords.Trim() + "%";
                    param.Add("JSNAME", keywords , DbType.AnsiString);
                   
                    sqlstr += " and JSNAME like @JSNAME ";
                }
                if (sotype.Trim().Equals("username"))
                {
                    // Only surrounding spaces are removed here, and no wildcards are added.
                    keywords = keywords.Trim() ;
                    param.Add("USERNAME", keywords, DbType.AnsiString);
                   
                    sqlstr += " and USERNAME=@USERNAME ";
                }
            }
            sqlstr += " ORDER BY PUBTIME DESC ";

            return dal.ExecuteDataset(sqlstr, param);
        }
        /// <summary>
        /// 根据对接状态获得技术需求列表  0 或者 1
        /// </summary>
        /// <param name="docking"></param>
        /// <returns></returns>
        public DataSet GetTechnologyNeedsInfoListByDockingState(string docking)
        {
           
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("DOCKINGSTATE", docking, DbType.AnsiString);
            // docking is bound as text, so callers pass "0" or "1" as strings.
            string sqlstr = "select JSID,JSNAME,TECHICAL,INFO_VALID,HITS,PUBTIME,CHECK_STATE,USERNAME,DOCKING_STATE FROM T_CGZH_JSXQ WHERE DOCKING_STATE=@DOCKINGSTATE ORDER BY PUBTIME DESC ";    
            return dal.ExecuteDataset(sqlstr,param);
        }
        /// <summary>
        /// 根据对接状态获得技术需求列表个数  0 或者 1
        /// </summary>
        /// <param name="docking"></param>
        /// <returns></returns>
        public int GetTechnologyNeedsInfoCountByDockingState(string docking)
        {
            
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("DOCKINGSTATE", docking, DbType.AnsiString);
            // The count comes back as one row with one column named jsnum, so the first cell holds
            // it. COUNT gives 0 rather than an empty result when nothing matches.
            string sqlstr = "select count(JSID) as jsnum  FROM T_CGZH_JSXQ WHERE DOCKING_STATE=@DOCKINGSTATE  ";
            DataSet ds= dal.ExecuteDataset(sqlstr,param);
            return int.Parse(ds.Tables[0].Rows[0][0].ToString());
        }
	}
}
