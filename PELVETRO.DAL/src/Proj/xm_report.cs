/*
 * Fetches the current year's projects of one category from t_xm_project for the Word, Excel and
 * PowerPoint report generators, each format with its own column list. The three methods share one
 * flow: bind the category as CATEGORY, run the matching query through dal, and pass the resulting
 * DataSet, or null, back to the caller.
 */
using System.Linq;
using DAL;

namespace PELVETRO.DAL.Proj
{
    /// <summary>
    /// 科技项目年度预测报告生成器(ppt、excel、word)。
    /// </summary>
    public class xm_report : DABase
    {
        /// <summary>
        /// A row qualifies only when the four-digit year text of RECORD_DATE equals the database's
        /// current year taken from sysdate and PROJECT_CATEGORY equals the bound category; rows are
        /// sorted by PRESIDING_UNIT.
        /// </summary>
        private const string wordsql = "select PROJECT_CODE,PROJECT_NAME,PROJECT_SUMMARY,MAIN_CONTENT,CHECK_POINT,INNOVATIVE,PROJECT_TOTAL_COST,APPLY_MONEY,UNIT_NAME,AIDANCE_UNIT,COMPLETE_DATE_GEG,COMPLETE_DATE_END,PROJECT_PRINCIPAL,DEPEND_PROJECT_INFO from t_xm_project where to_char(RECORD_DATE,'yyyy')=(select extract (year from sysdate)  from dual) and PROJECT_CATEGORY=@CATEGORY  order by PRESIDING_UNIT";
        /// <summary>
        /// Same filter as wordsql with a different column set, also sorted by PRESIDING_UNIT.
        /// </summary>
        private const string excelsql = "select PROJECT_NAME,MAIN_CONTENT,INNOVATIVE,CHECK_POINT,PRESIDING_UNIT,COMPLETE_DATE_GEG,COMPLETE_DATE_END,UNIT_NAME,AIDANCE_UNIT,PROJECT_CATEGORY from t_xm_project where to_char(RECORD_DATE,'yyyy')=(select extract (year from sysdate) from dual) and PROJECT_CATEGORY=@CATEGORY  order by PRESIDING_UNIT";
        /// <summary>
        /// Unlike the other two queries, this one has no ORDER BY, so row order is left to the
        /// database; it also returns project_id.
        /// </summary>
        private const string pptsql = "select PROJECT_NAME,MAIN_CONTENT,INNOVATIVE,Project_code,project_id,COMPLETE_DATE_GEG,COMPLETE_DATE_END,PRESIDING_UNIT,UNIT_NAME,AIDANCE_UNIT,PROJECT_CATEGORY,PROJECT_TOTAL_COST,APPLY_MONEY from t_xm_project where to_char(RECORD_DATE,'yyyy')=(select extract (year from sysdate) from dual) and PROJECT_CATEGORY=@CATEGORY";

        /// <summary>
        /// 获取word表格插入所需数据(只返回本年度登记的数据)。
        /// </summary>
        /// <param name="lx">需获取数据的项目类型</param>
        /// <returns></returns>
        public System.Data.DataSet wordds(string lx)
        {
            HFFramework.Data.QueryParameterCollection parms = new HFFramework.Data.QueryParameterCollection();
            parms.Add("CATEGORY", lx, System.Data.DbType.AnsiString);
            System.Data.DataSet wordds = dal.ExecuteDataset(wordsql,parms);
            // Both branches return the same value, so a null from dal reaches the caller
            // unchanged.
            if (wordds != null)
                return wordds;
            else
                return null;
        }


        /// <summary>
        /// 获取excel表格插入所需数据(只返回本年度登记的数据)。
        /// </summary>
        /// <param name="lx">需获取数据的项目类型</param>
        /// <returns></returns>
        public System.Data.DataSet excelds(string lx)
        {
            HFFramework.Data.QueryParameterCollection parms = new HFFramework.Data.QueryParameterCollection();
            parms.Add("CATEGORY", lx, System.Data.DbType.AnsiString);
            System.Data.DataSet excelds = dal.ExecuteDataset(excelsql,parms);
            if (excelds != null)
                return excelds;
            else
                return null;
        }

        /// <summary>
        /// 获取ppt表格插入所需数据(只返回本年度登记的数据)。
        /// </summary>
        /// <param name="lx">需获取数据的项目类型</param>
        /// <returns></returns>
        public System.Data.DataSet pptds(string lx)
        {
            HFFramework.Data.QueryParameterCollection parms = new HFFramework.Data.QueryParameterCollection();
            parms.Add("CATEGORY", lx, System.Data.DbType.AnsiString);
            System.Data.DataSet pptds=null;
            pptds = dal.ExecuteDataset(pptsql,parms);

            if (pptds != null)
                return pptds;
            else
                return null;
        }
    }

}
