/*
 * Reads and writes T_RL_LANGUAGE rows keyed by SID through the inherited dal helper. Add takes SID
 * straight from the model instead of a sequence, so the caller decides which SID a language entry
 * belongs to. Update, Delete and GETALLTRlLanguage all filter on SID alone, so each acts on every
 * row carrying that SID.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.OleDb;
using System.Data.SqlClient;
using PELVETRO.Model.PERSON;
using DAL;

using HFFramework.Data;
using PELVETRO.Model.Result;
namespace PELVETRO.DAL.PERSON
{
    public class T_RL_LANGUAGE_DA:DABase
    {
        #region
        const String ADD_TRlLanguage = "insert into T_RL_LANGUAGE  (SID,LANGUAGE,PROFICIENCY,EXAM_DATE,LANGUAGE_CERTIFICATE1,LANG_CERTIFICATE_AUTHORITY) values (@SID,@LANGUAGE,@PROFICIENCY,@ExamDate,@LanguageCertificate1,@LangCertificateAuthority)";
        /// <summary>
        /// SID appears in both SET and WHERE with the same value, so it never changes, and every
        /// row with that SID receives the same language fields.
        /// </summary>
        const String UPDATE_TRlLanguage = "update T_RL_LANGUAGE  set  SID=@SID,LANGUAGE=@LANGUAGE,PROFICIENCY=@PROFICIENCY,EXAM_DATE=@ExamDate,LANGUAGE_CERTIFICATE1=@LanguageCertificate1,LANG_CERTIFICATE_AUTHORITY=@LangCertificateAuthority where SID=@SID";
        const String DELETE_TRlLanguage = "delete from  T_RL_LANGUAGE  where SID=@SID";
        const String GET_ALL_TRlLanguage = "select * from  T_RL_LANGUAGE where SID=@SID";
        #endregion

        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="_param">新增项的Model</param>
        /// <returns>数据库受影响行数</returns>
        public int Add(PELVETRO.Model.PERSON.T_RL_LANGUAGE _param)
        {
            QueryParameterCollection parameterMap = new QueryParameterCollection();
            
            // SID is used as given; nothing here checks whether rows with that SID already exist.
            parameterMap.Add("SID", _param.SID, DbType.VarNumeric);
            parameterMap.Add("LANGUAGE", _param.LANGUAGE, DbType.AnsiString);
            parameterMap.Add("PROFICIENCY", _param.PROFICIENCY, DbType.AnsiString);
            // ExamDate is bound as DateTime to EXAM_DATE, the same way in Add and Update.
            parameterMap.Add("ExamDate", _param.ExamDate, DbType.DateTime);
            parameterMap.Add("LanguageCertificate1", _param.LanguageCertificate1,DbType.AnsiString);
            parameterMap.Add("LangCertificateAuthority", _param.LangCertificateAuthority,DbType.AnsiString);
            
            return dal.ExecuteNonQuery(ADD_TRlLanguage, parameterMap);
        }
        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="_param">修改项的Model</param>
        /// <returns>数据库受影响行数</returns>
        public int Update(PELVETRO.Model.PERSON.T_RL_LANGUAGE _param)
        {
            QueryParameterCollection parameterMap = new QueryParameterCollection();

            parameterMap.Add("SID", _param.SID, DbType.VarNumeric);
            parameterMap.Add("LANGUAGE", _param.LANGUAGE, DbType.AnsiString);
            parameterMap.Add("PROFICIENCY", _param.PROFICIENCY, DbType.AnsiString);
            parameterMap.Add("ExamDate", _param.ExamDate, DbType.DateTime);
            parameterMap.Add("LanguageCertificate1", _param.LanguageCertificate1, DbType.AnsiString);
            parameterMap.Add("LangCertificateAuthority", _param.LangCertificateAuthority, DbType.AnsiString);
            
            return dal.ExecuteNonQuery(UPDATE_TRlLanguage, parameterMap);
        }
        /// <summary>
        /// 删除某一行数据
        /// </summary>
        /// <param name="SID">关键字</param>
        /// <returns>受影响行数</returns>
        public int Delete(int SID)
        {
            QueryParameterCollection parameterMap = new QueryParameterCollection();
            parameterMap.Add("SID", SID, DbType.Decimal);
            // Removes all rows with this SID and returns how many were deleted.
            return dal.ExecuteNonQuery(DELETE_TRlLanguage, parameterMap);
        }
        /// <summary>
        /// 获取所有记录
        /// </summary>
        /// <returns></returns>
        public DataSet GETALLTRlLanguage(int SID)
        {
            QueryParameterCollection parameterMap = new QueryParameterCollection();
            parameterMap.Add("SID", SID, DbType.Decimal);
            // Despite the name, this returns only the language rows for one SID.
            return dal.ExecuteDataset(GET_ALL_TRlLanguage,parameterMap);
        }


    }
}
