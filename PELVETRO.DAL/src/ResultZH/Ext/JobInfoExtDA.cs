/*
 * Adds read-only list queries and a hit counter to the JobInfoDA table access for t_cgzh_jobinfo.
 * Both list methods return only rows with CHECKSTATE '1', newest REGDATE first. They wrap the
 * query in an outer rownum filter only when topnum is positive. UpdateHIts raises a row's HITS by
 * one.
 */
using System.Data;
using DAL;
using HFFramework.Data;

namespace PELVETRO.DAL.ResultZH.Ext
{
    /// <summary>
    /// JobInfoExtDA 的摘要说明
    /// </summary>
    public class JobInfoExtDA : JobInfoDA
    {
        /// <summary>
        /// 获取招聘信息
        /// </summary>
        /// <param name="infotype"></param>
        /// <param name="topnum"></param>
        /// <returns></returns>
        public DataSet GetJobInfoListByInfoType(string infotype, int topnum)
        {
            // infotype is compared with the IINFOTYPE column. The select list leaves out PROFILE,
            // which JobInfoDA.GetJobInfo does read.
            QueryParameterCollection col = new QueryParameterCollection();
            col.Add("INFOTYPE", infotype, DbType.AnsiString);
            string select = @"select SID,USERID,IINFOTYPE,TRUENAME,CARDNO,SEX,BIRTHDAY,HUKOU,";
            select += @"HOUSE,ADDRESS,POSTCODE,PHONE,MOBILE,EMAIL,HOMEPAGE,PROFESSIONAL,SCHOOL,";
            select += @"EDUCATION,FOREIGNL,FOREIGNLP,WORKAGE,WANTWORKIN,HOPESALARY,MONTHLYREQUEST,";
            select += @"APPLYPOSITIONS,SPECIFICPOSITIONS,NATUREWORK,REGDATE,CHECKSTATE,HITS,";
            // CHECKSTATE is compared against the string literal '1', not a bind parameter.
            select += @"COMMENTS from t_cgzh_jobinfo where CHECKSTATE='1' and iinfotype=@INFOTYPE ";
            select += " ORDER BY REGDATE DESC ";
            // With topnum 10 at most ten rows are returned; zero or a negative topnum adds no
            // limit and returns every matching row.
            if (topnum > 0)
            {
                col.Add("TOPNUM", topnum, DbType.VarNumeric);
                // rows are sorted in a subquery first, so rownum keeps the newest topnum.
                select = "select * from (" + select + ") where rownum<=@TOPNUM";
            }
            return dal.ExecuteDataset(select, col);
        }

        /// <summary>
        /// 获取招聘信息
        /// </summary>
        /// <param name="topnum"></param>
        /// <returns></returns>
        public DataSet GetJobInfoListByComments(int topnum)
        {
            // Without a positive topnum this collection stays empty and the statement runs with no
            // parameters.
            QueryParameterCollection col = new QueryParameterCollection();
            string select = @"select SID,USERID,IINFOTYPE,TRUENAME,CARDNO,SEX,BIRTHDAY,HUKOU,";
            select += @"HOUSE,ADDRESS,POSTCODE,PHONE,MOBILE,EMAIL,HOMEPAGE,PROFESSIONAL,SCHOOL,";
            select += @"EDUCATION,FOREIGNL,FOREIGNLP,WORKAGE,WANTWORKIN,HOPESALARY,MONTHLYREQUEST,";
            select += @"APPLYPOSITIONS,SPECIFICPOSITIONS,NATUREWORK,REGDATE,CHECKSTATE,HITS,";
            // Filters on COMMENTS=1 in place of an info type.
            select += @"COMMENTS from t_cgzh_jobinfo where CHECKSTATE='1' and COMMENTS=1 ";
            select += " ORDER BY REGDATE DESC ";
            if (topnum > 0)
            {
                col.Add("TOPNUM", topnum, DbType.VarNumeric);
                // As above, the rownum limit is taken after sorting by REGDATE.
                select = "select * from (" + select + ") where rownum<=@TOPNUM";
            }
            return dal.ExecuteDataset(select, col);
        }
        /// <summary>
        /// 更新点击数
        /// </summary>
        /// <param name="Sid"></param>
        /// <returns></returns>
        public int UpdateHIts(decimal Sid)
        {
            QueryParameterCollection col = new QueryParameterCollection();
            col.Add("SID", Sid, DbType.VarNumeric);
            // The increment happens inside the UPDATE, so the count is never read into the
            // application first. In SQL, a NULL hits plus 1 stays NULL.
            string tsql = "update t_cgzh_jobinfo set hits=hits+1 where SID=@SID";
            return dal.ExecuteNonQuery(tsql, col);
        }
    }
}
