/*
 * Stores education history rows in T_RL_JY: admission and graduation dates, qualification, school,
 * major, study form and degree details. Add and Update bind the same eleven parameters to an
 * insert or to an update matched on SID. Delete removes by SID, and GETALLTRlJy reads back the
 * rows carrying one SID. All statements run through the inherited dal helper, and each method
 * returns its result with no further processing.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Model.PERSON;

namespace PELVETRO.DAL.PERSON
{
    /// <summary>
    /// 人员教育经历数据访问类。
    /// </summary>
    public class T_RL_JY_DA : global::DAL.DABase
    {

        #region 基本信息

        private const string ADD_TRlJy = "insert into T_RL_JY  " +
            "(SID,ADMISSION_DATE,GRADUATION_DATE,QUALIFICATION,ACADEMIC_STRUCTURE,UNIVERSITY,PROFESSIONAL,STUDY_FORM,DEGREE,DEGREE_GRANTING_DATE,DEGREE_GRANTING_UNIVERSITY) " +
            "values (@SID,@AdmissionDate,@GraduationDate,@QUALIFICATION,@AcademicStructure,@UNIVERSITY,@PROFESSIONAL,@StudyForm,@DEGREE,@DegreeGrantingDate,@DegreeGrantingUniversity)";

        /// <summary>
        /// SID appears in both SET and WHERE with the same value, so the key is written back to
        /// itself and never changes. Every other column is overwritten from the model.
        /// </summary>
        private const string UPDATE_TRlJy = "update T_RL_JY  set " +
            " SID=@SID,ADMISSION_DATE=@AdmissionDate,GRADUATION_DATE=@GraduationDate,QUALIFICATION=@QUALIFICATION,ACADEMIC_STRUCTURE=@AcademicStructure,UNIVERSITY=@UNIVERSITY,PROFESSIONAL=@PROFESSIONAL,STUDY_FORM=@StudyForm,DEGREE=@DEGREE,DEGREE_GRANTING_DATE=@DegreeGrantingDate,DEGREE_GRANTING_UNIVERSITY=@DegreeGrantingUniversity" +
            " where SID=@SID";

        private const string DELETE_TRlJy = "delete from  T_RL_JY  where SID=@SID";

        /// <summary>
        /// Despite the constant's name, this query filters by SID and returns only the rows for
        /// that one key, not the whole table.
        /// </summary>
        private const string GET_ALL_TRlJy = "select * from  T_RL_JY where SID=@SID";

        #endregion

        #region 数据增加

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(PELVETRO.Model.PERSON.T_RL_JY _param)
        {
            QueryParameterCollection _parameters = new QueryParameterCollection();
            // The three dates are bound as DateTime and SID as VarNumeric; all other fields go as
            // AnsiString.
            _parameters.Add("SID", _param.SID, DbType.VarNumeric);
            _parameters.Add("AdmissionDate", _param.AdmissionDate, DbType.DateTime);
            _parameters.Add("GraduationDate", _param.GraduationDate, DbType.DateTime);
            _parameters.Add("QUALIFICATION", _param.QUALIFICATION, DbType.AnsiString);
            _parameters.Add("AcademicStructure", _param.AcademicStructure, DbType.AnsiString);
            _parameters.Add("UNIVERSITY", _param.UNIVERSITY, DbType.AnsiString);
            _parameters.Add("PROFESSIONAL", _param.PROFESSIONAL, DbType.AnsiString);
            _parameters.Add("StudyForm", _param.StudyForm, DbType.AnsiString);
            _parameters.Add("DEGREE", _param.DEGREE, DbType.AnsiString);
            _parameters.Add("DegreeGrantingDate", _param.DegreeGrantingDate, DbType.DateTime);
            _parameters.Add("DegreeGrantingUniversity", _param.DegreeGrantingUniversity, DbType.AnsiString);
            return dal.ExecuteNonQuery(ADD_TRlJy, _parameters);
        }
        #endregion

        #region 数据更新

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(T_RL_JY _param)
        {
            QueryParameterCollection _parameters = new QueryParameterCollection();
            // The bindings are the same as in Add; here SID picks the row to overwrite.
            _parameters.Add("SID", _param.SID, DbType.VarNumeric);
            _parameters.Add("AdmissionDate", _param.AdmissionDate, DbType.DateTime);
            _parameters.Add("GraduationDate", _param.GraduationDate, DbType.DateTime);
            _parameters.Add("QUALIFICATION", _param.QUALIFICATION, DbType.AnsiString);
            _parameters.Add("AcademicStructure", _param.AcademicStructure, DbType.AnsiString);
            _parameters.Add("UNIVERSITY", _param.UNIVERSITY, DbType.AnsiString);
            _parameters.Add("PROFESSIONAL", _param.PROFESSIONAL, DbType.AnsiString);
            _parameters.Add("StudyForm", _param.StudyForm, DbType.AnsiString);
            _parameters.Add("DEGREE", _param.DEGREE, DbType.AnsiString);
            _parameters.Add("DegreeGrantingDate", _param.DegreeGrantingDate, DbType.DateTime);
            _parameters.Add("DegreeGrantingUniversity", _param.DegreeGrantingUniversity, DbType.AnsiString);
            return dal.ExecuteNonQuery(UPDATE_TRlJy, _parameters);
        }
        #endregion

        #region 数据删除

        /// <summary>
        ///  数据删除 
        /// </summary>
        public int Delete(int SID)
        {
            QueryParameterCollection _parameters = new QueryParameterCollection();
            // The int key is bound with DbType.Decimal for the numeric SID column.
            _parameters.Add("SID", SID, DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_TRlJy, _parameters);
        }
        #endregion


        #region 数据获得

        /// <summary>
        /// Wraps GET_ALL_TRlJy; callers receive a DataSet and must read Tables[0] themselves.
        /// </summary>
        public DataSet GETALLTRlJy(int SID)
        {
            QueryParameterCollection _parameters = new QueryParameterCollection();
            _parameters.Add("SID", SID, DbType.Decimal);
            return dal.ExecuteDataset(GET_ALL_TRlJy, _parameters);
        }
        #endregion
    }
}
