/*
 * Manages organisation rows in T_SYS_ORG and clears rows tied to an organisation: its users in
 * T_SYS_USERDETAIL, its roles in T_SYS_ROLE and those roles' module grants in T_SYS_ROLE_MODULE.
 * Each method builds a QueryParameterCollection whose names match the @ placeholders in its SQL
 * constant, then hands both to the inherited dal object. The insert takes the key from
 * seq_t_sys_org itself, so Add ignores the model's OrgSid. Clearing an organisation's dependents
 * needs DeleteOrgRolesMod before DeleteOrgRoles, because the grant delete finds its rows through
 * the roles that the role delete removes.
 */
using System;
using System.Data;

using HFFramework.Data;

using PELVETRO.Model.Manager;


namespace PELVETRO.DAL.Manager
{
    /// <summary>
    /// 有关组织机构、人员信息等数据库操作均在此类中定义。
    /// </summary>
    public class OrgDA : global::DAL.DABase
    {
        //增加组织机构
        private const string ADD_TSysOrg = @"insert into T_SYS_ORG  (ORG_SID,ORG_PSID,ORG_NAME,ORG_PROPERTY,MANAGE_DEP,
                    ORG_CODE,ARTIFICIAL_PERSON,ADDRESS,POST_CODE,CONTACT_PERSON,FAX,TEL,EMAIL,ACCOUNT_NAME,
                    BANK_ACCOUNT,BANK,REG_TYPE,RECORDER,RECORD_DATE,AUDIT_RESULT,AUDITOR,AUDIT_OPINION,MOBILE,SORT_ID) values
                    (seq_t_sys_org.NEXTVAL,@OrgPsid,@OrgName,@OrgProperty,@ManageDep,@OrgCode,@ArtificialPerson,
                    @ADDRESS,@PostCode,@ContactPerson,@FAX,@TEL,@EMAIL,@AccountName,@BankAccount,@BANK,@RegType,
                    @RECORDER,@RecordDate,@AuditResult,@AUDITOR,@AuditOpinion,@MOBILE,seq_t_sys_org.currval)";

        //修改组织机构
        private const string UPDATE_TSysOrg = @"update T_SYS_ORG  set ORG_PSID=@OrgPsid, ORG_NAME=@OrgName, 
                    ORG_PROPERTY=@OrgProperty, MANAGE_DEP=@ManageDep, ORG_CODE=@OrgCode, ARTIFICIAL_PERSON=@ArtificialPerson,
                    ADDRESS=@ADDRESS, POST_CODE=@PostCode, CONTACT_PERSON=@ContactPerson,CONTACT_PERSON_SID=@ContactPersonSid, FAX=@FAX, TEL=@TEL, 
                    EMAIL=@EMAIL, ACCOUNT_NAME=@AccountName, BANK_ACCOUNT=@BankAccount, BANK=@BANK, REG_TYPE=@RegType,
                    RECORDER=@RECORDER, RECORD_DATE=@RecordDate, AUDIT_RESULT=@AuditResult, AUDITOR=@AUDITOR, 
                    AUDIT_OPINION=@AuditOpinion, MOBILE=@MOBILE WHERE ORG_SID=@OrgSid";

        //按照主键ORG_SID删除组织机构
        private const string DELETE_TSysOrg = "delete from  T_SYS_ORG  where ORG_SID=@sid";

        //删除组织机构下用户
        private const string DELETE_ORG_USERS = "delete from T_SYS_USERDETAIL  where ORG_SID=@sid";

        //删除组织机构下角色
        private const string DELETE_ORG_ROLES = "delete from T_SYS_ROLE   where ORG_SID=@sid";

        //删除组织机构下角色赋予的权限
        private const string DELETE_ORG_ROLES_MOD = "delete from T_SYS_ROLE_MODULE  where role_sid in (select sid  from t_sys_role where ORG_SID=@sid)";

        //获取所有组织机构
        private const string GET_ALL_ORG = "select * from t_sys_org order by sort_id";

        //按主键ORG_SID获取组织机构
        private const string GET_ORG_BY_SID = "select * from T_SYS_ORG  where ORG_SID=@sid";

        //按组织机构父节点获取子组织节点
        private const string GET_ORG_BY_PSID = @"select org_sid,org_name,org_psid from t_sys_org where org_psid=@org_psid  order by sort_id";
        #region 添加修改删除


        /// <summary>
        /// ORG_SID comes from seq_t_sys_org.NEXTVAL and SORT_ID from currval in the same statement,
        /// and Oracle gives both the one new value. A new organisation therefore first sorts in
        /// creation order. OrgSid and ContactPersonSid are not bound, and CONTACT_PERSON_SID is not
        /// in the column list, so the insert does not set it. The generated ORG_SID is not
        /// returned; the int is the result of ExecuteNonQuery.
        /// </summary>
        public int Add(Org _param)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("OrgPsid", _param.OrgPsid, DbType.Decimal);
            param.Add("OrgName", _param.OrgName, DbType.AnsiString);
            param.Add("OrgProperty", _param.OrgProperty, DbType.AnsiString);
            param.Add("ManageDep", _param.ManageDep, DbType.AnsiString);
            param.Add("OrgCode", _param.OrgCode, DbType.AnsiString);
            param.Add("ArtificialPerson", _param.ArtificialPerson, DbType.AnsiString);
            param.Add("ADDRESS", _param.ADDRESS, DbType.AnsiString);
            param.Add("PostCode", _param.PostCode, DbType.AnsiString);
            param.Add("ContactPerson", _param.ContactPerson, DbType.AnsiString);
            param.Add("FAX", _param.FAX, DbType.AnsiString);
            param.Add("TEL", _param.TEL, DbType.AnsiString);
            param.Add("EMAIL", _param.EMAIL, DbType.AnsiString);
            param.Add("AccountName", _param.AccountName, DbType.AnsiString);
            param.Add("BankAccount", _param.BankAccount, DbType.AnsiString);
            param.Add("BANK", _param.BANK, DbType.AnsiString);
            param.Add("RegType", _param.RegType, DbType.AnsiString);
            // RECORDER and AUDITOR are the only numeric columns besides the parent key, and they
            // are bound as Decimal like OrgPsid.
            param.Add("RECORDER", _param.RECORDER, DbType.Decimal);
            param.Add("RecordDate", _param.RecordDate, DbType.DateTime);
            param.Add("AuditResult", _param.AuditResult, DbType.AnsiString);
            param.Add("AUDITOR", _param.AUDITOR, DbType.Decimal);
            param.Add("AuditOpinion", _param.AuditOpinion, DbType.AnsiString);
            param.Add("MOBILE", _param.MOBILE, DbType.AnsiString);
            return dal.ExecuteNonQuery(ADD_TSysOrg, param);
        }

        /// <summary>
        /// Rewrites every column except ORG_SID and SORT_ID on the row whose ORG_SID equals OrgSid,
        /// so an existing SORT_ID survives an edit. Unlike Add, it writes CONTACT_PERSON_SID. Empty
        /// fields on the model replace stored values, so a model built by hand needs every field
        /// filled. One loaded through GetOrgBySid already has them.
        /// </summary>
        public int Update(Org _param)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("OrgPsid", _param.OrgPsid, DbType.Decimal);
            param.Add("OrgName", _param.OrgName, DbType.AnsiString);
            param.Add("OrgProperty", _param.OrgProperty, DbType.AnsiString);
            param.Add("ManageDep", _param.ManageDep, DbType.AnsiString);
            param.Add("OrgCode", _param.OrgCode, DbType.AnsiString);
            param.Add("ArtificialPerson", _param.ArtificialPerson, DbType.AnsiString);
            param.Add("ADDRESS", _param.ADDRESS, DbType.AnsiString);
            param.Add("PostCode", _param.PostCode, DbType.AnsiString);
            param.Add("ContactPerson", _param.ContactPerson, DbType.AnsiString);
            param.Add("ContactPersonSid", _param.ContactPersonSid, DbType.Decimal);
            param.Add("FAX", _param.FAX, DbType.AnsiString);
            param.Add("TEL", _param.TEL, DbType.AnsiString);
            param.Add("EMAIL", _param.EMAIL, DbType.AnsiString);
            param.Add("AccountName", _param.AccountName, DbType.AnsiString);
            param.Add("BankAccount", _param.BankAccount, DbType.AnsiString);
            param.Add("BANK", _param.BANK, DbType.AnsiString);
            param.Add("RegType", _param.RegType, DbType.AnsiString);
            param.Add("RECORDER", _param.RECORDER, DbType.Decimal);
            param.Add("RecordDate", _param.RecordDate, DbType.DateTime);
            param.Add("AuditResult", _param.AuditResult, DbType.AnsiString);
            param.Add("AUDITOR", _param.AUDITOR, DbType.Decimal);
            param.Add("AuditOpinion", _param.AuditOpinion, DbType.AnsiString);
            param.Add("MOBILE", _param.MOBILE, DbType.AnsiString);
            // OrgSid appears only in the WHERE clause. If it matches no row, nothing is changed.
            param.Add("OrgSid", _param.OrgSid, DbType.Decimal);
            return dal.ExecuteNonQuery(UPDATE_TSysOrg, param);
        }

        /// <summary>
        /// Deletes only the T_SYS_ORG row. The organisation's users, roles and grants stay until
        /// the methods below run with the same sid. Child organisations whose ORG_PSID points to it
        /// are not touched either.
        /// </summary>
        public int Delete(int sid)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("sid", sid, DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_TSysOrg, param);
        }

        /// <summary>
        /// Removes every T_SYS_USERDETAIL row linked to the organisation. As in the other deletes,
        /// the int is bound as a Decimal parameter named sid.
        /// </summary>
        public int DeleteOrgUsers(int org_sid)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("sid", org_sid, DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_ORG_USERS, param);
        }

        /// <summary>
        /// Call DeleteOrgRolesMod first. Once these role rows are gone, the subquery in
        /// DELETE_ORG_ROLES_MOD matches no roles and their grants remain.
        /// </summary>
        public int DeleteOrgRoles(int org_sid)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("sid", org_sid, DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_ORG_ROLES, param);
        }

        /// <summary>
        /// Deletes grants through a subquery on t_sys_role, matching role_sid to the sid of each
        /// role whose ORG_SID is the given organisation.
        /// </summary>
        public int DeleteOrgRolesMod(int org_sid)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("sid", org_sid, DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_ORG_ROLES_MOD, param);
        }
        #endregion

        #region 读取
        /// <summary>
        /// Returns every organisation with all columns, ordered by SORT_ID, as a flat list. The
        /// hierarchy is only in the ORG_PSID column.
        /// </summary>
        public DataSet GetAllOrg()
        {
            return dal.ExecuteDataset(GET_ALL_ORG);
        }

        /// <summary>
        /// Returns only ORG_SID, ORG_NAME and ORG_PSID of the direct children of psid, ordered by
        /// SORT_ID. Deeper levels need another call with each child's ORG_SID.
        /// </summary>
        public DataSet GetOrgByPsid(decimal psid)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("org_psid", psid, DbType.Decimal);
            return dal.ExecuteDataset(GET_ORG_BY_PSID, param);
        }

        /// <summary>
        /// Returns null when no row matches. Otherwise it fills a new Org from the first row.
        /// </summary>
        public Org GetOrgBySid(decimal sid)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("sid", sid, DbType.Decimal);
            DataSet ds = dal.ExecuteDataset(GET_ORG_BY_SID, param);
            if (ds == null || ds.Tables == null || ds.Tables[0].Rows.Count < 1)
            { return null; }
            Org org = new Org();
            // ORG_SID and ORG_PSID go through Decimal.Parse, which throws FormatException on the
            // empty string a NULL turns into. So a row with a NULL ORG_PSID makes this method
            // throw rather than return. RECORDER, AUDITOR, CONTACT_PERSON_SID and RECORD_DATE go
            // through the StringUtil converters instead.
            org.OrgSid = Decimal.Parse(ds.Tables[0].Rows[0]["ORG_SID"].ToString());
            org.OrgPsid = Decimal.Parse(ds.Tables[0].Rows[0]["ORG_PSID"].ToString());
            // Text columns are copied with ToString, so a NULL becomes an empty string rather than
            // null.
            org.OrgName = ds.Tables[0].Rows[0]["ORG_NAME"].ToString();
            org.OrgCode = ds.Tables[0].Rows[0]["ORG_CODE"].ToString();
            org.OrgProperty = ds.Tables[0].Rows[0]["ORG_PROPERTY"].ToString();
            org.PostCode = ds.Tables[0].Rows[0]["POST_CODE"].ToString();
            org.RecordDate = PELVETRO.Common.StringUtil.Convert2DateTime(ds.Tables[0].Rows[0]["RECORD_DATE"].ToString());
            org.RECORDER = PELVETRO.Common.StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["RECORDER"].ToString());
            org.RegType = ds.Tables[0].Rows[0]["REG_TYPE"].ToString();
            org.TEL = ds.Tables[0].Rows[0]["TEL"].ToString();
            org.AccountName = ds.Tables[0].Rows[0]["ACCOUNT_NAME"].ToString();
            org.ADDRESS = ds.Tables[0].Rows[0]["ADDRESS"].ToString();
            org.ArtificialPerson = ds.Tables[0].Rows[0]["ARTIFICIAL_PERSON"].ToString();
            org.AuditOpinion = ds.Tables[0].Rows[0]["AUDIT_OPINION"].ToString();
            org.AUDITOR = PELVETRO.Common.StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["AUDITOR"].ToString());
            org.AuditResult = ds.Tables[0].Rows[0]["AUDIT_RESULT"].ToString();
            org.BANK = ds.Tables[0].Rows[0]["BANK"].ToString();
            org.BankAccount = ds.Tables[0].Rows[0]["BANK_ACCOUNT"].ToString();
            org.ContactPerson = ds.Tables[0].Rows[0]["CONTACT_PERSON"].ToString();
            org.EMAIL = ds.Tables[0].Rows[0]["EMAIL"].ToString();
            org.FAX = ds.Tables[0].Rows[0]["FAX"].ToString();
            org.MOBILE = ds.Tables[0].Rows[0]["MOBILE"].ToString();
            // SORT_ID is not copied into the model. CONTACT_PERSON_SID is read so that an Org read
            // here and passed to Update writes back the stored ContactPersonSid.
            org.ContactPersonSid = PELVETRO.Common.StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["CONTACT_PERSON_SID"].ToString());
            org.ManageDep = ds.Tables[0].Rows[0]["MANAGE_DEP"].ToString();
            
            return org;
        }
        #endregion
    }
}
