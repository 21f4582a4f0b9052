/*
 * Stores and reads education history rows in T_RL_JY_LS, keyed by SID, through the inherited dal
 * helper. Add and Update bind every column from a T_RL_JY_LS model using camel-case parameter
 * names that differ from the column names, so the SQL strings and the parameter lists must change
 * together. GETALLTRlJy loads the rows for a comma-separated list of SIDs by building one
 * parameter per entry. GETsingle returns one SID's rows for an exact RECORDTIME as a DataTable
 * with display-label column names.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Model;
using PELVETRO.Model.PERSON;
namespace PELVETRO.DAL.PERSON
{
	/// <summary>
	/// 数据库访问类:T_RL_JY_LS_DA
	/// </summary>
	public class T_RL_JY_LS_DA : global::DAL.DABase
    {
        #region Predefined SQL

        /// <summary>
        /// Insert Script
        /// </summary>
        private const string ADD_TRlJy = "insert into T_RL_JY_LS  (SID,ADMISSION_DATE,GRADUATION_DATE,QUALIFICATION,ACADEMIC_STRUCTURE,UNIVERSITY,PROFESSIONAL,STUDY_FORM,DEGREE,DEGREE_GRANTING_DATE,DEGREE_GRANTING_UNIVERSITY) values (@SID,@AdmissionDate,@GraduationDate,@QUALIFICATION,@AcademicStructure,@UNIVERSITY,@PROFESSIONAL,@StudyForm,@DEGREE,@DegreeGrantingDate,@DegreeGrantingUniversity)";

        /// <summary>
        /// Update Script
        /// </summary>
        private const string UPDATE_TRlJy = "update T_RL_JY_LS  set  SID=@SID,ADMISSION_DATE=@AdmissionDate,GRADUATION_DATE=@GraduationDate,QUALIFICATION=@QUALIFICATION,ACADEMIC_STRUCTURE=@AcademicStructure,UNIVERSITY=@UNIVERSITY,PROFESSIONAL=@PROFESSIONAL,STUDY_FORM=@StudyForm,DEGREE=@DEGREE,DEGREE_GRANTING_DATE=@DegreeGrantingDate,DEGREE_GRANTING_UNIVERSITY=@DegreeGrantingUniversity where SID=@SID";

        /// <summary>
        /// Delete Script
        /// </summary>
        private const string DELETE_TRlJy = "delete from  T_RL_JY_LS  where SID=@SID";
           
        /// <summary>
        /// Get All Script
        /// </summary>
        private const string GET_ALL_TRlJy = "select * from  T_RL_JY_LS where SID in (@SID)";

        private const string singlesql = @"select SID as 用户ID,ADMISSION_DATE as 入学时间,GRADUATION_DATE as 毕业时间,QUALIFICATION as 学历,ACADEMIC_STRUCTURE as 学制,UNIVERSITY as 学校名称,PROFESSIONAL as 专业名称,STUDY_FORM as 学习方式,DEGREE as 学位,DEGREE_GRANTING_DATE as 学位授予时间,DEGREE_GRANTING_UNIVERSITY as 学位授予学校名称,RECORDTIME as 记录时间 from T_RL_JY_LS where sid=@sid and RECORDTIME=@dt1";
        #endregion

        #region Function

        /// <summary>
        /// 增加数据
        /// </summary>    
        public int Add(T_RL_JY_LS _param)
        {

            QueryParameterCollection _params = new QueryParameterCollection();
            // SID is taken from the model and not from a sequence, so the caller supplies the key.
            _params.Add("SID", _param.SID, DbType.VarNumeric);
            _params.Add("AdmissionDate", _param.AdmissionDate, DbType.DateTime);
            _params.Add("GraduationDate", _param.GraduationDate, DbType.DateTime);
            _params.Add("QUALIFICATION", _param.QUALIFICATION, DbType.AnsiString);
            _params.Add("AcademicStructure", _param.AcademicStructure, DbType.AnsiString);
            _params.Add("UNIVERSITY", _param.UNIVERSITY, DbType.AnsiString);
            _params.Add("PROFESSIONAL", _param.PROFESSIONAL, DbType.AnsiString);
            _params.Add("StudyForm", _param.StudyForm, DbType.AnsiString);
            _params.Add("DEGREE", _param.DEGREE, DbType.AnsiString);
            _params.Add("DegreeGrantingDate", _param.DegreeGrantingDate, DbType.DateTime);
            _params.Add("DegreeGrantingUniversity", _param.DegreeGrantingUniversity, DbType.AnsiString);
            return dal.ExecuteNonQuery(ADD_TRlJy, _params);
        }

        /// <summary>
        /// 更新数据
        /// </summary>    
        public int Update(T_RL_JY_LS _param)
        {
        
			QueryParameterCollection _params = new QueryParameterCollection();
            // SID is both set and matched in the WHERE clause, so every row that has this SID
            // receives the same values.
            _params.Add("SID", _param.SID, DbType.VarNumeric);
            _params.Add("AdmissionDate", _param.AdmissionDate, DbType.DateTime);
            _params.Add("GraduationDate", _param.GraduationDate, DbType.DateTime);
            _params.Add("QUALIFICATION", _param.QUALIFICATION, DbType.AnsiString);
            _params.Add("AcademicStructure", _param.AcademicStructure, DbType.AnsiString);
            _params.Add("UNIVERSITY", _param.UNIVERSITY, DbType.AnsiString);
            _params.Add("PROFESSIONAL", _param.PROFESSIONAL, DbType.AnsiString);
            _params.Add("StudyForm", _param.StudyForm, DbType.AnsiString);
            _params.Add("DEGREE", _param.DEGREE, DbType.AnsiString);
            _params.Add("DegreeGrantingDate", _param.DegreeGrantingDate, DbType.DateTime);
            _params.Add("DegreeGrantingUniversity", _param.DegreeGrantingUniversity, DbType.AnsiString);
            return dal.ExecuteNonQuery(UPDATE_TRlJy, _params);
        }

           /// <summary>
           /// 删除数据
           /// </summary>
        public int Delete(int SID)
        {
            
            QueryParameterCollection _params = new QueryParameterCollection();
            // Deletes by SID alone, so all rows carrying that SID are removed in one call.
            _params.Add("SID", SID, DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_TRlJy, _params);
        }

        /// <summary>
        /// 返回DataSet
        /// </summary>     
        public DataSet GETALLTRlJy(string SID)
        {
            // A null SID is treated as an empty string, which splits into one empty entry, so the
            // query still runs with a single placeholder instead of an empty IN list.
            string[] ids = (SID ?? "").Split(',');
            QueryParameterCollection _params = new QueryParameterCollection();
            string names = "";
            for (int i = 0; i < ids.Length; i++)
            {
                if (i > 0)
                    names += ",";
                names += "@SID" + i;
                // Each entry is trimmed of spaces and then of single quotes, so the input "3, '7'"
                // produces the placeholders "@SID0,@SID1", bound to "3" and "7". The values are
                // bound as ANSI strings, which leaves the comparison with SID to the database.
                _params.Add("SID" + i, ids[i].Trim().Trim('\''), DbType.AnsiString);
            }
            // Only the generated placeholder names are concatenated into the SQL, so the ID text
            // itself is not placed in the statement.
            return dal.ExecuteDataset("select * from  T_RL_JY_LS where SID in (" + names + ")", _params);
        }

        public DataTable GETsingle(int sid, System.DateTime dt1)
        {
            QueryParameterCollection _params = new QueryParameterCollection();
            _params.Add("sid", sid, DbType.VarNumeric);
            // dt1 must equal RECORDTIME exactly, including the time part, for a row to match.
            _params.Add("dt1", dt1, DbType.DateTime);
            // dt stays null when the dataset is null; otherwise the first table is returned even
            // when it has no rows.
            DataTable dt = null;
            DataSet ds = dal.ExecuteDataset(singlesql, _params);
            if (ds != null)
                dt = ds.Tables[0];
            return dt;
        }

        #endregion
	}
}
