/*
 * Reads and writes rows of T_SYS_USERDETAIL, the per-user detail table keyed by SID. Each public
 * method builds a QueryParameterCollection whose names match the @-placeholders of one SQL
 * constant, passes both to the inherited dal helper and returns that helper's result unchanged.
 * Add writes every column, and Update rewrites only the profile columns and ORG_SID.
 * UpdateUserState changes STATE by itself. After insert, this class never touches REGISTER_TYPE,
 * RECORD_DATE or the AUDIT_ columns, and STATE changes only through UpdateUserState.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Model.Manager;

namespace PELVETRO.DAL.Manager
{
    /// <summary>
    /// 用户详细信息数据访问类。
    /// </summary>
    public class UserDetailDA : global::DAL.DABase
    {


        #region 基本信息

        private const string ADD_TSysUserdetail = "insert into T_SYS_USERDETAIL  " +
            "(SID,USERNAME,SEX,BIRTHDAY,NATIVEPLACE,NATION,ZJMM,HEADSHIP,DISTINCTION,TELEPHONE,MOBILE,FAX,EMAIL,PHOTO,DUTY_FLAG,CORP_NAME,DEPARTMENT,CERTIFICATE_TYPE,CERTIFICATE_NO,GRADE,SPECIALITY,RECORD_DATE,STATE,REGISTER_TYPE,AUDIT_OPINION,AUDIT_RES,AUDIT_USERID,AUDIT_DATE,ORG_SID) " +
            "values (@SID,@USERNAME,@SEX,@BIRTHDAY,@NATIVEPLACE,@NATION,@ZJMM,@HEADSHIP,@DISTINCTION,@TELEPHONE,@MOBILE,@FAX,@EMAIL,@PHOTO,@DutyFlag,@CorpName,@DEPARTMENT,@CertificateType,@CertificateNo,@GRADE,@SPECIALITY,@RecordDate,@STATE,@RegisterType,@AuditOpinion,@AuditRes,@AuditUserid,@AuditDate,@OrgSid)";

        /// <summary>
        /// SID, RECORD_DATE, STATE, REGISTER_TYPE and the AUDIT_ columns are left out of the SET
        /// list, so Update keeps their stored values. STATE is changed through
        /// UPDATE_USERDETAIL_STATE instead.
        /// </summary>
        private const string UPDATE_TSysUserdetail = @"update T_SYS_USERDETAIL  set    USERNAME=@USERNAME, SEX=@SEX, 
                    BIRTHDAY=@BIRTHDAY, NATIVEPLACE=@NATIVEPLACE, NATION=@NATION, ZJMM=@ZJMM, HEADSHIP=@HEADSHIP, 
                    DISTINCTION=@DISTINCTION, TELEPHONE=@TELEPHONE, MOBILE=@MOBILE, FAX=@FAX, EMAIL=@EMAIL, PHOTO=@PHOTO, 
                    DUTY_FLAG=@DutyFlag, CORP_NAME=@CorpName, DEPARTMENT=@DEPARTMENT, CERTIFICATE_TYPE=@CertificateType, 
                    CERTIFICATE_NO=@CertificateNo, GRADE=@GRADE, SPECIALITY=@SPECIALITY,ORG_SID=@OrgSid WHERE SID=@sid";

        private const string DELETE_TSysUserdetail = "delete from  T_SYS_USERDETAIL  where SID=@sid";

        /// <summary>
        /// 根据SID取得个人详细信息 
        /// </summary>
        private const string GET_USERDETAIL = "select * from T_SYS_USERDETAIL  where SID=@sid";

        private const string UPDATE_USERDETAIL_STATE = "update T_SYS_USERDETAIL  set state=@state where SID=@sid";

        #endregion

        #region 数据增加

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(PELVETRO.Model.Manager.UserDetail _param)
        {
            // Parameters follow the placeholder order of ADD_TSysUserdetail. The numeric ids SID,
            // AuditUserid and OrgSid go as VarNumeric, the three dates as DateTime, and every
            // other field as AnsiString.
            QueryParameterCollection _parameters = new QueryParameterCollection();
            _parameters.Add("SID", _param.SID, DbType.VarNumeric);
            _parameters.Add("USERNAME", _param.USERNAME, DbType.AnsiString);
            _parameters.Add("SEX", _param.SEX, DbType.AnsiString);
            _parameters.Add("BIRTHDAY", _param.BIRTHDAY, DbType.DateTime);
            _parameters.Add("NATIVEPLACE", _param.NATIVEPLACE, DbType.AnsiString);
            _parameters.Add("NATION", _param.NATION, DbType.AnsiString);
            _parameters.Add("ZJMM", _param.ZJMM, DbType.AnsiString);
            _parameters.Add("HEADSHIP", _param.HEADSHIP, DbType.AnsiString);
            _parameters.Add("DISTINCTION", _param.DISTINCTION, DbType.AnsiString);
            _parameters.Add("TELEPHONE", _param.TELEPHONE, DbType.AnsiString);
            _parameters.Add("MOBILE", _param.MOBILE, DbType.AnsiString);
            _parameters.Add("FAX", _param.FAX, DbType.AnsiString);
            _parameters.Add("EMAIL", _param.EMAIL, DbType.AnsiString);
            _parameters.Add("PHOTO", _param.PHOTO, DbType.AnsiString);
            _parameters.Add("DutyFlag", _param.DutyFlag, DbType.AnsiString);
            _parameters.Add("CorpName", _param.CorpName, DbType.AnsiString);
            _parameters.Add("DEPARTMENT", _param.DEPARTMENT, DbType.AnsiString);
            _parameters.Add("CertificateType", _param.CertificateType, DbType.AnsiString);
            _parameters.Add("CertificateNo", _param.CertificateNo, DbType.AnsiString);
            _parameters.Add("GRADE", _param.GRADE, DbType.AnsiString);
            _parameters.Add("SPECIALITY", _param.SPECIALITY, DbType.AnsiString);
            _parameters.Add("RecordDate", _param.RecordDate, DbType.DateTime);
            _parameters.Add("STATE", _param.STATE, DbType.AnsiString);
            _parameters.Add("RegisterType", _param.RegisterType, DbType.AnsiString);
            _parameters.Add("AuditOpinion", _param.AuditOpinion, DbType.AnsiString);
            _parameters.Add("AuditRes", _param.AuditRes, DbType.AnsiString);
            _parameters.Add("AuditUserid", _param.AuditUserid, DbType.VarNumeric);
            _parameters.Add("AuditDate", _param.AuditDate, DbType.DateTime);
            _parameters.Add("OrgSid", _param.OrgSid, DbType.VarNumeric);
            return dal.ExecuteNonQuery(ADD_TSysUserdetail, _parameters);
        }
        #endregion

        #region 数据更新

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(PELVETRO.Model.Manager.UserDetail _param)
        {
            // SID is added last because it only serves as the WHERE key and is never rewritten.
            // OrgSid is included, so Update can reassign a user's detail row to a different
            // ORG_SID.
            QueryParameterCollection _parameters = new QueryParameterCollection();
            _parameters.Add("USERNAME", _param.USERNAME, DbType.AnsiString);
            _parameters.Add("SEX", _param.SEX, DbType.AnsiString);
            _parameters.Add("BIRTHDAY", _param.BIRTHDAY, DbType.DateTime);
            _parameters.Add("NATIVEPLACE", _param.NATIVEPLACE, DbType.AnsiString);
            _parameters.Add("NATION", _param.NATION, DbType.AnsiString);
            _parameters.Add("ZJMM", _param.ZJMM, DbType.AnsiString);
            _parameters.Add("HEADSHIP", _param.HEADSHIP, DbType.AnsiString);
            _parameters.Add("DISTINCTION", _param.DISTINCTION, DbType.AnsiString);
            _parameters.Add("TELEPHONE", _param.TELEPHONE, DbType.AnsiString);
            _parameters.Add("MOBILE", _param.MOBILE, DbType.AnsiString);
            _parameters.Add("FAX", _param.FAX, DbType.AnsiString);
            _parameters.Add("EMAIL", _param.EMAIL, DbType.AnsiString);
            _parameters.Add("PHOTO", _param.PHOTO, DbType.AnsiString);
            _parameters.Add("DutyFlag", _param.DutyFlag, DbType.AnsiString);
            _parameters.Add("CorpName", _param.CorpName, DbType.AnsiString);
            _parameters.Add("DEPARTMENT", _param.DEPARTMENT, DbType.AnsiString);
            _parameters.Add("CertificateType", _param.CertificateType, DbType.AnsiString);
            _parameters.Add("CertificateNo", _param.CertificateNo, DbType.AnsiString);
            _parameters.Add("GRADE", _param.GRADE, DbType.AnsiString);
            _parameters.Add("SPECIALITY", _param.SPECIALITY, DbType.AnsiString);
            _parameters.Add("OrgSid", _param.OrgSid, DbType.VarNumeric);
            _parameters.Add("SID", _param.SID, DbType.VarNumeric);
            return dal.ExecuteNonQuery(UPDATE_TSysUserdetail, _parameters);
        }
        #endregion

        #region 数据删除

        /// <summary>
        ///  数据删除 
        /// </summary>
        public int Delete(decimal sid)
        {
            QueryParameterCollection _parameters = new QueryParameterCollection();
            // Unlike Add, the key is bound as DbType.Decimal, matching the decimal argument.
            _parameters.Add("sid", sid, DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_TSysUserdetail, _parameters);
        }
        /// <summary>
        /// Returns the whole DataSet from the select * query rather than a single row, so callers
        /// take Tables[0] themselves. The columns are whatever T_SYS_USERDETAIL holds.
        /// </summary>
        public DataSet GetUserDetailBySID(decimal user_sid)
        {
            QueryParameterCollection _parameters = new QueryParameterCollection();
            _parameters.Add("sid", user_sid, DbType.Decimal);
            return dal.ExecuteDataset(GET_USERDETAIL, _parameters);
        }
        #endregion

        #region 数据更新

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int UpdateUserState(decimal sid, string state)
        {
            // Changes only STATE for one SID. The state text is passed through as given, with no
            // check against a set of allowed values.
            QueryParameterCollection _parameters = new QueryParameterCollection();
            _parameters.Add("state", state, DbType.AnsiString);
            _parameters.Add("sid", sid, DbType.Decimal);
            return dal.ExecuteNonQuery(UPDATE_USERDETAIL_STATE, _parameters);
        }

        #endregion

    }
}
