/*
 * Maintains rows of T_RL_XXUSERINFO through the inherited dal helper, with reads that limit users
 * to an organisation subtree. Add draws the next key from the T_RL_XXUSERINFO_ID sequence through
 * getProject_id, inserts the row under that key and returns the key, so callers learn the new SID
 * from the return value. Update and Delete work on SID, and GETTRlXxuserinfo returns a single row.
 * GETALLTRlXxuserinfo and GETALL walk the t_sys_org tree downward from a given org with Oracle's
 * START WITH / CONNECT BY before they filter users.
 */
using System;
using System.Data;
using HFFramework.Data;
using DAL;
using PELVETRO.Model.PERSON;

namespace PELVETRO.DAL.PERSON
{
    public class T_RL_XXUSERINFO_DA : DABase
    {
        #region sql

        /// <summary>
        /// RECORD_ID is written only on insert; the update statement below leaves it out.
        /// </summary>
        private const string ADD_TRlXxuserinfo = "insert into T_RL_XXUSERINFO(SID,ORG_ID,USERNAME,REALNAME,POSTNAME,SEX,BIRTHDAY,ORIGIN,NATION,POLITICAL_STATUS,IDNUMBLE,QULIFICATION,DEGREE,LANGUAGE,WORKUNIT,WORKSTATUS,TECHNIQUE_HEADSHIP,PROFSSIONAL_REALM,PROFSSIONAL_EXPERTISE,MAINPERFOMANCE,POST_ADDRESS,POSTCODE,TELEPHONE,FAX,EMAIL,MOBILE_PHONE,RECORD_ID) values (@SID,@OrgId,@USERNAME,@REALNAME,@POSTNAME,@SEX,@BIRTHDAY,@ORIGIN,@NATION,@PoliticalStatus,@IDNUMBLE,@QULIFICATION,@DEGREE,@LANGUAGE,@WORKUNIT,@WORKSTATUS,@TechniqueHeadship,@ProfssionalRealm,@ProfssionalExpertise,@MAINPERFOMANCE,@PostAddress,@POSTCODE,@TELEPHONE,@FAX,@EMAIL,@MobilePhone,@RECORDID)";

        /// <summary>
        /// RECORD_ID is not in this column list, so an update keeps the stored value. SID is both
        /// set and matched, so the key never changes.
        /// </summary>
        private const string UPDATE_TRlXxuserinfo = "update T_RL_XXUSERINFO  set  SID=@SID,ORG_ID=@OrgId,USERNAME=@USERNAME,REALNAME=@REALNAME,POSTNAME=@POSTNAME,SEX=@SEX,BIRTHDAY=@BIRTHDAY,ORIGIN=@ORIGIN,NATION=@NATION,POLITICAL_STATUS=@PoliticalStatus,IDNUMBLE=@IDNUMBLE,QULIFICATION=@QULIFICATION,DEGREE=@DEGREE,LANGUAGE=@LANGUAGE,WORKUNIT=@WORKUNIT,WORKSTATUS=@WORKSTATUS,TECHNIQUE_HEADSHIP=@TechniqueHeadship,PROFSSIONAL_REALM=@ProfssionalRealm,PROFSSIONAL_EXPERTISE=@ProfssionalExpertise,MAINPERFOMANCE=@MAINPERFOMANCE,POST_ADDRESS=@PostAddress,POSTCODE=@POSTCODE,TELEPHONE=@TELEPHONE,FAX=@FAX,EMAIL=@EMAIL,MOBILE_PHONE=@MobilePhone WHERE SID=@SID";

        private const string DELETE_TRlXxuserinfo = "delete from  T_RL_XXUSERINFO  where SID=@SID";

        private const string GET_ALL_TRlXxuserinfo  = "select * from  T_RL_XXUSERINFO where org_id in (select org_sid from t_sys_userdetail where org_sid in (select b.org_sid from t_sys_userinfo a, t_sys_userdetail b,(select org_sid,org_name from t_sys_org  start with org_sid=@orgsid  connect by  prior org_sid=org_psid) c where  a.sid = b.sid and b.org_sid = c.org_sid ))";

        private const string GET_TRlXxuserinfo = "select * from T_RL_XXUSERINFO where SID=@SID";

        /// <summary>
        /// 获取所有关于@orgsid机构用户,可使用SID以及USERNAME模糊查询
        /// </summary>
        private const string GET_TRl = "select * from  T_RL_XXUSERINFO where (RECORD_ID=@SID or RECORD_ID IN (select sid from t_sys_userdetail where corp_name in (select org_name from t_sys_org where RECORD_ID IN (select sid from t_sys_userdetail where org_id in (select b.org_sid from t_sys_userinfo a, t_sys_userdetail b,(select org_sid,org_name from t_sys_org  start with org_sid=@orgsid  connect by  prior org_sid=org_psid) c where  a.sid = b.sid and b.org_sid = c.org_sid )) AND (USERNAME LIKE '%@STR1%' OR WORKUNIT LIKE '%@STR1%')";

        #endregion


        /// <summary>
        /// Each execution consumes one sequence value, whether or not a row is later inserted with
        /// it.
        /// </summary>
        private const string project_idstr = "select T_RL_XXUSERINFO_ID.nextval from dual";
        public int getProject_id()
        {
            DataSet ds = new DataSet();
            ds = dal.ExecuteDataset(project_idstr);
            // Reads the first column of the single row. A value outside Int32 range makes
            // Convert.ToInt32 throw OverflowException.
            return Convert.ToInt32(ds.Tables[0].Rows[0].ItemArray[0]);

        }

      
		

        /// <summary>
        /// 添加TRlXxuserinfo
        /// </summary>
        /// <param name="_param"></param>
        /// <returns>int</returns>
        public int Add(T_RL_XXUSERINFO _param)
        {
            // The key is drawn before the insert and used in place of _param.SID. If the insert
            // then fails, that sequence value stays consumed.
            int returnValue =getProject_id();
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("SID", Convert.ToDecimal(returnValue), DbType.VarNumeric);
            parameters.Add("OrgId", _param.OrgId, DbType.VarNumeric);
            parameters.Add("USERNAME", _param.USERNAME, DbType.AnsiString);
            parameters.Add("REALNAME", _param.REALNAME, DbType.AnsiString);
            parameters.Add("POSTNAME", _param.POSTNAME, DbType.AnsiString);
            parameters.Add("SEX", _param.SEX, DbType.AnsiString);
            // BIRTHDAY goes through Convert.ToDateTime, so a value that cannot be converted throws
            // before the insert runs.
            parameters.Add("BIRTHDAY", Convert.ToDateTime(_param.BIRTHDAY), DbType.DateTime);
            parameters.Add("ORIGIN", _param.ORIGIN, DbType.AnsiString);
            parameters.Add("NATION", _param.NATION, DbType.AnsiString);
            parameters.Add("PoliticalStatus", _param.PoliticalStatus, DbType.AnsiString);
            parameters.Add("IDNUMBLE", _param.IDNUMBLE, DbType.AnsiString);
            parameters.Add("QULIFICATION", _param.QULIFICATION, DbType.AnsiString);
            parameters.Add("DEGREE", _param.DEGREE, DbType.AnsiString);
            parameters.Add("LANGUAGE", _param.LANGUAGE, DbType.AnsiString);
            parameters.Add("WORKUNIT", _param.WORKUNIT, DbType.AnsiString);
            parameters.Add("WORKSTATUS", _param.WORKSTATUS, DbType.AnsiString);
            parameters.Add("TechniqueHeadship", _param.TechniqueHeadship, DbType.AnsiString);
            parameters.Add("ProfssionalRealm", _param.ProfssionalRealm, DbType.AnsiString);
            parameters.Add("ProfssionalExpertise", _param.ProfssionalExpertise, DbType.AnsiString);
            parameters.Add("MAINPERFOMANCE", _param.MAINPERFOMANCE, DbType.AnsiString);
            parameters.Add("PostAddress", _param.PostAddress, DbType.AnsiString);
            parameters.Add("POSTCODE", _param.POSTCODE, DbType.AnsiString);
            parameters.Add("TELEPHONE", _param.TELEPHONE, DbType.AnsiString);
            parameters.Add("FAX", _param.FAX,DbType.AnsiString);
            parameters.Add("EMAIL", _param.EMAIL,DbType.AnsiString);
            parameters.Add("MobilePhone", _param.MobilePhone, DbType.AnsiString);
            // The parameter name is RECORDID, without the underscore, to match @RECORDID in the
            // insert text.
            parameters.Add("RECORDID", _param.RECORD_ID, DbType.VarNumeric);

            // The affected-row count is stored in rr, and the method returns the new key instead.
            int rr =  dal.ExecuteNonQuery(ADD_TRlXxuserinfo, parameters);

            // Callers receive the generated SID, which they can pass to Update, Delete or
            // GETTRlXxuserinfo.
            return returnValue;
        }

        /// <summary>
        /// 更新TRlXxuserinfo
        /// </summary>
        /// <param name="_param"></param>
        /// <returns>int</returns>
        public int Update(T_RL_XXUSERINFO _param)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            // SID comes from the caller here, unlike Add, and it selects the row to rewrite.
            parameters.Add("SID", _param.SID, DbType.VarNumeric);
            parameters.Add("OrgId", _param.OrgId, DbType.VarNumeric);
            parameters.Add("USERNAME", _param.USERNAME, DbType.AnsiString);
            parameters.Add("REALNAME", _param.REALNAME, DbType.AnsiString);
            parameters.Add("POSTNAME", _param.POSTNAME, DbType.AnsiString);
            parameters.Add("SEX", _param.SEX, DbType.AnsiString);
            // Unlike Add, BIRTHDAY is bound as given, without Convert.ToDateTime.
            parameters.Add("BIRTHDAY", _param.BIRTHDAY, DbType.DateTime);
            parameters.Add("ORIGIN", _param.ORIGIN, DbType.AnsiString);
            parameters.Add("NATION", _param.NATION, DbType.AnsiString);
            parameters.Add("PoliticalStatus", _param.PoliticalStatus, DbType.AnsiString);
            parameters.Add("IDNUMBLE", _param.IDNUMBLE, DbType.AnsiString);
            parameters.Add("QULIFICATION", _param.QULIFICATION, DbType.AnsiString);
            parameters.Add("DEGREE", _param.DEGREE, DbType.AnsiString);
            parameters.Add("LANGUAGE", _param.LANGUAGE, DbType.AnsiString);
            parameters.Add("WORKUNIT", _param.WORKUNIT, DbType.AnsiString);
            parameters.Add("WORKSTATUS", _param.WORKSTATUS, DbType.AnsiString);
            parameters.Add("TechniqueHeadship", _param.TechniqueHeadship, DbType.AnsiString);
            parameters.Add("ProfssionalRealm", _param.ProfssionalRealm, DbType.AnsiString);
            parameters.Add("ProfssionalExpertise", _param.ProfssionalExpertise, DbType.AnsiString);
            parameters.Add("MAINPERFOMANCE", _param.MAINPERFOMANCE, DbType.AnsiString);
            parameters.Add("PostAddress", _param.PostAddress, DbType.AnsiString);
            parameters.Add("POSTCODE", _param.POSTCODE, DbType.AnsiString);
            parameters.Add("TELEPHONE", _param.TELEPHONE, DbType.AnsiString);
            parameters.Add("FAX", _param.FAX,DbType.AnsiString);
            parameters.Add("EMAIL", _param.EMAIL, DbType.AnsiString);
            parameters.Add("MobilePhone", _param.MobilePhone, DbType.AnsiString);
            // Returns the result of ExecuteNonQuery. A SID with no matching row changes nothing.
            return dal.ExecuteNonQuery(UPDATE_TRlXxuserinfo, parameters);
        }

        /// <summary>
        /// 删除TRlXxuserinfo
        /// </summary>
        /// <param name="SID"></param>
        /// <returns>int</returns>
        public int Delete(int SID)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            // The int key is bound as Decimal, matching how GETTRlXxuserinfo binds it.
            parameters.Add("SID", SID, DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_TRlXxuserinfo, parameters);
        }

        /// <summary>
        /// 以DataSet获取所有TRlXxuserinfo
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet GETALLTRlXxuserinfo(int orgsid)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            // orgsid is the root of the downward tree walk, so users in the root org and in every
            // org beneath it can be returned.
            parameters.Add("orgsid", orgsid, DbType.Decimal);
            return dal.ExecuteDataset(GET_ALL_TRlXxuserinfo, parameters);
        }

        /// <summary>
        /// 以DataSet获取所有TRlXxuserinfo
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet GETALL(int orgsid ,string findstr)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("orgsid", orgsid, DbType.Decimal);
            // The search text is wrapped for a substring match, so "abc" becomes "%abc%". A null
            // findstr becomes "%%" by string concatenation, which matches any non-null USERNAME or
            // WORKUNIT.
            parameters.Add("findstr1", "%" + findstr + "%", DbType.AnsiString);
            // Each LIKE gets its own parameter carrying the same value.
            parameters.Add("findstr2", "%" + findstr + "%", DbType.AnsiString);

            string ss;
            
            // Uses the same tree filter as GET_ALL_TRlXxuserinfo, plus the two LIKE tests. The
            // search text is passed only through the bound parameters, not spliced into this
            // string.
            ss ="select * from  T_RL_XXUSERINFO where org_id in (select org_sid from t_sys_userdetail where org_sid in (select b.org_sid from t_sys_userinfo a, t_sys_userdetail b,(select org_sid,org_name from t_sys_org  start with org_sid=@orgsid connect by  prior org_sid=org_psid) c where  a.sid = b.sid and b.org_sid = c.org_sid )) AND (USERNAME LIKE @findstr1 OR WORKUNIT LIKE @findstr2)";
            return dal.ExecuteDataset(ss, parameters);
        }

        /// <summary>
        /// 获得TRlXxuserinfo
        /// </summary>
        /// <param name="SID"></param>
        /// <returns></returns>
        public DataRow GETTRlXxuserinfo(int SID)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("SID", SID, DbType.Decimal);
            DataSet ds = dal.ExecuteDataset(GET_TRlXxuserinfo, parameters);
            // Returns the first row when one exists, otherwise null. This includes a null DataSet,
            // so callers must check before reading columns.
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                return ds.Tables[0].Rows[0];
            return null;
        }

       
    }
}
