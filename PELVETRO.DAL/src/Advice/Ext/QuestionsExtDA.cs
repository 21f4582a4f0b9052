/*
 * Extends the question data access with queries and counter updates on T_ZX_QUESTION, all run
 * through the inherited dal with named parameters. The listing methods return only rows with
 * CHECKED='true', except the one that takes a check state. They treat a CID of zero or below as no
 * tier filter, and they sort pinned rows (TOPS) first and then by descending QID. The top-N
 * variants wrap that ordered query in an Oracle rownum filter. The counter methods raise or lower
 * HITS or ANSWERS by one inside the SQL itself. SetState marks a question and its question-flagged
 * answers resolved, then has AdviceClassExtDA recount the question's tier.
 */
using System;
using HFFramework.Data;
using System.Data;

namespace PELVETRO.DAL.Advice.Ext
{
    /// <summary>
    /// TQuestionsDA 的摘要说明
    /// </summary>
    public class QuestionsExtDA : PELVETRO.DAL.Advice.QuestionsDA
    {
        /// <summary>
        /// 根据梯队删除咨询问题
        /// </summary>
        public int DeleteQuestionsByCID(decimal CID)
        {
            // Removes every question of the tier in one statement and returns the number of rows
            // deleted; rows in T_ZX_ANSWER are not touched by this method.
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("CID", CID, DbType.VarNumeric);
            string sql = "delete from T_ZX_QUESTION where CID=@CID";
            return dal.ExecuteNonQuery(sql, param);
        }

        /// <summary>
        /// 根据梯队查询审核过的咨询问题
        /// </summary>
        public DataSet GetQuestionsByCID(decimal CID)
        {
            QueryParameterCollection param = new QueryParameterCollection();

            string sql = "";
            // A CID of zero or below lists checked questions of all tiers, and the parameter
            // collection is then passed to the dal empty.
            if (CID > 0)
            {
                param.Add("CID", CID, DbType.VarNumeric);
                sql = "select * from T_ZX_QUESTION where CHECKED='true' and CID=@CID order by TOPS desc,QID desc";
            }
            else
            {
                sql = "select * from T_ZX_QUESTION where CHECKED='true' order by TOPS desc,QID desc";
            }

            return dal.ExecuteDataset(sql, param);
        }

        /// <summary>
        /// 根据梯队查询审核过的并且具有一定状态的咨询问题。
        /// </summary>
        public DataSet GetQuestionsByCIDAndState(decimal CID, decimal State)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            // STATE is always bound, but CID is bound only for a positive tier, so the same state
            // filter applies to one tier or to all tiers.
            param.Add("STATE", State, DbType.VarNumeric);

            string sql = "";
            if (CID > 0)
            {
                param.Add("CID", CID, DbType.VarNumeric);
                sql = "select * from T_ZX_QUESTION where CHECKED='true' and CID=@CID and STATE=@STATE order by TOPS desc,QID desc";
            }
            else
            {
                sql = "select * from T_ZX_QUESTION where CHECKED='true' and STATE=@STATE  order by TOPS desc,QID desc";
            }

            return dal.ExecuteDataset(sql, param);
        }

        /// <summary>
        /// 设置问题点击数加1。
        /// </summary>
        public int SetHits(decimal QID)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("QID", QID, DbType.VarNumeric);

            // The increment happens inside the UPDATE, so concurrent hits each add one instead of
            // writing back a value read earlier; the result is the number of rows changed, 0 for
            // an unknown QID.
            string sql = "update T_ZX_QUESTION set HITS=HITS+1 WHERE QID=@QID";

            return dal.ExecuteNonQuery(sql, param);
        }

        /// <summary>
        /// 设置问题回复数加1。
        /// </summary>
        public int  SetAnswers(decimal QID)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("QID", QID, DbType.VarNumeric);

            string sql = "update T_ZX_QUESTION set ANSWERS=ANSWERS+1 WHERE QID=@QID";

            return dal.ExecuteNonQuery(sql, param);
        }

        /// <summary>
        /// 删除问题后自动修改问题回复的回复数。
        /// </summary>
        public int SetAnswers2Del(decimal QID)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("QID", QID, DbType.VarNumeric);

            // Mirrors SetAnswers by lowering ANSWERS by one in place, and returns the number of
            // rows changed.
            string sql = "update T_ZX_QUESTION set ANSWERS=ANSWERS-1 WHERE QID=@QID";

            return dal.ExecuteNonQuery(sql, param);
        }

        /// <summary>
        /// 设置问题已经解决。
        /// </summary>
        public void SetState(decimal QID)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("QID", QID, DbType.VarNumeric);

            // The question is marked resolved first, then only its answers flagged ISQUESTION=1;
            // the row counts of both updates are discarded.
            string sql = "update T_ZX_QUESTION set STATE=1 WHERE QID=@QID";
            dal.ExecuteNonQuery(sql, param);

            QueryParameterCollection param1 = new QueryParameterCollection();
            param1.Add("QID", QID, DbType.VarNumeric);

            string sql1 = "update T_ZX_ANSWER set STATE=1 WHERE QID=@QID and ISQUESTION=1";
            dal.ExecuteNonQuery(sql1, param1);

            //改变答疑梯队中 问题数 和 已解决数
            PELVETRO.Model.Advice.Questions q = GetQuestions(QID);
            // The question is read back after both updates to learn its CID; if it is not found,
            // no tier count changes, but the two updates have already run.
            if (q != null)
            {
                PELVETRO.DAL.Advice.Ext.AdviceClassExtDA acda = new AdviceClassExtDA();
                acda.ChangeResolvedCount(q.CID);
            } 
        }

        /// <summary>
        /// 更改最新回复。
        /// </summary>
        public int UpdateLastAnswers(decimal QID, string username)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("QID", QID, DbType.VarNumeric);
            // ANSWERTIME is taken from the application server's clock, not the database's.
            param.Add("ANSWERTIME", DateTime.Now, DbType.DateTime);
            param.Add("ANSWERUSERNAME", username, DbType.AnsiString);

            string sql = "update T_ZX_QUESTION set ANSWERTIME=@ANSWERTIME,ANSWERUSERNAME=@ANSWERUSERNAME where QID=@QID";
            return dal.ExecuteNonQuery(sql, param);
        }

        /// <summary>
        /// 根据状态码和梯队查询结果
        /// </summary>
        /// <param name="CID"></param>
        /// <param name="checkState"></param>
        /// <returns></returns>
        public DataSet GetQuestionsByCIDAndChecked(decimal CID, string checkState)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            // checkState is compared as text with CHECKED, so it must match the stored form, such
            // as the 'true' that the other queries use.
            param.Add("CHECKED", checkState, DbType.AnsiString);

            string sql = "";
            if (CID > 0)
            {
                param.Add("CID", CID, DbType.VarNumeric);
                sql = "select * from T_ZX_QUESTION where CHECKED=@CHECKED and CID=@CID order by TOPS desc,QID desc";
            }
            else
            {
                sql = "select * from T_ZX_QUESTION where CHECKED=@CHECKED order by TOPS desc,QID desc";
            }

            return dal.ExecuteDataset(sql, param);
        }

        /// <summary>
        /// 根据梯队查询审核过的咨询问题
        /// </summary>
        public DataSet GetQuestionsByCID(decimal CID,int topnum)
        {
            QueryParameterCollection param = new QueryParameterCollection();

            string sql = "";
            param.Add("TOPNUM", topnum, DbType.VarNumeric);
            if (CID > 0)
            {
               
                param.Add("CID", CID, DbType.VarNumeric);
                // Oracle assigns rownum before ORDER BY at the same query level, so the sort sits
                // in the inner query and the outer query keeps the first @TOPNUM sorted rows; with
                // topnum 5 that is the first five by TOPS desc, then QID desc.
                sql = "select * from (select * from T_ZX_QUESTION where CHECKED='true' and CID=@CID order by TOPS desc,QID desc) where rownum<=@TOPNUM";
            }
            else
            {
                // A topnum of zero or below returns no rows here, because rownum starts at 1.
                sql = "select * from (select * from T_ZX_QUESTION where CHECKED='true' order by TOPS desc,QID desc) where rownum<=@TOPNUM";
            }

            return dal.ExecuteDataset(sql, param);
        }

        /// <summary>
        /// 根据栏目、梯队获得审核过的咨询问题
        /// </summary>
        public DataSet GetQuestionsList(string sectionId, decimal CID, decimal topNum, string isCommend, string isTops, string orders)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            string sql = "select * from T_ZX_QUESTION where CHECKED='true'";

            // A null, empty or "0" section and a CID of zero or below add no filter; a section
            // keeps the questions of its tiers.
            if (!string.IsNullOrEmpty(sectionId) && !sectionId.Trim().Equals("0"))
            {
                param.Add("SECTIONID", sectionId.Trim(), DbType.AnsiString);
                sql += " and CID in (select CID from T_ZX_CLASS where SECTIONID=@SECTIONID)";
            }
            if (CID > 0)
            {
                param.Add("CID", CID, DbType.VarNumeric);
                // When both a section and a CID are given, both conditions apply, so a CID outside
                // that section yields an empty result.
                sql += " and CID=@CID";
            }
            if (!string.IsNullOrEmpty(isCommend) && isCommend.Trim().Equals("1"))
            {
                // isCommend and isTops add a filter only when they trim to "1"; null or any other
                // value leaves the filter out.
                sql += " and COMMEND=1";
            }
            if (!string.IsNullOrEmpty(isTops) && isTops.Trim().Equals("1"))
            {
                sql += " and TOPS=1";
            }

            // Pinned questions come first and newer ones last; a caller's orders, with only word
            // characters, spaces, commas and dots kept, sort between them.
            string order = System.Text.RegularExpressions.Regex.Replace(orders ?? "", @"[^\w\s,\.]", "").Trim();
            // For example, orders "HITS desc" gives " order by TOPS desc,HITS desc,QID desc", and
            // null or empty orders gives " order by TOPS desc,QID desc".
            sql += " order by TOPS desc," + (order.Length > 0 ? order + "," : "") + "QID desc";

            // topNum 0 returns every match.
            if (topNum > 0)
            {
                param.Add("TOPNUM", topNum, DbType.VarNumeric);
                // Wrapping the whole ordered statement applies the cut after sorting; a negative
                // topNum also skips the wrap and returns every match.
                sql = "select * from (" + sql + ") where rownum<=@TOPNUM";
            }
            return dal.ExecuteDataset(sql, param);
        }
    }
}
