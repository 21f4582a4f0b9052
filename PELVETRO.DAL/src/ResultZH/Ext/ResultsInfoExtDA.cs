/*
 * Reads and updates rows of the results table t_cgzh_cgxx. Each list query projects the same seven
 * columns. Lists are sorted either newest first by PUBTIME or most viewed first by HITS. Top-N
 * limits are applied by wrapping the sorted query in an outer select filtered on Oracle's rownum.
 * Other methods raise one row's hit counter and count rows by docking state. Every value taken
 * from a caller is bound as a parameter rather than pasted into the SQL text.
 */
using System;

using HFFramework.Data;

namespace PELVETRO.DAL.ResultZH.Ext
{
    ///<summary>
    /// 成果的基本信息
    ///</summary>
    public class ResultsInfoExtDA : ResultsInfoDA
    {
        #region 方法

        /// <summary>
        /// 获取成果的列表集，根据审核状态，前几条记录（false 未审核的数据，true审核通过的数据）
        /// </summary>
        /// <param name="checkstate">审核状态</param>
        /// <param name="topnum">前几条记录</param>
        /// <returns>DataSet</returns>
        public System.Data.DataSet GetResultsInfoListByCheckState(string checkstate, int topnum)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("CHECKSTATE", checkstate, System.Data.DbType.AnsiString);
            // CHECK_STATE is compared as text, so callers pass a string state such as the 'true'
            // used by the approved-only queries.
            string sql = "select CGID,CGNAME,HITS,PUBTIME,CHECK_STATE,USERNAME,DOCKING_STATE FROM t_cgzh_cgxx WHERE CHECK_STATE=@CHECKSTATE ";
            sql += " ORDER BY PUBTIME DESC ";
            // Oracle numbers rows before ORDER BY runs in the same select, so the sort stays in
            // the inner query and the outer rownum keeps the newest rows. For example, topnum 5
            // keeps the first five rows after sorting. A topnum of zero or less adds no limit and
            // returns every matching row.
            if (topnum > 0)
            {
                parameters.Add("TOPNUM", topnum, System.Data.DbType.VarNumeric);
                sql = "select * from (" + sql + ") where rownum<=@TOPNUM";
            }
            return this.dal.ExecuteDataset(sql, parameters);
        }



        /// <summary>
        /// 根据成果的唯一索引号 加1增加成果的点击次数
        /// </summary>
        /// <param name="cgid">唯一索引号</param>
        /// <returns>大于0的 成功，小于0的失败</returns>
        public int UpdateHIts(decimal cgid)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("CGID", cgid, System.Data.DbType.VarNumeric);
            // The increment happens inside the database in one UPDATE, so the old count is never
            // read first; a CGID that matches no row changes nothing.
            string sql = "update t_cgzh_cgxx set hits=hits+1 where CGID=@CGID";
            return this.dal.ExecuteNonQuery(sql, parameters);
        }

        /// <summary>
        /// 根据成果审核的状态和用户名，搜索用户的成果
        /// </summary>
        /// <param name="checkstate">审核状态</param>
        /// <param name="username">用户名</param>
        /// <returns>DataSet</returns>
        public System.Data.DataSet GetResultsInfoListByCheckStateAndUsername(string checkstate, string username)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("CHECKSTATE", checkstate, System.Data.DbType.AnsiString);
            parameters.Add("USERNAME", username, System.Data.DbType.AnsiString);

            string sql = "select CGID,CGNAME,HITS,PUBTIME,CHECK_STATE,USERNAME,DOCKING_STATE FROM t_cgzh_cgxx WHERE CHECK_STATE=@CHECKSTATE ";
            // Both filters must match, and the username must equal the stored value exactly.
            sql += " and username=@USERNAME ";
            sql += " ORDER BY PUBTIME DESC ";

            return this.dal.ExecuteDataset(sql, parameters);
        }

        /// <summary>
        /// Searches approved rows only. A filter is added only when sotype is given and keywords is
        /// non-empty; otherwise every approved row is returned. The sotype value "cgname" gives a
        /// contains match on the name, and "username" gives an exact match on the user. Any other
        /// sotype adds no filter.
        /// </summary>
        public System.Data.DataSet GetResultsInfoListByKeywords(string keywords, string sotype)
        {

            QueryParameterCollection parameters = new QueryParameterCollection();
            string sql = "select CGID,CGNAME,HITS,PUBTIME,CHECK_STATE,USERNAME,DOCKING_STATE FROM t_cgzh_cgxx WHERE CHECK_STATE='true' ";
            if (sotype != null && keywords != null && !keywords.Equals(""))
            {
                if (sotype.Trim().Equals("cgname"))
                {
                    // For example, " pump " becomes "%pump%" and matches any name containing pump.
                    // A keyword made only of spaces passes the empty check and becomes "%%", which
                    // matches every name.
                    keywords = "%" + keywords.Trim() + "%";
                    parameters.Add("CGNAME", keywords, System.Data.DbType.AnsiString);
                    sql += " and CGNAME like @CGNAME ";
                }
                if (sotype.Trim().Equals("username"))
                {
                    // Only trimmed, with no wildcards, so the value must equal the stored username
                    // exactly.
                    keywords = keywords.Trim();
                    parameters.Add("USERNAME", keywords, System.Data.DbType.AnsiString);
                    sql += " and USERNAME=@USERNAME ";
                }
            }
            sql += " ORDER BY PUBTIME DESC ";
            return this.dal.ExecuteDataset(sql, parameters);

        }


        /// <summary>
        /// 根据成果对接情况搜索成果
        /// </summary>
        /// <param name="docking"></param>
        /// <returns>DataSet</returns>
        public System.Data.DataSet GetResultsInfoListByDockingState(string docking)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("DOCKINGSTATE", docking, System.Data.DbType.AnsiString);
            // No CHECK_STATE filter is applied here, so rows that are not approved are listed too.
            string sql = "select CGID,CGNAME,HITS,PUBTIME,CHECK_STATE,USERNAME,DOCKING_STATE FROM t_cgzh_cgxx WHERE DOCKING_STATE=@DOCKINGSTATE ORDER BY PUBTIME DESC ";
            return this.dal.ExecuteDataset(sql, parameters);

        }

        public int GetResultsInfoCountByDockingState(string docking)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("DOCKINGSTATE", docking, System.Data.DbType.AnsiString);
            string sql = "select count(CGID) as cgnum  FROM t_cgzh_cgxx WHERE DOCKING_STATE=@DOCKINGSTATE  ";
            System.Data.DataSet ds = this.dal.ExecuteDataset(sql, parameters);
            // COUNT with no GROUP BY yields exactly one row. Its value is read as text and parsed
            // to int.
            return int.Parse(ds.Tables[0].Rows[0][0].ToString());
        }



        /// <summary>
        /// 获得成果的热点列表
        /// </summary>
        /// <param name="topnum">前几条记录</param>
        /// <returns>DataSet</returns>
        public System.Data.DataSet GetHotHitsResultsInfoList(int topnum)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            string sql = "select CGID,CGNAME,HITS,PUBTIME,CHECK_STATE,USERNAME,DOCKING_STATE FROM t_cgzh_cgxx WHERE CHECK_STATE='true' ";
            // Most viewed first; topnum limits the rows in the same rownum wrapping as the
            // check-state list.
            sql += " ORDER BY HITS DESC ";
            if (topnum > 0)
            {
                parameters.Add("TOPNUM", topnum, System.Data.DbType.VarNumeric);
                sql = "select * from (" + sql + ") where rownum<=@TOPNUM";
            }
            return this.dal.ExecuteDataset(sql, parameters);
        }

        #endregion
    }
}
