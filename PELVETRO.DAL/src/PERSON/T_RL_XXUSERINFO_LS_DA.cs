/*
 * Stores and reads person records in T_RL_XXUSERINFO_LS and reads the column comments of a table.
 * Add and Update bind every model field by name. GETALLTRlXxuserinfo walks the organisation tree
 * from a given org through all its descendants using Oracle START WITH … CONNECT BY PRIOR. It then
 * returns the people whose RECORD_ID is a user in one of those orgs. GETsingle fetches one record
 * by sid and RECORDTIME, with columns aliased to display labels. get_colname reads the matching
 * column comments from all_col_comments.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO;
using PELVETRO.Model.PERSON;
using DAL;
namespace PELVETRO.DAL.PERSON
{
    /// <summary>
    /// Holds only SQL constants, so calls share no state beyond the inherited dal.
    /// </summary>
    public class T_RL_XXUSERINFO_LS_DA : DABase
    {


        #region 语句

        //人员新增
        private const string ADD_TRlXxuserinfo = "insert into T_RL_XXUSERINFO_LS(SID,ORG_ID,USERNAME,REALNAME,POSTNAME,SEX,BIRTHDAY,ORIGIN,NATION,POLITICAL_STATUS,IDNUMBLE,QULIFICATION,DEGREE,LANGUAGE,WORKUNIT,WORKSTATUS,TECHNIQUE_HEADSHIP,PROFSSIONAL_REALM,PROFSSIONAL_EXPERTISE,MAINPERFOMANCE,POST_ADDRESS,POSTCODE,TELEPHONE,FAX,EMAIL,MOBILE_PHONE,RECORD_ID) values (@SID,@OrgId,@USERNAME,@REALNAME,@POSTNAME,@SEX,@BIRTHDAY,@ORIGIN,@NATION,@PoliticalStatus,@IDNUMBLE,@QULIFICATION,@DEGREE,@LANGUAGE,@WORKUNIT,@WORKSTATUS,@TechniqueHeadship,@ProfssionalRealm,@ProfssionalExpertise,@MAINPERFOMANCE,@PostAddress,@POSTCODE,@TELEPHONE,@FAX,@EMAIL,@MobilePhone,@RECORDID)";

        //人员编辑
        private const string UPDATE_TRlXxuserinfo = "update T_RL_XXUSERINFO_LS  set  SID=@SID,ORG_ID=@OrgId,USERNAME=@USERNAME,REALNAME=@REALNAME,POSTNAME=@POSTNAME,SEX=@SEX,BIRTHDAY=@BIRTHDAY,ORIGIN=@ORIGIN,NATION=@NATION,POLITICAL_STATUS=@PoliticalStatus,IDNUMBLE=@IDNUMBLE,QULIFICATION=@QULIFICATION,DEGREE=@DEGREE,LANGUAGE=@LANGUAGE,WORKUNIT=@WORKUNIT,WORKSTATUS=@WORKSTATUS,TECHNIQUE_HEADSHIP=@TechniqueHeadship,PROFSSIONAL_REALM=@ProfssionalRealm,PROFSSIONAL_EXPERTISE=@ProfssionalExpertise,MAINPERFOMANCE=@MAINPERFOMANCE,POST_ADDRESS=@PostAddress,POSTCODE=@POSTCODE,TELEPHONE=@TELEPHONE,FAX=@FAX,EMAIL=@EMAIL,MOBILE_PHONE=@MobilePhone WHERE SID=@SID";
        //人员列表
        private const string GET_ALL_TRlXxuserinfo = "select * from  T_RL_XXUSERINFO_LS where RECORD_ID IN (select sid from t_sys_userdetail where org_sid in (select b.org_sid from t_sys_userinfo a, t_sys_userdetail b,(select org_sid,org_name from t_sys_org  start with org_sid=@orgsid  connect by  prior org_sid=org_psid) c where  a.sid = b.sid and b.org_sid = c.org_sid ))";
        //人员查询列表
        private const string GET_TRlXxuserinfo = "select * from T_RL_XXUSERINFO_LS where (USERNAME like '%@USERNAME%' or WORKUNIT like '%@WORKUNIT%') and RECORD_ID IN (select sid from t_sys_userdetail where org_id in (select b.org_sid from t_sys_userinfo a, t_sys_userdetail b,(select org_sid,org_name from t_sys_org  start with org_sid=@orgsid  connect by  prior org_sid=org_psid) c where  a.sid = b.sid and b.org_sid = c.org_sid ))";
        #endregion
        #region 数据方法
        /// <summary>
        /// 增加T_RL_XXUSERINFO
        /// </summary>
        /// <param name="_param">消息</param>
        /// <returns></returns>
        public int Add(T_RL_XXUSERINFO_LS _param)
        {
            // SID comes from the caller rather than from a sequence, so the caller must supply a
            // key not yet in use. RECORDTIME is not in the insert column list.
            QueryParameterCollection _paramsall = new QueryParameterCollection();
            _paramsall.Add("SID", _param.SID, DbType.VarNumeric);
            _paramsall.Add("OrgId", _param.OrgId, DbType.VarNumeric);
            _paramsall.Add("USERNAME", _param.USERNAME, DbType.AnsiString);
            _paramsall.Add("REALNAME", _param.REALNAME, DbType.AnsiString);
            _paramsall.Add("POSTNAME", _param.POSTNAME, DbType.AnsiString);
            _paramsall.Add("SEX", _param.SEX, DbType.AnsiString);
            // BIRTHDAY is passed through Convert.ToDateTime before binding. If it holds text that
            // is not a date, a FormatException is thrown and nothing is inserted. A null becomes
            // DateTime.MinValue.
            _paramsall.Add("BIRTHDAY", Convert.ToDateTime(_param.BIRTHDAY), DbType.DateTime);
            _paramsall.Add("ORIGIN", _param.ORIGIN, DbType.AnsiString);
            _paramsall.Add("NATION", _param.NATION, DbType.AnsiString);
            _paramsall.Add("PoliticalStatus", _param.PoliticalStatus, DbType.AnsiString);
            _paramsall.Add("IDNUMBLE", _param.IDNUMBLE, DbType.AnsiString);
            _paramsall.Add("QULIFICATION", _param.QULIFICATION, DbType.AnsiString);
            _paramsall.Add("DEGREE", _param.DEGREE, DbType.AnsiString);
            _paramsall.Add("LANGUAGE", _param.LANGUAGE, DbType.AnsiString);
            _paramsall.Add("WORKUNIT", _param.WORKUNIT, DbType.AnsiString);
            _paramsall.Add("WORKSTATUS", _param.WORKSTATUS, DbType.AnsiString);
            _paramsall.Add("TechniqueHeadship", _param.TechniqueHeadship, DbType.AnsiString);
            _paramsall.Add("ProfssionalRealm", _param.ProfssionalRealm, DbType.AnsiString);
            _paramsall.Add("ProfssionalExpertise", _param.ProfssionalExpertise, DbType.AnsiString);
            _paramsall.Add("MAINPERFOMANCE", _param.MAINPERFOMANCE, DbType.AnsiString);
            _paramsall.Add("PostAddress", _param.PostAddress, DbType.AnsiString);
            _paramsall.Add("POSTCODE", _param.POSTCODE, DbType.AnsiString);
            _paramsall.Add("TELEPHONE", _param.TELEPHONE, DbType.AnsiString);
            _paramsall.Add("FAX", _param.FAX, DbType.AnsiString);
            _paramsall.Add("EMAIL", _param.EMAIL, DbType.AnsiString);
            _paramsall.Add("MobilePhone", _param.MobilePhone, DbType.AnsiString);
            // RECORD_ID is what GETALLTRlXxuserinfo matches against t_sys_userdetail.sid. A row
            // whose RECORD_ID is not a user in the queried org subtree never appears in that list.
            _paramsall.Add("RECORDID", _param.RECORD_ID, DbType.VarNumeric);
            return dal.ExecuteNonQuery(ADD_TRlXxuserinfo, _paramsall);
        }

        /// <summary>
        /// 修改T_RL_XXUSERINFO
        /// </summary>
        /// <param name="_param">消息</param>
        /// <returns></returns>
        public int Update(T_RL_XXUSERINFO_LS _param)
        {
            // RECORD_ID and RECORDTIME are not in the SET list, so who recorded the row and when
            // are kept. SID is written back to itself.
            QueryParameterCollection _paramsall = new QueryParameterCollection();
            _paramsall.Add("SID", _param.SID, DbType.VarNumeric);
            _paramsall.Add("OrgId", _param.OrgId, DbType.VarNumeric);
            _paramsall.Add("USERNAME", _param.USERNAME, DbType.AnsiString);
            _paramsall.Add("REALNAME", _param.REALNAME, DbType.AnsiString);
            _paramsall.Add("POSTNAME", _param.POSTNAME, DbType.AnsiString);
            _paramsall.Add("SEX", _param.SEX, DbType.AnsiString);
            // Unlike Add, BIRTHDAY is bound as it stands, with no conversion step.
            _paramsall.Add("BIRTHDAY", _param.BIRTHDAY, DbType.DateTime);
            _paramsall.Add("ORIGIN", _param.ORIGIN, DbType.AnsiString);
            _paramsall.Add("NATION", _param.NATION, DbType.AnsiString);
            _paramsall.Add("PoliticalStatus", _param.PoliticalStatus, DbType.AnsiString);
            _paramsall.Add("IDNUMBLE", _param.IDNUMBLE, DbType.AnsiString);
            _paramsall.Add("QULIFICATION", _param.QULIFICATION, DbType.AnsiString);
            _paramsall.Add("DEGREE", _param.DEGREE, DbType.AnsiString);
            _paramsall.Add("LANGUAGE", _param.LANGUAGE, DbType.AnsiString);
            _paramsall.Add("WORKUNIT", _param.WORKUNIT, DbType.AnsiString);
            _paramsall.Add("WORKSTATUS", _param.WORKSTATUS, DbType.AnsiString);
            _paramsall.Add("TechniqueHeadship", _param.TechniqueHeadship, DbType.AnsiString);
            _paramsall.Add("ProfssionalRealm", _param.ProfssionalRealm, DbType.AnsiString);
            _paramsall.Add("ProfssionalExpertise", _param.ProfssionalExpertise, DbType.AnsiString);
            _paramsall.Add("MAINPERFOMANCE", _param.MAINPERFOMANCE, DbType.AnsiString);
            _paramsall.Add("PostAddress", _param.PostAddress, DbType.AnsiString);
            _paramsall.Add("POSTCODE", _param.POSTCODE, DbType.AnsiString);
            _paramsall.Add("TELEPHONE", _param.TELEPHONE, DbType.AnsiString);
            _paramsall.Add("FAX", _param.FAX, DbType.AnsiString);
            _paramsall.Add("EMAIL", _param.EMAIL, DbType.AnsiString);
            _paramsall.Add("MobilePhone", _param.MobilePhone, DbType.AnsiString);
            return dal.ExecuteNonQuery(UPDATE_TRlXxuserinfo, _paramsall);
        }

        /// <summary>
        /// 获取全部T_RL_XXUSERINFO信息
        /// </summary>
        /// <returns></returns>
        public DataSet GETALLTRlXxuserinfo(int orgsid)
        {
            // Example: org 10 has children 11 and 12, and 12 has child 13. The CONNECT BY subquery
            // yields orgs {10, 11, 12, 13}, and people recorded by users in any of them are
            // returned. The join with t_sys_userinfo also limits this to users who have a row
            // there.
            QueryParameterCollection _paramsall = new QueryParameterCollection();
            _paramsall.Add("orgsid", orgsid, DbType.Decimal);
            DataSet _dataset = dal.ExecuteDataset(GET_ALL_TRlXxuserinfo, _paramsall);
            return _dataset;
        }

        /// <summary>
        /// 获取不同条件下的T_RL_XXUSERINFO信息
        /// </summary>
        /// <returns></returns>
        public DataSet GETTRlXxuserinfo(string USERNAME,string WORKUNIT)
        {
            // The pattern is built in SQL with ||, so the caller passes plain text without
            // wildcards. "li" matches any USERNAME or WORKUNIT containing "li". No org filter is
            // applied. In Oracle an empty or null argument leaves '%%', which matches every
            // non-null value of that column.
            QueryParameterCollection _paramsall = new QueryParameterCollection();
            _paramsall.Add("USERNAME", USERNAME, DbType.AnsiString);
            _paramsall.Add("WORKUNIT", WORKUNIT, DbType.AnsiString);
            DataSet _dataset = dal.ExecuteDataset("select * from T_RL_XXUSERINFO_LS where USERNAME like '%' || @USERNAME || '%' or WORKUNIT like '%' || @WORKUNIT || '%'", _paramsall);
            return _dataset;
        }
        #endregion
    
        #region 编辑页的姓名、单位（人员单位、不显示操作人单位）

        /// <summary>
        /// Needs an exact match on both sid and RECORDTIME, so dt1 must equal the stored time to
        /// its stored precision. Returns null only when ExecuteDataset gives null; no matching row
        /// gives an empty table.
        /// </summary>
        public DataTable GETsingle(int sid, DateTime dt1)
        {
            QueryParameterCollection _paramsall = new QueryParameterCollection();
            _paramsall.Add("sid", sid, DbType.VarNumeric);
            _paramsall.Add("dt1", dt1, DbType.DateTime);
            DataTable dt = null;
            DataSet _dataset = dal.ExecuteDataset(singlesql, _paramsall);
            if (_dataset != null)
                dt= _dataset.Tables[0];
            return dt;



        }
        //获取数据库的中文属性列名
        public DataSet get_colname(string tablename)
        {
            // all_col_comments returns one row per column of every table visible to the session.
            // TABLE_NAME is compared exactly, and Oracle stores unquoted names in upper case, so a
            // lower-case name finds nothing. With no owner filter, a table name present in several
            // schemas returns the comments of all of them. With no ORDER BY, the rows need not
            // follow column order.
            QueryParameterCollection _paramsall = new QueryParameterCollection();
            _paramsall.Add("tablename", tablename, DbType.AnsiString);
            DataSet _dataset = dal.ExecuteDataset(getcolname, _paramsall);
            return _dataset;

        }



        #endregion
        #region sql语句
        //编辑页的姓名、单位（人员单位、不显示操作人单位）
        private const string singlesql = "select sid as 序号,org_id as 单位序号,USERNAME as 用户姓名,REALNAME as 真实姓名,POSTNAME as 曾用名,sex as 性别,BIRTHDAY as 出生日期,ORIGIN as 籍贯,NATION as 民族,POLITICAL_STATUS as 政治面貌,IDNUMBLE as 身份证号,QULIFICATION as 学历,DEGREE as 学位,LANGUAGE as 外语,WORKUNIT as 工作单位,WORKSTATUS as 在岗状态,TECHNIQUE_HEADSHIP as 技术职称,PROFSSIONAL_REALM as 从事领域,PROFSSIONAL_EXPERTISE as 专业特长,MAINPERFOMANCE as 主要事业,POST_ADDRESS as 通信地址,POSTCODE as 邮政编码,TELEPHONE as 电话号码,FAX as 传真,EMAIL,MOBILE_PHONE as 移动电话,RECORDTIME as 登记时间,RECORD_ID as 记录人ID from T_RL_XXUSERINFO_LS where sid=@sid and RECORDTIME=@dt1";
        //调数据库的中文属性列名
        private const string getcolname = "SELECT A.COMMENTS FROM all_col_comments A WHERE a.TABLE_NAME=@tablename";
        #endregion


    }
}
