/*
 * Adds queries on T_ZX_ANSWER beyond the single-key methods inherited from AnswersDA: lookups by
 * question, category and review state, and marking an answer as adopted. Review state is held as
 * text in CHECKED, and ISQUESTION separates the row that carries the question itself (1) from
 * replies (0). Every method builds its SQL inline and passes its arguments as named parameters.
 */
using System.Data;
using HFFramework.Data;
using PELVETRO.Common;

namespace PELVETRO.DAL.Advice.Ext
{
    public class AnswersExtDA : AnswersDA
    {
        /// <summary>
        /// 根据类别ID，删除回复信息
        /// </summary>
        /// <param name="CID"></param>
        /// <returns></returns>
        public int DeleteAnswersByCID(decimal CID)
        {
            QueryParameterCollection para = new QueryParameterCollection();
            para.Add("CID", CID, DbType.VarNumeric);
            // Removes the answers to every question of the given category.
            string sql = "delete from T_ZX_ANSWER where QID in (select QID from T_ZX_QUESTION where CID=@CID)";
            return dal.ExecuteNonQuery(sql, para);
        }

        /// <summary>
        /// 根据问题编号及审核状态获取相关回复信息
        /// </summary>
        public DataSet GetAnswersByQID(decimal QID)
        {
            QueryParameterCollection para = new QueryParameterCollection();
            para.Add("QID", QID, DbType.VarNumeric);
            // Only rows whose CHECKED text is exactly 'true' are returned, lowest AID first; the
            // question row itself is not filtered out.
            string strSql = "select * from T_ZX_ANSWER where CHECKED='true' and QID=@QID order by AID";
            return dal.ExecuteDataset(strSql, para);
        }

        /// <summary>
        /// 设置回复是否被采纳
        /// </summary>
        /// <param name="AID"></param>
        /// <returns></returns>
        public int SetIsAdopted(decimal AID)
        {
            QueryParameterCollection para = new QueryParameterCollection();
            para.Add("AID", AID, DbType.VarNumeric);
            // Sets only this answer's flag; other answers to the same question keep their
            // ISADOPTED value.
            string sql = "update T_ZX_ANSWER set ISADOPTED=1 where AID=@AID";
            return dal.ExecuteNonQuery(sql, para);
        }

        /// <summary>
        /// 根据问题编号及审核状态获取相关回复信息
        /// </summary>
        public DataSet GetAnswersByQIDAndChecked(decimal QID, string checkState)
        {
            QueryParameterCollection para = new QueryParameterCollection();
            para.Add("QID", QID, DbType.VarNumeric);
            para.Add("CHECKED", checkState, DbType.AnsiString);
            // Unlike GetAnswersByQID, the review value comes from the caller, so it must match the
            // stored CHECKED text exactly.
            string strSql = "select * from T_ZX_ANSWER where CHECKED=@CHECKED and QID=@QID order by AID";
            return dal.ExecuteDataset(strSql, para);
        }

        /// <summary>
        /// 通过状态检索出咨询内容
        /// </summary>
        /// <param name="checkState">状态</param>
        /// <returns></returns>
        public DataSet GetAnswersByChecked(string checkState)
        {
            QueryParameterCollection para = new QueryParameterCollection();
            para.Add("CHECKED", checkState, DbType.AnsiString);
            // ISQUESTION=0 limits the result to replies, taken across all questions.
            string strSql = "select * from T_ZX_ANSWER where ISQUESTION=0 and CHECKED=@CHECKED order by AID";
            return dal.ExecuteDataset(strSql, para);
        }

        /// <summary>
        /// 根据问题ID查找相关咨询信息
        /// </summary>
        /// <param name="QID"></param>
        /// <returns></returns>
        public Model.Advice.Answers GetAnswersByQIDAndIsQuestion(decimal QID)
        {
            QueryParameterCollection para = new QueryParameterCollection();
            para.Add("QID", QID, DbType.VarNumeric);
            string sql = "select * from T_ZX_ANSWER where ISQUESTION=1 and QID=@QID";
            DataSet result = dal.ExecuteDataset(sql,para);
            // This takes two round trips: the query only finds the AID of the question row, then
            // GetAnswers on a separate AnswersDA loads and maps the full record. If several rows
            // have ISQUESTION=1 for the QID, the first one returned is used.
            if (result != null && result.Tables[0].Rows.Count > 0)
            {
                decimal AID = decimal.Parse(result.Tables[0].Rows[0]["AID"].ToString());
                AnswersDA answerDA = new AnswersDA();
                return answerDA.GetAnswers(AID);
            }
            else
            {
                return null;
            }
        }
    }
}
