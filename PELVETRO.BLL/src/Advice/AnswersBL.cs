/*
 * Wraps the advice answer data access for callers. Each instance method creates a new data-access
 * object for the call and returns its result unchanged, so instances share no state; the only
 * shared value is the static answerss field. Basic create, read, update, delete and key lookup go
 * through AnswersDA. Lookups by question, CID and check state, and the adopted flag, go through
 * AnswersExtDA. The static list path uses reload to decide whether to query AnswersDA again or
 * return the held DataSet.
 */
using System;
using PELVETRO.DAL;
using PELVETRO.Model;
using PELVETRO.Model.Advice;
using System.Data;
using PELVETRO.DAL.Advice.Ext;
using PELVETRO.DAL.Advice;


namespace PELVETRO.BLL.Advice
{
    public class AnswersBL
    {
        /// <summary>
        /// Static DataSet shared by every caller in the process; GETALLTZxAnswers returns it only
        /// when it is non-null and reload is false.
        /// </summary>
        private static DataSet answerss = null;

        /// <summary>
        /// Same as GETALLTZxAnswers(false), so it queries only while answerss is null.
        /// </summary>
        public static DataSet GetAllAnswerss()
        {
            return GETALLTZxAnswers(false);
        }
        /// <summary>
        /// 获取所有应答信息
        /// </summary>
        /// <returns></returns>
        public static DataSet GETALLTZxAnswers(bool reload)
        {
            // A true reload bypasses answerss and asks AnswersDA again, whatever answerss holds.
            if (answerss == null || reload)
            {
                AnswersDA answerssDA = new AnswersDA();
                return answerssDA.GETALLTZxAnswer();
            }
            return answerss;
        }

        /// <summary>
        /// 得到Answers主键
        /// </summary>
        public int GetPK()
        {
            AnswersDA answerssDA = new AnswersDA();
            return answerssDA.GetPK();
        }

        /// <summary>
        /// 添加应答信息表
        /// </summary>
        /// <param name="answers"></param>
        /// <returns></returns>
        public int Add(Answers answers)
        {
            AnswersDA answersDA = new AnswersDA();
            return answersDA.Add(answers);
        }

        /// <summary>
        /// 查询提问应答信息
        /// </summary>
        /// <param name="SID"></param>
        /// <returns></returns>
        public Answers GetAnswers(decimal SID)
        {
            AnswersDA answersDA = new AnswersDA();
            return answersDA.GetAnswers(SID);
        }

        /// <summary>
        /// 更改提问应答信息
        /// </summary>
        /// <param name="answers"></param>
        /// <returns></returns>
        public int UpdateAnswers(Answers answers)
        {
            AnswersDA answersDA = new AnswersDA();
            return answersDA.Update(answers);
        }

        /// <summary>
        /// 删除提问应答信息
        /// </summary>
        /// <param name="SID"></param>
        /// <returns></returns>
        public int DeleteAnswers(decimal SID)
        {
            AnswersDA answersDA = new AnswersDA();
            // The decimal is converted through its string form, so only whole values in int range
            // succeed: 42m becomes 42, while 42.5m, or 42.0m (which prints as "42.0"), throws
            // FormatException, and anything past int.MaxValue throws OverflowException.
            return answersDA.Delete(int.Parse(SID.ToString()));
        }

        /// <summary>
        /// 根据应答CID删除提问应答信息
        /// </summary>
        /// <param name="CID"></param>
        /// <returns></returns>
        public int DeleteAnswersByCID(decimal CID)
        {
            // Deletion by CID goes through AnswersExtDA rather than AnswersDA, and it passes the
            // decimal on as is instead of converting it to int.
            AnswersExtDA answersextDA = new AnswersExtDA();
            return answersextDA.DeleteAnswersByCID(CID);
        }
         /// <summary>
        /// 查询提问应答信息
        /// </summary>
        /// <param name="QID"></param>
        /// <returns></returns>
        public DataSet GetAnswersByQID(decimal QID)
        {
            AnswersExtDA answersextDA = new AnswersExtDA();
            return answersextDA.GetAnswersByQID(QID);
        }

        /// <summary>
        /// 设置应答被采纳状态
        /// </summary>
        /// <param name="AID"></param>
        /// <returns></returns>
        public int SetIsAdopted(decimal AID)
        {
            AnswersExtDA answersextDA = new AnswersExtDA();
            return answersextDA.SetIsAdopted(AID);
        }
 
        /// <summary>
        /// 根据QID和应答状态查询提问应答信息
        /// </summary>
        /// <param name="QID"></param>
        /// <param name="checkState"></param>
        /// <returns></returns>
        public DataSet GetAnswersByQIDAndChecked(decimal QID, String checkState)
        {
            AnswersExtDA answersextDA = new AnswersExtDA();
            return answersextDA.GetAnswersByQIDAndChecked(QID,checkState);
        }

        /// <summary>
        /// 根据应答状态查询提问应答信息
        /// </summary>
        /// <param name="checkState"></param>
        /// <returns></returns>
        public DataSet GetAnswersByChecked(string checkState)
        {
            AnswersExtDA answersextDA = new AnswersExtDA();
            return answersextDA.GetAnswersByChecked(checkState);
        }
        
        /// <summary>
        /// 根据提问SID获取问题的提问信息
        /// </summary>
        /// <param name="QID"></param>
        /// <returns></returns>
        public Answers GetAnswersByQIDAndIsQuestion(decimal QID)
        {
            // Returns a single Answers object for the QID, whereas GetAnswersByQID returns a
            // DataSet of rows.
            AnswersExtDA answersextDA = new AnswersExtDA();
            return answersextDA.GetAnswersByQIDAndIsQuestion(QID);
        }
    }
}
