/*
 * Adds list, count and hit-counter queries on T_CGZH_ZJXQ to the inherited FundingNeedsInfoDA,
 * reusing its dal helper. Each list method builds its SQL string step by step and binds every
 * caller value as a named parameter. All list methods select the same eight columns, so callers
 * receive DataSets of one shape, and each sorts by PUBTIME descending so the newest entries come
 * first. The count method instead reduces its DataSet to a single int.
 */
using System;
using System.Data;
using PELVETRO.Common;
using HFFramework.Data;
using PELVETRO.Model.ResultZH;

namespace PELVETRO.DAL.ResultZH.Ext
{
    public class FundingNeedsInfoExtDA : FundingNeedsInfoDA 
    {
        
        #region 查询系统中资金需求信息：ZJID,ZJNAME,INFOVALID,HITS,PUBTIME,CHECK_STATE,USERNAME,DOCKING_STATE
        /// <summary>
        /// 查询指定状态的资金需求信息列表
        /// </summary>
        /// <param name="checkstate"></param>
        /// <returns></returns>
        public DataSet GetFundingNeedsInfoListByCheckState(string checkstate, int topnum)
        {
            QueryParameterCollection param = new QueryParameterCollection();

            param.Add("CHECKSTATE", checkstate, DbType.AnsiString);

            string SQL_SELECT = "select ZJID,ZJNAME,INFO_VALID,HITS,PUBTIME,CHECK_STATE,USERNAME,DOCKING_STATE FROM " +
                "T_CGZH_ZJXQ WHERE CHECK_STATE=@CHECKSTATE ";

            SQL_SELECT += " ORDER BY PUBTIME DESC ";

            // A topnum of zero or below means no limit, so every row with the given check state is
            // returned.
            if (topnum > 0)
            {
                param.Add("TOPNUM", topnum, DbType.VarNumeric);
                // Oracle applies rownum before ORDER BY, so the limit is applied to the sorted
                // subquery to keep the newest topnum rows by PUBTIME.
                SQL_SELECT = "select * from (" + SQL_SELECT + ") where rownum<=@TOPNUM";
            }

            return dal.ExecuteDataset(SQL_SELECT, param);
        }

        /// <summary>
        /// 以关键词查询（资金需求信息名称）
        /// </summary>
        /// <param name="keywords"></param>
        /// <returns></returns>
        public DataSet GetFundingNeedsInfoListByKeywords(string keywords, string sotype)
        {
            QueryParameterCollection param = new QueryParameterCollection();

            string SQL_SELECT = "select ZJID,ZJNAME,INFO_VALID,HITS,PUBTIME,CHECK_STATE,USERNAME,DOCKING_STATE FROM " +
                "T_CGZH_ZJXQ WHERE CHECK_STATE='true' ";

            // If sotype is null, or keywords is null or empty, no keyword filter is added and
            // every row with CHECK_STATE 'true' comes back. A whitespace-only keyword passes this
            // test; under cgname it trims to the pattern "%%".
            if (sotype != null && keywords != null && !keywords.Equals(""))
            {
                // "cgname" does a substring match on ZJNAME; for example, keywords " pump "
                // becomes "%pump%". Any sotype other than "cgname" or "username" adds no keyword
                // filter.
                if (sotype.Trim().Equals("cgname"))
                {
                    keywords = "%" + keywords.Trim() + "%";
                    param.Add("ZJNAME", keywords, DbType.AnsiString);
                    SQL_SELECT += " and ZJNAME like @ZJNAME ";
                }
                // "username" compares the trimmed keyword for equality, with no wildcards.
                if (sotype.Trim().Equals("username"))
                {
                    keywords = keywords.Trim();
                    param.Add("USERNAME", keywords, DbType.AnsiString);
                    SQL_SELECT += " and USERNAME=@USERNAME ";
                }
            }

            SQL_SELECT += " ORDER BY PUBTIME DESC ";

            return dal.ExecuteDataset(SQL_SELECT, param);
        }

        /// <summary>
        /// 按审核状态和用户名查询资金需求信息
        /// </summary>
        /// <param name="checkstate"></param>
        /// <param name="username"></param>
        /// <returns></returns>
        public DataSet GetFundingNeedsInfoListByCheckStateAndUsername(string checkstate, string username)
        {
            QueryParameterCollection param = new QueryParameterCollection();

            param.Add("CHECKSTATE", checkstate, DbType.AnsiString);
            param.Add("USERNAME", username, DbType.AnsiString);

            string SQL_SELECT = "select ZJID,ZJNAME,INFO_VALID,HITS,PUBTIME,CHECK_STATE,USERNAME,DOCKING_STATE FROM " +
                "T_CGZH_ZJXQ WHERE CHECK_STATE=@CHECKSTATE ";

            // Both conditions must hold, so only the given user's entries in the given check state
            // are listed.
            SQL_SELECT += " and username=@USERNAME ";

            SQL_SELECT += " ORDER BY PUBTIME DESC ";

            return dal.ExecuteDataset(SQL_SELECT, param);
        }


        /// <summary>
        /// 修改点击量
        /// </summary>
        /// <param name="zjid"></param>
        /// <returns></returns>
        public int UpdateHIts(decimal zjid)
        {
            QueryParameterCollection param = new QueryParameterCollection();

            param.Add("ZJID", zjid, DbType.VarNumeric);

            // The increment happens inside the UPDATE, so the database adds one to the currently
            // stored HITS rather than writing back a value read earlier. A ZJID with no row
            // changes nothing.
            string SQL = "update T_CGZH_ZJXQ set hits=hits+1 where ZJID=@ZJID";

            return dal.ExecuteNonQuery(SQL, param);
        }


        public DataSet GetFundingNeedsInfoListByDockingState(string docking)
        {
            QueryParameterCollection param = new QueryParameterCollection();

            param.Add("DOCKINGSTATE", docking, DbType.AnsiString);

            string SQL_SELECT = "select ZJID,ZJNAME,INFO_VALID,HITS,PUBTIME,CHECK_STATE,USERNAME,DOCKING_STATE FROM " +
                "T_CGZH_ZJXQ WHERE DOCKING_STATE=@DOCKINGSTATE ORDER BY PUBTIME DESC ";

            return dal.ExecuteDataset(SQL_SELECT, param);
        }


        /// <summary>
        /// COUNT always yields one row, even when nothing matches. Rows[0] therefore exists, and an
        /// unused docking state returns 0.
        /// </summary>
        public int GetFundingNeedsInfoCountByDockingState(string docking)
        {
            QueryParameterCollection param = new QueryParameterCollection();

            param.Add("DOCKINGSTATE", docking, DbType.AnsiString);

            string SQL_SELECT = "select count(ZJID) as zjnum " +
                " FROM T_CGZH_ZJXQ WHERE DOCKING_STATE=@DOCKINGSTATE  ";

            DataSet ds = dal.ExecuteDataset(SQL_SELECT, param);
            return int.Parse(ds.Tables[0].Rows[0][0].ToString());
        }
        #endregion
    }

}
