/*
 * Reads and writes rows of T_XM_PROJECT through the dal object inherited from DABase. Most of the
 * SQL lives in the string constants at the top and is bound through QueryParameterCollection.
 * Creating a project takes two steps: Getxmbh builds a free project code from the org and type
 * tables, then Add draws a new id from SEQ_T_XM_PROJECT_ID through getProject_id, which also
 * stores it in the shared project_bh field, and checks for a duplicate code and name before
 * inserting. The list methods bind one org id into a hierarchical subquery that gathers every user
 * under that org, then filter by the ACCEPT_STATE, APPROVE_STATE and STATE codes and by the
 * database's current year. updatedouble changes one column on a set of projects and then calls
 * SendSms, which writes one InboxDA row per recipient and one OutboxDA row per call, with the
 * sender looked up through UnitDA.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;

using HFFramework.Data;
namespace PELVETRO.DAL.Proj
{
    /// <summary>
    /// Data access for T_XM_PROJECT. It handles project create, update and delete, lists filtered
    /// by org subtree, review state and year, project code generation, and review notices sent
    /// through the inbox and outbox.
    /// </summary>
    public class xm_projectDA : global::DAL.DABase
    {
        /// <summary>
        /// Holds the last value set by getProject_id or getProject_curid. It is shared by
        /// everything that uses this instance.
        /// </summary>
        public int project_bh;
        #region 数据库操作语句定义
        /// <summary>
        /// Inserts only the fourteen listed columns. Summary, content, cost, money, completion
        /// dates, submit date and DEPEND_PROJECT_INFO are not set by this insert; Update is the
        /// method that writes them. Add binds every placeholder here and fixes the three state
        /// codes to "00".
        /// </summary>
        private const string ADD_TXmProject = "insert into T_XM_PROJECT  (PROJECT_ID,PROJECT_CODE,PROJECT_NAME,PROJECT_PRINCIPAL,PRESIDING_UNIT,UNIT_NAME,AIDANCE_UNIT,PROJECT_CATEGORY,RECORD_USER_ID,RECORD_DATE,ACCEPT_STATE,APPROVE_STATE,STATE,PROVINCE) values (@Projectid,@ProjectCode,@ProjectName,@ProjectPrincipal,@PresidingUnit,@UnitName," +
                                                      "@AidanceUnit,@ProjectCategory,@RecordUserId,@RecordDate,@AcceptState," +
                                                      "@ApproveState,@STATE,@PROVINCE)";
        /// <summary>
        /// Full rewrite of one row, keyed by PROJECT_ID. Each listed column takes whatever value
        /// Update binds for it, including the long text fields, both money fields, all three
        /// completion dates, the three state codes and DEPEND_PROJECT_INFO. PROJECT_ID is assigned
        /// from the same parameter it is matched on, so the id itself stays the same.
        /// </summary>
        private const string UPDATE_TXmProject = "update T_XM_PROJECT  set  " +                                                      
                                                        "PROJECT_ID=@ProjectId," +
                                                        "PROJECT_CODE=@ProjectCode," +
                                                        "PROJECT_NAME=@ProjectName," +
                                                    
                                                        "PROVINCE=@PROVINCE," +

                                                        "PROJECT_PRINCIPAL=@ProjectPrincipal," +
                                                        "PRESIDING_UNIT=@PresidingUnit," +
                                                        "UNIT_NAME=@UnitName," +
                                                        "AIDANCE_UNIT=@AidanceUnit," +
                                                        "PROJECT_CATEGORY=@ProjectCategory," +
                                                        "PROJECT_SUMMARY=@ProjectSummary," +
                                                        "MAIN_CONTENT=@MainContent," +
                                                        "CHECK_POINT=@CheckPoint," +
                                                        "INNOVATIVE=@INNOVATIVE," +
                                                        "PROJECT_TOTAL_COST=@ProjectTotalCost," +
                                                        "APPLY_MONEY=@ApplyMoney," +
                                                        "COMPLETE_DATE=@CompleteDate," +
                                                        "COMPLETE_DATE_GEG=@CompleteDateGeg," +
                                                        "COMPLETE_DATE_END=@CompleteDateEnd," +
                                                        "RECORD_USER_ID=@RecordUserId," +
                                                        "RECORD_DATE=@RecordDate," +
                                                        "SUBMIT_DATE=@SubmitDate," +
                                                        "ACCEPT_STATE=@AcceptState," +
                                                        "APPROVE_STATE=@ApproveState," +
                                                        "STATE=@STATE,"+
                                                           "DEPEND_PROJECT_INFO=@DEPEND_PROJECT_INFO "+
                                                       "WHERE PROJECT_ID=@ProjectId";//生成一个新的项目
        /// <summary>
        /// Matched by code and name rather than id, so it updates every row that shares both
        /// values.
        /// </summary>
        private const string UPDATE_TXmProject_info = "update T_XM_PROJECT set COMPLETE_DATE_GEG=@CompleteDateGeg,COMPLETE_DATE_END=@CompleteDateEnd,SUBMIT_DATE=@SubmitDate,PROJECT_TOTAL_COST=@ProjectTotalCost,APPLY_MONEY=@ApplyMoney,ACCEPT_STATE=@AcceptState,DEPEND_PROJECT_INFO=@DEPEND_PROJECT_INFO where PROJECT_CODE=@ProjectCode and PROJECT_NAME=@ProjectName";
        /// <summary>
        /// Keyed by id. It rewrites the descriptive fields and leaves all three state columns
        /// unchanged.
        /// </summary>
        private const string UPDATE_TXmProject_packing = "update T_XM_PROJECT set PROJECT_NAME=@ProjectName,PROJECT_CATEGORY=@ProjectCategory,PRESIDING_UNIT=@PresidingUnit,UNIT_NAME=@UnitName,AIDANCE_UNIT=@AidanceUnit,PROJECT_PRINCIPAL=@ProjectPrincipal,RECORD_USER_ID=@RecordUserId,RECORD_DATE=@RecordDate,PROJECT_CODE=@ProjectCode,PROVINCE=@PROVINCE where PROJECT_ID=@ProjectId";
        /// <summary>
        /// Each execution advances SEQ_T_XM_PROJECT_ID. Both getProject_id and getProject_curid run
        /// it, so a call to either one consumes a sequence value.
        /// </summary>
        private const string project_idstr = "select SEQ_T_XM_PROJECT_ID.nextval from dual";//创建序列语句
        
        private const string UPDATE_XM = "update T_XM_PROJECT set @ZDM=@ZDZ WHERE PROJECT_ID=@ProjectId";
        /// <summary>
        /// A delete only takes effect while STATE is not "04" and APPROVE_STATE is still "00".
        /// Otherwise it affects 0 rows.
        /// </summary>
        private const string DELETE_TXmProject = "delete from  T_XM_PROJECT  " +
                                                       "where PROJECT_ID=@ProjectId and STATE<>'04' AND APPROVE_STATE='00'";
        /// <summary>
        /// Projects recorded by a single user, newest id first. GETALLTXmProject uses it for every
        /// user id except 1. It returns the same thirteen columns as the other list queries in this
        /// class.
        /// </summary>
        private const string GET_ALL_TXmProject = "select PROJECT_ID, " +
                                                        "PROJECT_CODE, " +
                                                        "PROJECT_NAME, " +
                                                        "PROJECT_PRINCIPAL, " +
                                                        "PRESIDING_UNIT, " +
                                                        "UNIT_NAME, " +
                                                        "AIDANCE_UNIT, " +
                                                        "PROJECT_CATEGORY, " +
                                                        "RECORD_USER_ID, " +
                                                        "RECORD_DATE, " +
                                                        "ACCEPT_STATE, " +
                                                        "APPROVE_STATE, " +
                                                        "STATE " +
                                                    "from T_XM_PROJECT where RECORD_USER_ID=@userid order by PROJECT_ID desc";//用户所设计的项目(生成一个检索项目语句)
        private const string GET_ALL_TXmProject_unit = "select PROJECT_ID, " +
                                                        "PROJECT_CODE, " +
                                                        "PROJECT_NAME, " +
                                                        "PROJECT_PRINCIPAL, " +
                                                        "PRESIDING_UNIT, " +
                                                        "UNIT_NAME, " +
                                                        "AIDANCE_UNIT, " +
                                                        "PROJECT_CATEGORY, " +
                                                        "RECORD_USER_ID, " +
                                                        "RECORD_DATE, " +
                                                        "ACCEPT_STATE, " +
                                                        "APPROVE_STATE, " +
                                                        "STATE " +
                                                        "from T_XM_PROJECT where RECORD_USER_ID in (select a.sid from t_sys_userinfo a, t_sys_userdetail b,(select org_sid,org_name from t_sys_org  start with org_sid=@orgsid  connect by  prior org_sid=org_psid) c where  a.sid = b.sid and b.org_sid = c.org_sid ) order by PROJECT_ID desc";//根据单位编号所创建的一级单位
        private const string GET_ALL_TXmProject_unit_find = "select PROJECT_ID, " +
                                                        "PROJECT_CODE, " +
                                                        "PROJECT_NAME, " +
                                                        "PROJECT_PRINCIPAL, " +
                                                        "PRESIDING_UNIT, " +
                                                        "UNIT_NAME, " +
                                                        "AIDANCE_UNIT, " +
                                                        "PROJECT_CATEGORY, " +
                                                        "RECORD_USER_ID, " +
                                                        "RECORD_DATE, " +
                                                        "ACCEPT_STATE, " +
                                                        "APPROVE_STATE, " +
                                                        "STATE " +
                                                        "from T_XM_PROJECT where RECORD_USER_ID in (select SID from t_sys_userdetail where  org_sid in (select org_sid from t_sys_org where org_psid=@userid or org_sid=@userid) and PROJECT_NAME like '%@str1%' order by PROJECT_ID desc";//根据单位编号所查找的一级单位
        /// <summary>
        /// Same subtree filter as GET_ALL_TXmProject_unit, plus a year test. The four-digit year of
        /// RECORD_DATE must equal the year of sysdate, the database clock, not the application
        /// server's clock. A project recorded in one year therefore drops out of this list once the
        /// database clock reaches the next year.
        /// </summary>
        private const string GET_ALL_TXmProject_unit1 = "select PROJECT_ID, " +
                                                        "PROJECT_CODE, " +
                                                        "PROJECT_NAME, " +
                                                        "PROJECT_PRINCIPAL, " +
                                                        "PRESIDING_UNIT, " +
                                                        "UNIT_NAME, " +
                                                        "AIDANCE_UNIT, " +
                                                        "PROJECT_CATEGORY, " +
                                                        "RECORD_USER_ID, " +
                                                        "RECORD_DATE, " +
                                                        "ACCEPT_STATE, " +
                                                        "APPROVE_STATE, " +
                                                        "STATE " +
                                                        "from T_XM_PROJECT where RECORD_USER_ID in (select a.sid from t_sys_userinfo a, t_sys_userdetail b,(select org_sid,org_name from t_sys_org  start with org_sid=@orgsid  connect by  prior org_sid=org_psid) c where  a.sid = b.sid and b.org_sid = c.org_sid )and to_char(RECORD_DATE,'yyyy')=(select extract (year from sysdate) from dual)  order by PROJECT_ID desc";//根据单位编号所创建的一级单位（只限于当年）
        private const string GET_XM_Sexam2 = "select PROJECT_ID, " +
                                                "PROJECT_CODE, " +
                                                "PROJECT_NAME, " +
                                                "PROJECT_PRINCIPAL, " +
                                                "PRESIDING_UNIT, " +
                                                "UNIT_NAME, " +
                                                "AIDANCE_UNIT, " +
                                                "PROJECT_CATEGORY, " +
                                                "RECORD_USER_ID, " +
                                                "RECORD_DATE, " +
                                                "ACCEPT_STATE, " +
                                                "APPROVE_STATE, " +
                                                "STATE " +
                                            "from T_XM_PROJECT " +
                                            "where PROVINCE='安徽省交通运输厅' and APPROVE_STATE='01' and ( RECORD_USER_ID in (select a.sid from t_sys_userinfo a, t_sys_userdetail b,(select org_sid,org_name from t_sys_org  start with org_sid=@orgsid  connect by  prior org_sid=org_psid) c where  a.sid = b.sid and b.org_sid = c.org_sid )) " +
                                            "and to_char(RECORD_DATE,'yyyy')=(select extract (year from sysdate) from dual)  order by PROJECT_ID desc";
        /// <summary>
        /// Same shape as GET_XM_Sexam2 except that APPROVE_STATE must be "02". GETALLSuccessExam
        /// runs it for lx 1. ACCEPT_STATE and STATE are not tested, so this list can include rows
        /// that also meet the STATE "04" list.
        /// </summary>
        private const string GET_XM_Sexam22 = "select PROJECT_ID, " +
                                                    "PROJECT_CODE, " +
                                                    "PROJECT_NAME, " +
                                                    "PROJECT_PRINCIPAL, " +
                                                    "PRESIDING_UNIT, " +
                                                    "UNIT_NAME, " +
                                                    "AIDANCE_UNIT, " +
                                                    "PROJECT_CATEGORY, " +
                                                    "RECORD_USER_ID, " +
                                                    "RECORD_DATE, " +
                                                    "ACCEPT_STATE, " +
                                                    "APPROVE_STATE, " +
                                                    "STATE " +
                                                    "from T_XM_PROJECT " +
                                                    "where PROVINCE='安徽省交通运输厅' and APPROVE_STATE='02' and ( RECORD_USER_ID in (select a.sid from t_sys_userinfo a, t_sys_userdetail b,(select org_sid,org_name from t_sys_org  start with org_sid=@orgsid  connect by  prior org_sid=org_psid) c where  a.sid = b.sid and b.org_sid = c.org_sid )) " +
                                                    "and to_char(RECORD_DATE,'yyyy')=(select extract (year from sysdate) from dual)  order by PROJECT_ID desc";
        /// <summary>
        /// Same subtree, year and PROVINCE filters as the two queries above, but selected on STATE
        /// "04" alone. APPROVE_STATE and ACCEPT_STATE are not checked. GETALLSuccessExam runs it
        /// when lx is 0.
        /// </summary>
        private const string GET_XM_Sexam221 = "select PROJECT_ID, " +
                                                    "PROJECT_CODE, " +
                                                    "PROJECT_NAME, " +
                                                    "PROJECT_PRINCIPAL, " +
                                                    "PRESIDING_UNIT, " +
                                                    "UNIT_NAME, " +
                                                    "AIDANCE_UNIT, " +
                                                    "PROJECT_CATEGORY, " +
                                                    "RECORD_USER_ID, " +
                                                    "RECORD_DATE, " +
                                                    "ACCEPT_STATE, " +
                                                    "APPROVE_STATE, " +
                                                    "STATE " +
                                                "from T_XM_PROJECT " +
                                                "where PROVINCE='安徽省交通运输厅' and STATE='04' and ( RECORD_USER_ID in (select a.sid from t_sys_userinfo a, t_sys_userdetail b,(select org_sid,org_name from t_sys_org  start with org_sid=@orgsid  connect by  prior org_sid=org_psid) c where  a.sid = b.sid and b.org_sid = c.org_sid )) " +
                                                "and to_char(RECORD_DATE,'yyyy')=(select extract (year from sysdate) from dual)  order by PROJECT_ID desc";//根据单位编号所创建的检索只限于当年成功通过所有项目的一级单位
        /// <summary>
        /// Projects with STATE "04" in the current year and the given category that have no row in
        /// T_XM_COMMITTEE yet.
        /// </summary>
        private const string GET_XM_Sexam1 = "select PROJECT_ID, " +
                                                    "PROJECT_CODE, " +
                                                    "PROJECT_NAME, " +
                                                    "PROJECT_PRINCIPAL, " +
                                                    "PRESIDING_UNIT, " +
                                                    "UNIT_NAME, " +
                                                    "AIDANCE_UNIT, " +
                                                    "PROJECT_CATEGORY, " +
                                                    "RECORD_USER_ID, " +
                                                    "RECORD_DATE, " +
                                                    "ACCEPT_STATE, " +
                                                    "APPROVE_STATE, " +
                                                    "STATE " +
                                                "from T_XM_PROJECT " +
                                                "where PROVINCE='安徽省交通运输厅' and STATE='04' and to_char(RECORD_DATE,'yyyy')=(select extract (year from sysdate) from dual) and PROJECT_CATEGORY=@lx   and (project_id not in (select project_id from T_XM_COMMITTEE)) order by PROJECT_ID desc";
        //待申请项目
        private const string GET_XM_exam2 = "select PROJECT_ID, " +
                                                    "PROJECT_CODE, " +
                                                    "PROJECT_NAME, " +
                                                    "PROJECT_PRINCIPAL, " +
                                                    "PRESIDING_UNIT, " +
                                                    "UNIT_NAME, " +
                                                    "AIDANCE_UNIT, " +
                                                    "PROJECT_CATEGORY, " +
                                                    "RECORD_USER_ID, " +
                                                    "RECORD_DATE, " +
                                                    "ACCEPT_STATE, " +
                                                    "APPROVE_STATE, " +
                                                    "STATE " +
                                                "from T_XM_PROJECT " +
                                                "where PROVINCE='安徽省交通运输厅' and (APPROVE_STATE='00' AND ACCEPT_STATE='01') " +
                                                "and ( RECORD_USER_ID in (select a.sid from t_sys_userinfo a, t_sys_userdetail b,(select org_sid,org_name from t_sys_org  start with org_sid=@orgsid  connect by  prior org_sid=org_psid) c where  a.sid = b.sid and b.org_sid = c.org_sid )) " +
                                                "and to_char(RECORD_DATE,'yyyy')=(select extract (year from sysdate) from dual)  order by PROJECT_ID desc";
        //待审核项目
        private const string GET_XM_exam1 = "select PROJECT_ID, " +
                                                    "PROJECT_CODE, " +
                                                    "PROJECT_NAME, " +
                                                    "PROJECT_PRINCIPAL, " +
                                                    "PRESIDING_UNIT, " +
                                                    "UNIT_NAME, " +
                                                    "AIDANCE_UNIT, " +
                                                    "PROJECT_CATEGORY, " +
                                                    "RECORD_USER_ID, " +
                                                    "RECORD_DATE, " +
                                                    "ACCEPT_STATE, " +
                                                    "APPROVE_STATE, " +
                                                    "STATE " +
                                                "from T_XM_PROJECT " +
                                                "where PROVINCE='安徽省交通运输厅' and (STATE<>'04' AND (APPROVE_STATE='00' or APPROVE_STATE='01') AND ACCEPT_STATE='01') " +
                                                "and ( RECORD_USER_ID in (select a.sid from t_sys_userinfo a, t_sys_userdetail b,(select org_sid,org_name from t_sys_org  start with org_sid=@orgsid  connect by  prior org_sid=org_psid) c where  a.sid = b.sid and b.org_sid = c.org_sid )) " +
                                                "and to_char(RECORD_DATE,'yyyy')=(select extract (year from sysdate) from dual)  order by PROJECT_ID desc";
        private const string GET_XM_exam0 = "select PROJECT_ID, " +
                                                    "PROJECT_CODE, " +
                                                    "PROJECT_NAME, " +
                                                    "PROJECT_PRINCIPAL, " +
                                                    "PRESIDING_UNIT, " +
                                                    "UNIT_NAME, " +
                                                    "AIDANCE_UNIT, " +
                                                    "PROJECT_CATEGORY, " +
                                                    "RECORD_USER_ID, " +
                                                    "RECORD_DATE, " +
                                                    "ACCEPT_STATE, " +
                                                    "APPROVE_STATE, " +
                                                    "STATE " +
                                                "from T_XM_PROJECT " +
                                                "where PROVINCE='安徽省交通运输厅' and (((APPROVE_STATE='02' AND ACCEPT_STATE='01' and STATE<>'04') and ( RECORD_USER_ID " +
                                                         " in (select a.sid from t_sys_userinfo a, t_sys_userdetail b,(select org_sid,org_name from t_sys_org  start with org_sid=@orgsid  connect by  prior org_sid=org_psid) c where  a.sid = b.sid and b.org_sid = c.org_sid ))) " +
                                                "or (ACCEPT_STATE='01' and STATE<>'04'  and (RECORD_USER_ID in (select a.sid from t_sys_userinfo a, t_sys_userdetail b where  a.sid = b.sid and b.org_sid = @orgsid)))) " +
                                                "and to_char(RECORD_DATE,'yyyy')=(select extract (year from sysdate) from dual)  order by PROJECT_ID desc";
        /// <summary>
        /// Unlike the list queries, this returns the long text fields, both money fields, the
        /// completion and submit dates, PROVINCE and DEPEND_PROJECT_INFO as well as the summary
        /// columns. It filters on the project id, and GETTXmProject hands back the first row it
        /// returns.
        /// </summary>
        private const string GET_TXmProject = "select PROJECT_ID, " +
                                                        "PROJECT_CODE, " +
                                                        "PROJECT_NAME, " +
                                                        "PROJECT_PRINCIPAL, " +
                                                        "PRESIDING_UNIT, " +
                                                        "UNIT_NAME, " +
                                                        "AIDANCE_UNIT, " +
                                                        "PROJECT_CATEGORY, " +
                                                        "RECORD_USER_ID, " +
                                                        "RECORD_DATE, " +
                                                        "ACCEPT_STATE, " +
                                                        "APPROVE_STATE, " +
                                                        "STATE, " +
                                                        "COMPLETE_DATE_GEG, " +
                                                        "COMPLETE_DATE_END, " +
                                                       "SUBMIT_DATE, " +
                                                        "PROJECT_TOTAL_COST, " +
                                                        "APPLY_MONEY, " +
                                                        "PROJECT_SUMMARY, " +
                                                        "MAIN_CONTENT, " +
                                                        "CHECK_POINT, " +
                                                        "INNOVATIVE," +
                                                        "PROVINCE,"+
                                                         "DEPEND_PROJECT_INFO "+
                                                    "from T_XM_PROJECT where Project_id=@Project_id";//根据项目编号检索项目
        private const string GET_XM_NO = "select * from T_XM_PROJECT WHERE PRESIDING_UNIT=@unit and PROJECT_CATEGORY=@lx";//查询流水号
        /// <summary>
        /// Getxmbh uses this to turn an org name into its ORG_SID. The name has to match exactly,
        /// and only the first returned row is read.
        /// </summary>
        private const string GET_DW_BM = "select ORG_SID from t_sys_org where org_name=@unit";//查询单位编码
        /// <summary>
        /// Getxmbh uses this to turn a type name into its type_no. That number becomes the digits
        /// right after the year in a project code.
        /// </summary>
        private const string GET_PROJECT_TYPE = "select type_no,type_name from project_type where type_name=@lx";//查询项目类型
        /// <summary>
        /// Current-year STATE "04" projects across every org and province, with PROJECT_HEADWAY
        /// added. GET_PROJECT_CURR runs it unchanged, and GET_PROJECT_CURR_FIND runs an inline
        /// query of the same shape with a name filter added.
        /// </summary>
        private const string GET_PROJECT_CURR_STR = "select project_id,project_name,project_code,PROJECT_CATEGORY,PRESIDING_UNIT,PROJECT_HEADWAY from t_xm_project where STATE='04' and to_char(RECORD_DATE,'yyyy')=(select extract (year from sysdate) from dual)  order by PROJECT_ID desc";
        /// <summary>
        /// The parameter named unit is written to PROJECT_CATEGORY.
        /// </summary>
        private const string UPDATE_PROJECT_CURR_STR = "update t_xm_project set project_code=@code,PROJECT_CATEGORY=@unit,PROJECT_HEADWAY=@project_headway where project_id=@projectid";
        /// <summary>
        /// Rewrites code, category and headway of one project in a single statement, matched by id.
        /// It returns the ExecuteNonQuery result, so a caller can tell from it whether any row had
        /// that id.
        /// </summary>
        public int UPDATE_PROJECT_CURR(int projectid, string code, string unit, string headway)
        {
            return dal.ExecuteNonQuery(UPDATE_PROJECT_CURR_STR, new QueryParameterCollection() {
                { "projectid",projectid,System.Data.DbType.VarNumeric},
                {"code",code,System.Data.DbType.AnsiString},
                {"unit",unit,System.Data.DbType.AnsiString},
                { "project_headway",headway,System.Data.DbType.AnsiString}
            });
        }
        /// <summary>
        /// Searches by name over the same rows that GET_PROJECT_CURR lists and returns the same
        /// columns, newest id first. The if/else below returns null only when ExecuteDataset itself
        /// returned null.
        /// </summary>
        public DataSet GET_PROJECT_CURR_FIND(string findstr)
        {
            QueryParameterCollection parm = new QueryParameterCollection();
            parm.Add("findstr", findstr, DbType.AnsiString);
            // The search text is bound and wrapped in '%' on the database side, so it matches any
            // part of the name. Only STATE "04" projects from the current year are searched.
            DataSet ds = dal.ExecuteDataset("select project_id,project_name,project_code,PROJECT_CATEGORY,PRESIDING_UNIT,project_headway from t_xm_project where STATE='04' and to_char(RECORD_DATE,'yyyy')=(select extract (year from sysdate) from dual) and project_name like '%'||@findstr||'%' order by PROJECT_ID desc", parm);
            if (ds != null)
                return ds;
            else
                return null;
        }
        /// <summary>
        /// Lists every STATE "04" project recorded in the current database year, newest id first,
        /// together with its headway. No org or province filter applies. The result of
        /// ExecuteDataset is returned as it came back.
        /// </summary>
        public DataSet GET_PROJECT_CURR()
        {
            DataSet ds = dal.ExecuteDataset(GET_PROJECT_CURR_STR);
            if (ds != null)
                return ds;
            else
                return null;
        }
        #endregion
        /// <summary>
        /// 返回项目编号
        /// </summary>
        /// <returns></returns>
        public int getProject_curid()
        {
            DataSet dsinfotemp = new DataSet();
            dsinfotemp = dal.ExecuteDataset(project_idstr);
            // Returns one less than the value just drawn and stores that in project_bh. Example: a
            // drawn value of 120 gives 119. The draw itself still advances the sequence, just as
            // getProject_id does.
            project_bh = Convert.ToInt32(dsinfotemp.Tables[0].Rows[0].ItemArray[0]) - 1;
            return project_bh;
        }
        /// <summary>
        /// Each call advances the sequence, so no two calls return the same id. The value is also
        /// kept in project_bh.
        /// </summary>
        public int getProject_id()
        {
            DataSet dsinfotemp = new DataSet();
            dsinfotemp = dal.ExecuteDataset(project_idstr);
            // ItemArray[0] is the single nextval column. Convert.ToInt32 throws OverflowException
            // if the sequence value ever goes past int.MaxValue.
            project_bh = Convert.ToInt32(dsinfotemp.Tables[0].Rows[0].ItemArray[0]);
            return project_bh;
        }
        /// <summary>
        /// 添加一个新的项目
        /// </summary>
        /// <param name="_param"></param>
        /// <returns></returns>
        public int Add(PELVETRO.Model.Proj.xm_project _param)
        {
            // The id is drawn before the duplicate check. A rejected add therefore still uses up a
            // sequence value and leaves project_bh set to it.
            int project_id = getProject_id();
           
            // parms is filled only for ADD_TXmProject. The duplicate lookup below builds its own
            // collection, checkparms, with just code and name.
            QueryParameterCollection parms = new QueryParameterCollection();
            parms.Add(
                                                        "ProjectId",//参数名
                                                         project_id,//参数值
                                                         DbType.VarNumeric//参数类型
                                                    );
            parms.Add(
                                                        "ProjectCode",//参数名
                                                         _param.ProjectCode,//参数值
                                                         DbType.AnsiString//参数类型
                                                    );
            parms.Add(
                                                        "ProjectName",//参数名
                                                         _param.ProjectName,//参数值
                                                         DbType.AnsiString//参数类型
                                                    );
            parms.Add(
                                                        "ProjectPrincipal",//参数名
                                                         _param.ProjectPrincipal,//参数值
                                                         DbType.AnsiString//参数类型
                                                    );
            parms.Add(
                                                        "PresidingUnit",//参数名
                                                         _param.PresidingUnit,//参数值
                                                         DbType.AnsiString//参数类型
                                                    );
            parms.Add(
                                                        "UnitName",//参数名
                                                         _param.UnitName,//参数值
                                                         DbType.AnsiString//参数类型
                                                    );
            parms.Add(
                                                        "AidanceUnit",//参数名
                                                         _param.AidanceUnit,//参数值
                                                         DbType.AnsiString//参数类型
                                                    );
            parms.Add(
                                                        "ProjectCategory",//参数名
                                                         _param.ProjectCategory,//参数值
                                                         DbType.AnsiString//参数类型
                                                    );
            // RecordUserId and RecordDate are copied straight from the model. Add gives them no
            // default, so the caller decides the recorder and the record time.
            parms.Add(
                                                        "RecordUserId",//参数名
                                                         _param.RecordUserId,//参数值
                                                         DbType.VarNumeric//参数类型
                                                    );
            parms.Add(
                                                        "RecordDate",//参数名
                                                         _param.RecordDate,//参数值
                                                         DbType.DateTime//参数类型
                                                    );
            // Every new project starts with ACCEPT_STATE, APPROVE_STATE and STATE all set to "00",
            // whatever the model holds.
            parms.Add(
                                                        "AcceptState",//参数名
                                                         "00",//参数值
                                                         DbType.AnsiString//参数类型
                                                    );
            parms.Add(
                                                        "ApproveState",//参数名
                                                         "00",//参数值
                                                         DbType.AnsiString//参数类型
                                                    );
            parms.Add(
                                                        "STATE",//参数名
                                                         "00",//参数值
                                                         DbType.AnsiString//参数类型
                                                    );
                        // PROVINCE affects later listing. The review queries above show only rows
                        // whose PROVINCE equals one fixed value, so a project added with other
                        // text here stays out of those lists.
                        parms.Add(
                                                        "PROVINCE",//参数名
                                                         _param.PROVINCE,//参数值
                                                         DbType.AnsiString//参数类型
                    );
            // Precondition: ProjectName must not be null, because Replace would throw. This
            // cleaned text is used only for the duplicate lookup, not for the inserted name.
            string txt = _param.ProjectName;
            // Example: the name "A'B drop C" becomes "A’B C" for the lookup. The straight quote
            // turns into a typographic one and the word "drop " followed by a space is removed.
            txt = txt.Replace("'", "’");
            txt = txt.Replace("delete ", "");
            txt = txt.Replace("drop ", "");
            QueryParameterCollection checkparms = new QueryParameterCollection();
            checkparms.Add("ProjectCode", _param.ProjectCode, DbType.AnsiString);
            checkparms.Add("ProjectName", txt, DbType.AnsiString);
            // Both code and name must match for a row to count as a duplicate. The same code with
            // a different name, or the same name with a different code, counts as new and is
            // inserted.
            DataSet dsnode3 = dal.ExecuteDataset("select * from t_xm_project where project_code=@ProjectCode and project_name=@ProjectName", checkparms);
            // A project is inserted only when no row has the same code and name. Otherwise nothing
            // is written and -1 is returned. On success, the new sequence id is returned.
            if (!(dsnode3.Tables[0].Rows.Count > 0))
            {
                // The return value of the insert is not read. project_id is returned once
                // ExecuteNonQuery finishes without throwing.
                dal.ExecuteNonQuery(ADD_TXmProject, parms);
                return project_id;
            }
                return -1;
           
        }
        /// <summary>
        /// 更新项目的信息和项目已经是提交状态
        /// </summary>
        /// <param name="_param"></param>
        /// <returns></returns>
        public int Update(PELVETRO.Model.Proj.xm_project _param)
        {
            // Each placeholder in UPDATE_TXmProject has a matching Add below, twenty-five in all,
            // bound by name. A column added to that statement needs its own parameter here too.
            QueryParameterCollection parms = new QueryParameterCollection();
            parms.Add(
                                                        "ProjectId",//参数名
                                                         _param.ProjectId,//参数值
                                                         DbType.VarNumeric//参数类型
                                                    );
            parms.Add(
                                                        "ProjectCode",//参数名
                                                         _param.ProjectCode,//参数值
                                                         DbType.AnsiString//参数类型
                                                    );
            parms.Add(
                                                        "ProjectName",//参数名
                                                         _param.ProjectName,//参数值
                                                         DbType.AnsiString//参数类型
                                                    );

            parms.Add(
                                                        "ProjectPrincipal",//参数名
                                                         _param.ProjectPrincipal,//参数值
                                                         DbType.AnsiString//参数类型
                                                    );
            parms.Add(
                                                        "PresidingUnit",//参数名
                                                         _param.PresidingUnit,//参数值
                                                         DbType.AnsiString//参数类型
                                                    );
            parms.Add(
                                                        "UnitName",//参数名
                                                         _param.UnitName,//参数值
                                                         DbType.AnsiString//参数类型
                                                    );
            parms.Add(
                                                        "AidanceUnit",//参数名
                                                         _param.AidanceUnit,//参数值
                                                         DbType.AnsiString//参数类型
                                                    );
            parms.Add(
                                                        "ProjectCategory",//参数名
                                                         _param.ProjectCategory,//参数值
                                                         DbType.AnsiString//参数类型
                                                    );
            // Total cost and applied money are bound as VarNumeric, the same way Updateinfo binds
            // them.
            parms.Add(
                                                        "ProjectTotalCost",//参数名
                                                         _param.ProjectTotalCost,//参数值
                                                         DbType.VarNumeric//参数类型
                                                    );
            parms.Add(
                                                        "ApplyMoney",//参数名
                                                         _param.ApplyMoney,//参数值
                                                         DbType.VarNumeric//参数类型
                                                    );
            parms.Add(
                                                        "RecordUserId",//参数名
                                                         _param.RecordUserId,//参数值
                                                         DbType.VarNumeric//参数类型
                                                    );
      
            parms.Add(
                                                        "RecordDate",//参数名
                                                         _param.RecordDate,//参数值
                                                         DbType.DateTime//参数类型
                                                    );
            // Of the methods that take a model, only this one writes APPROVE_STATE and STATE from
            // it. Add fixes them to "00", and UpdatePacking and Updateinfo leave them as stored.
            parms.Add(
                                                        "SubmitDate",//参数名
                                                         _param.SubmitDate,//参数值
                                                         DbType.DateTime//参数类型
                                                    );
            parms.Add(
                                                        "AcceptState",//参数名
                                                         _param.AcceptState,//参数值
                                                         DbType.AnsiString//参数类型
                                                    );
            parms.Add(
                                                        "ApproveState",//参数名
                                                         _param.ApproveState,//参数值
                                                         DbType.AnsiString//参数类型
                                                    );
            parms.Add(
                                                        "STATE",//参数名
                                                         _param.STATE,//参数值
                                                         DbType.AnsiString//参数类型
                                                    );
            parms.Add("PROVINCE", _param.PROVINCE, DbType.AnsiString);
            // The four long text fields are bound with DbType.Object. The short text fields in
            // this method use AnsiString instead.
            parms.Add("ProjectSummary", _param.ProjectSummary, DbType.Object);
            parms.Add("MainContent", _param.MainContent, DbType.Object);
            parms.Add("CheckPoint", _param.CheckPoint, DbType.Object);
            parms.Add("INNOVATIVE", _param.INNOVATIVE, DbType.Object);
            // All three completion dates are written together here. Updateinfo writes only the two
            // bounds, COMPLETE_DATE_GEG and COMPLETE_DATE_END, and never COMPLETE_DATE.
            parms.Add("CompleteDate", _param.CompleteDate, DbType.DateTime);
            parms.Add("CompleteDateGeg", _param.CompleteDateGeg, DbType.DateTime);
            parms.Add("CompleteDateEnd", _param.CompleteDateEnd, DbType.DateTime);
            parms.Add("DEPEND_PROJECT_INFO", _param.DEPEND_PROJECT_INFO, DbType.AnsiString);

            // Keyed by ProjectId. The three state columns are overwritten with the model's values,
            // so the caller must supply them all.
            return dal.ExecuteNonQuery(UPDATE_TXmProject, parms);
        }
        /// <summary>
        /// 包装更新操作（项目更新）
        /// </summary>
        /// <param name="_param"></param>
        /// <returns></returns>
        public int UpdatePacking(PELVETRO.Model.Proj.xm_project _param)
        {
            // Binds the eleven values that UPDATE_TXmProject_packing uses. Summary text, money,
            // submit and completion dates and DEPEND_PROJECT_INFO are not bound, so they stay as
            // stored.
            QueryParameterCollection parms = new QueryParameterCollection();
            parms.Add(
                                                        "ProjectId",//参数名
                                                         _param.ProjectId,//参数值
                                                         DbType.VarNumeric//参数类型
                                                    );
            parms.Add(
                                                        "ProjectCode",//参数名
                                                         _param.ProjectCode,//参数值
                                                         DbType.AnsiString//参数类型
                                                    );
            parms.Add(
                                                        "ProjectName",//参数名
                                                         _param.ProjectName,//参数值
                                                         DbType.AnsiString//参数类型
                                                    );

            parms.Add(
                                                        "ProjectPrincipal",//参数名
                                                         _param.ProjectPrincipal,//参数值
                                                         DbType.AnsiString//参数类型
                                                    );
            parms.Add(
                                                        "PresidingUnit",//参数名
                                                         _param.PresidingUnit,//参数值
                                                         DbType.AnsiString//参数类型
                                                    );
            parms.Add(
                                                        "UnitName",//参数名
                                                         _param.UnitName,//参数值
                                                         DbType.AnsiString//参数类型
                                                    );
            parms.Add(
                                                        "AidanceUnit",//参数名
                                                         _param.AidanceUnit,//参数值
                                                         DbType.AnsiString//参数类型
                                                    );
            parms.Add(
                                                        "ProjectCategory",//参数名
                                                         _param.ProjectCategory,//参数值
                                                         DbType.AnsiString//参数类型
                                                    );
            parms.Add(
                                                        "RecordUserId",//参数名
                                                         _param.RecordUserId,//参数值
                                                         DbType.VarNumeric//参数类型
                                                    );
                        // RecordDate and RecordUserId are overwritten from the model here as well,
                        // so a caller must pass the existing values to keep them.
                        parms.Add(
                                                        "RecordDate",//参数名
                                                         _param.RecordDate,//参数值
                                                         DbType.DateTime//参数类型
                                                    );
                        parms.Add(
                                                      "PROVINCE",//参数名
                                                       _param.PROVINCE,//参数值
                                                       DbType.AnsiString//参数类型
                                                  );
            // Returns the row count: 0 when the id does not exist.
            return dal.ExecuteNonQuery(UPDATE_TXmProject_packing, parms);
        }
        /// <summary>
        /// 更新(项目信息修改)
        /// </summary>
        /// <param name="_param"></param>
        /// <returns></returns>
        public int Updateinfo(PELVETRO.Model.Proj.xm_project _param)
        {
            // No ProjectId is bound. The row is found by the code and name in the model, so both
            // must hold the values that are currently stored. This method cannot rename a project,
            // because the name is only used to match.
            QueryParameterCollection parms = new QueryParameterCollection();
            parms.Add(
                                                        "ProjectCode",//参数名
                                                         _param.ProjectCode,//参数值
                                                         DbType.AnsiString//参数类型
                                                    );
            parms.Add(
                                                        "ProjectName",//参数名
                                                         _param.ProjectName,//参数值
                                                         DbType.AnsiString//参数类型
                                                    );
            parms.Add(
                                                        "ProjectTotalCost",//参数名
                                                         _param.ProjectTotalCost,//参数值
                                                         DbType.VarNumeric//参数类型
                                                    );
            parms.Add(
                                                        "ApplyMoney",//参数名
                                                         _param.ApplyMoney,//参数值
                                                         DbType.VarNumeric//参数类型
                                                    );
            // The two completion bounds are written from the model. COMPLETE_DATE, which Update
            // also sets, is not part of this statement.
            parms.Add(
                                                        "CompleteDateGeg",//参数名
                                                         _param.CompleteDateGeg,//参数值
                                                         DbType.DateTime//参数类型
                                                    );
            parms.Add(
                                                        "CompleteDateEnd",//参数名
                                                         _param.CompleteDateEnd,//参数值
                                                         DbType.DateTime//参数类型
                                                    );
            parms.Add(
                                                        "SubmitDate",//参数名
                                                         _param.SubmitDate,//参数值
                                                         DbType.DateTime//参数类型
                                                    );
            // AcceptState comes from the model here, while APPROVE_STATE and STATE keep their
            // stored values.
            parms.Add(
                                                        "AcceptState",//参数名
                                                         _param.AcceptState,//参数值
                                                         DbType.AnsiString//参数类型
                                                    );
            parms.Add(
                                                       "DEPEND_PROJECT_INFO",//参数名
                                                        _param.DEPEND_PROJECT_INFO,//参数值
                                                        DbType.AnsiString//参数类型
                                                   );
            // Returns the number of rows matched by code and name. This can be 0, or more than 1.
            return dal.ExecuteNonQuery(UPDATE_TXmProject_info, parms);
        }
        /// <summary>
        /// 单个更新
        /// </summary>
        /// <param name="Project_id"></param>
        /// <param name="zdm"></param>
        /// <param name="zdz"></param>
        /// <returns></returns>
        public int updatesingle(int Project_id, string zdm, string zdz)
        {
            // The column name is joined into the SQL text, so it must be a plain identifier: a
            // letter or underscore, then letters, digits or underscores. Anything else, including
            // null, returns 0 and runs no statement. The value itself is always bound as a
            // parameter.
            if (zdm == null || !Regex.IsMatch(zdm, "^[A-Za-z_][A-Za-z0-9_]*$"))
                return 0;
            // Only the new value travels as a parameter. Both the column name and the id are part
            // of the statement text.
            QueryParameterCollection parms = new QueryParameterCollection();
            parms.Add("zdz", zdz, DbType.AnsiString);
            // Project_id is an int, so its text adds only digits and perhaps a minus sign. Only
            // the row with that id is changed, and an unknown id changes nothing.
            return dal.ExecuteNonQuery("update t_xm_project set " + zdm + "=@zdz where PROJECT_ID=" + Project_id, parms);
        }
        /// <summary>
        /// 批量更新
        /// </summary>
        /// <param name="idstr"></param>
        /// <param name="zdm"></param>
        /// <param name="zdz"></param>
        /// <returns></returns>
        public int updatedouble(string idstr, string zdm, string zdz)
        {
            // Same identifier rule as updatesingle. On a mismatch the method returns 0 before any
            // update is run and before any message is sent.
            if (zdm == null || !Regex.IsMatch(zdm, "^[A-Za-z_][A-Za-z0-9_]*$"))
                return 0;
            // idstr is placed inside IN (...), so it must be one or more integers separated by
            // commas, with optional spaces, for example "12, 15,40". Null, an empty string or a
            // trailing comma returns 0.
            if (idstr == null || !Regex.IsMatch(idstr, @"^\s*\d+(\s*,\s*\d+)*\s*$"))
                return 0;
            QueryParameterCollection parms = new QueryParameterCollection();
            parms.Add("zdz", zdz, DbType.AnsiString);
            // The update runs first, and the select below reads the same ids afterwards. Each
            // message therefore names the project as it is stored after the change.
            int res = dal.ExecuteNonQuery("update t_xm_project set " + zdm + "=@zdz where PROJECT_ID in (" + idstr + ")", parms);
            // Column 0 is project_name and column 1 is record_user_id. The loop reads them by
            // position, so reordering this select list changes who gets messages and what they
            // say. This select is outside the try below, so an error here is thrown to the caller
            // after the update has already run.
            DataSet dsinfotemp = dal.ExecuteDataset("select project_name,record_user_id from t_xm_project where project_id in (" + idstr + ")");
            // Each message creates its own UnitDA. number holds the sender sid for the current row
            // only and is replaced before every send.
            UnitDA unitda;
            int number;
            // A failure while notifying any row is swallowed. The update above is kept and its row
            // count is still returned, but rows after the failing one get no message.
            try
            {
                // One pass per selected project. If none of the ids exist, the select is empty, no
                // message goes out, and res is whatever the update reported.
                for (int i = 0; i <= dsinfotemp.Tables[0].Rows.Count - 1; i++)
                {
                    // A null record_user_id turns into an empty string, which Convert.ToInt32
                    // rejects. That exception ends the loop through the catch below.
                    DataRow dr = dsinfotemp.Tables[0].Rows[i];
                    // Messages go out only for STATE set to "04" or "00", and for APPROVE_STATE
                    // set to "00", "01" or "02". Any other field or value changes the rows without
                    // notifying anyone.
                    if (zdm == "STATE")
                    {
                        if (zdz == "04")
                        {
                            unitda = new UnitDA();
                            // The sender of each message is whatever getunit_manager returns for
                            // the project's recorder. The recipient is the recorder, whose id is
                            // in column 1 of the select.
                            number = unitda.getunit_manager((Convert.ToInt32(dr.ItemArray[1].ToString())));

                            // The trailing comma makes the recipient list look like a list.
                            // SendSms skips the empty piece after it.
                            SendSms(dr.ItemArray[1].ToString() + ",", dr.ItemArray[0].ToString().Trim() + "通过审核", dr.ItemArray[0].ToString().Trim() + "\n已经通过主管用户审核。", Convert.ToDecimal(number));
                        }
                        // For "00", the not-passed notice adds a further line in its body saying
                        // the first-level unit user has to return the project before it can be
                        // edited.
                        if (zdz == "00")
                        {
                            unitda = new UnitDA();
                            number = unitda.getunit_manager((Convert.ToInt32(dr.ItemArray[1].ToString())));
                            SendSms(dr.ItemArray[1].ToString() + ",", dr.ItemArray[0].ToString().Trim() + "没有通过审核", dr.ItemArray[0].ToString().Trim() + "\n已经没有通过主管用户审核。\n这个未通过的审核先由一级单位用户返回后，你才可以进行修改。", Convert.ToDecimal(number));
                        }
                    }
                    // The STATE and APPROVE_STATE checks are separate ifs, but zdm can equal only
                    // one of them, so each row gets at most one message. The comparison is
                    // case-sensitive: a zdm of "state" still updates the column but sends nothing.
                    if (zdm == "APPROVE_STATE")
                    {
                        if (zdz == "00")
                        {
                            unitda = new UnitDA();
                            number = unitda.getunit_manager((Convert.ToInt32(dr.ItemArray[1].ToString())));
                            SendSms(dr.ItemArray[1].ToString() + ",", dr.ItemArray[0].ToString().Trim() + "没有通过审核", dr.ItemArray[0].ToString().Trim() + "\n已经没有通过单位主管用户审核。", Convert.ToDecimal(number));
                        }
                        // For "01", the title is the project name inside a fixed prefix and suffix
                        // instead of a pass or fail word. The body says the unit supervisor has
                        // approved and the later reviews have not yet taken place.
                        if (zdz == "01")
                        {
                            unitda = new UnitDA();
                            number = unitda.getunit_manager((Convert.ToInt32(dr.ItemArray[1].ToString())));
                            SendSms(dr.ItemArray[1].ToString() + ",", "关于" + dr.ItemArray[0].ToString().Trim() + "的消息", dr.ItemArray[0].ToString().Trim() + "\n已经通过单位主管用户审核，但还没有通过一级单位与主管用户的审核。\n由于他们还没有到审核的时间", Convert.ToDecimal(number));
                        }
                        // "02" follows the same title pattern as "01". Its body names only the
                        // remaining supervisor-level review as still pending.
                        if (zdz == "02")
                        {
                            unitda = new UnitDA();
                            number = unitda.getunit_manager((Convert.ToInt32(dr.ItemArray[1].ToString())));
                            SendSms(dr.ItemArray[1].ToString() + ",", "关于" + dr.ItemArray[0].ToString().Trim() + "的消息", dr.ItemArray[0].ToString().Trim() + "\n已经通过单位主管用户审核，但还没有通过主管用户的审核。\n由于他们还没有到审核的时间", Convert.ToDecimal(number));
                        }
                    }
                }
            }
            catch
            {
            }
            // res comes from the update alone, so it stays the same whether every message was sent
            // or the loop stopped early.
            return res;
        }
        /// <summary>
        /// 发送短消息
        /// </summary>
        /// <param name="userid_list">接收人sid数组</param>
        /// <param name="title">标题</param>
        /// <param name="content">内容</param>
        /// <param name="sender">发件人sid</param>
        /// <returns></returns>
        public int SendSms(string userid_list, string title, string content, decimal sender)
        {
            // succ adds up the values that InboxDA.Add returns for each recipient. It becomes the
            // return value and also decides SendFlag.
            int succ = 0;
            PELVETRO.Model.Manager.Inbox _param = null;
            // Example: "12,,15," splits into "12", "", "15" and "". Two inbox rows are written,
            // for sids 12 and 15, and the outbox row keeps "12,,15," as given. A null list throws
            // here, before anything is written.
            string[] userstr = userid_list.Split(',');
            if (userstr.Length < 1) return 0;
            // A single InboxDA serves every recipient. If Add or decimal.Parse throws partway,
            // nothing here removes the inbox rows already added.
            PELVETRO.DAL.Manager.InboxDA inda = new PELVETRO.DAL.Manager.InboxDA();
            foreach (string id in userstr)
            {
                // Empty pieces, such as the one after a trailing comma or between two commas, are
                // skipped without creating an inbox row.
                if (id == null || id.Length < 1) continue;
                // A new Inbox model is built for each recipient. Title, content, sender and flags
                // are the same for all of them. ReadFlag and DeleteFlag start at "0", and
                // ATTACHMENT is set to an empty string.
                _param = new PELVETRO.Model.Manager.Inbox();
                _param.CONTENT = content;
                _param.FromUser = sender;
                _param.TITLE = title;
                _param.ATTACHMENT = "";
                _param.DeleteFlag = "0";
                // Each inbox row gets its own DateTime.Now, so rows from one call can differ
                // slightly in time from each other and from the outbox row.
                _param.InDate = DateTime.Now;
                _param.ReadFlag = "0";
                // Each non-empty piece must parse as a decimal. Otherwise decimal.Parse throws,
                // and the outbox row is never written.
                _param.UserSid = decimal.Parse(id);
                // The recipient sid comes from the list piece itself. No check is made here that a
                // user with that sid exists.
                succ += inda.Add(_param);
            }
            // One outbox row per call that gets this far, holding the whole recipient list, not
            // one row per recipient.
            PELVETRO.Model.Manager.Outbox out_param = new PELVETRO.Model.Manager.Outbox();
            out_param.CONTENT = content;
            out_param.DeleteFlag = "0";
            out_param.OutDate = DateTime.Now;
            // ReadDate is filled with the send time, the same as OutDate, when the row is written.
            out_param.ReadDate = DateTime.Now;
            out_param.TITLE = title;
            // ToUser keeps the raw list exactly as passed in, including any trailing comma.
            out_param.ToUser = userid_list;
            // The outbox row belongs to the sender, while each inbox row belongs to its recipient.
            out_param.UserSid = sender;
            out_param.ATTACHMENT = "";
            // SendFlag is "1" when at least one inbox add reported success, and "0" otherwise. An
            // outbox row is written in both cases.
            if (succ > 0)
            {
                out_param.SendFlag = "1";
            }
            else
            {
                out_param.SendFlag = "0";
            }
            // The result of outda.Add is not read. The method reports only the inbox total.
            PELVETRO.DAL.Manager.OutboxDA outda = new PELVETRO.DAL.Manager.OutboxDA();
            outda.Add(out_param);
            return succ;
        }
        /// <summary>
        /// 删除项目
        /// </summary>
        /// <param name="ProjectId"></param>
        /// <returns></returns>
        public int Delete(int ProjectId)
        {
            // The id is bound as Decimal here, while Add and Update bind it as VarNumeric. In each
            // case it fills the @ProjectId placeholder.
            QueryParameterCollection parms = new QueryParameterCollection();
            parms.Add(
                                                        "ProjectId",//参数名
                                                         ProjectId,//参数值
                                                         DbType.Decimal//参数类型
                                                    );
            // Returns the number of rows deleted. 0 means the id was unknown or the project had
            // already moved past those states.
            return dal.ExecuteNonQuery(DELETE_TXmProject, parms);
        }
        /// <summary>
        /// 获取所有的项目
        /// </summary>
        /// <returns></returns>
        public DataSet GETALL()
        {
            // Every project with no filter and no ORDER BY, so rows come back in whatever order
            // the database returns them.
            return dal.ExecuteDataset("select PROJECT_ID, " +
                                                        "PROJECT_CODE, " +
                                                        "PROJECT_NAME, " +
                                                        "PROJECT_PRINCIPAL, " +
                                                        "PRESIDING_UNIT, " +
                                                        "UNIT_NAME, " +
                                                        "AIDANCE_UNIT, " +
                                                        "PROJECT_CATEGORY, " +
                                                        "RECORD_USER_ID, " +
                                                        "RECORD_DATE, " +
                                                        "ACCEPT_STATE, " +
                                                        "APPROVE_STATE, " +
                                                        "STATE " +
                                                    "from T_XM_PROJECT ");
        }

        /// <summary>
        /// 获取所有待审核或已审核项目
        /// </summary>
        /// <returns></returns>
        public DataSet GETALLExam(int psid, int lx)
        {
            // ds starts as null and stays null unless one of the three lx values below picks a
            // query.
            DataSet ds = null;
            QueryParameterCollection parm = new QueryParameterCollection();

            // All three queries share the single @orgsid parameter. GET_XM_exam0 uses it twice,
            // once as the subtree root and once as the recorder's own org.
            parm.Add(
                                                      "orgsid",//参数名
                                                       psid,//参数值
                                                       DbType.VarNumeric//参数类型
                                                  );
            // lx selects the list: 0 picks GET_XM_exam0, 1 picks GET_XM_exam1, 2 picks
            // GET_XM_exam2. Any other value runs nothing and returns null.
            if(lx==0) ds = dal.ExecuteDataset(GET_XM_exam0, parm);
            if (lx == 1) ds = dal.ExecuteDataset(GET_XM_exam1, parm);
            if (lx == 2) ds = dal.ExecuteDataset(GET_XM_exam2, parm);
            // Hands back the dataset unchanged. Null means either an unknown lx or a null result
            // from ExecuteDataset.
            if (ds != null)
                return ds;
            else
                return null;
        }

        public DataSet GETALLSuccessExam(int psid, int lx)
        {
            // ds stays null when lx is nonzero but neither 1 nor 2, because neither query in that
            // branch runs.
            DataSet ds = null;
            QueryParameterCollection parm;
            // lx 0 lists STATE "04", lx 1 lists APPROVE_STATE "02", and lx 2 lists APPROVE_STATE
            // "01", all within the subtree and the current year. Any other nonzero lx returns
            // null.
            if (lx != 0)
            {
                // Both branches build the same single-parameter collection, with psid bound as the
                // @orgsid subtree root.
                parm = new QueryParameterCollection();
                parm.Add(
                                                          "orgsid",//参数名
                                                           psid,//参数值
                                                           DbType.VarNumeric//参数类型
                                                      );
                // lx 1 maps to GET_XM_Sexam22 (APPROVE_STATE "02") and lx 2 maps to GET_XM_Sexam2
                // (APPROVE_STATE "01").
                if(lx==1) ds = dal.ExecuteDataset(GET_XM_Sexam22, parm);
                if (lx == 2) ds = dal.ExecuteDataset(GET_XM_Sexam2, parm);
            }
            else {
                parm = new QueryParameterCollection();
                parm.Add(
                                                          "orgsid",//参数名
                                                           psid,//参数值
                                                           DbType.VarNumeric//参数类型
                                                      );
                // lx 0 runs the STATE "04" list, which ignores approval and acceptance codes.
                ds = dal.ExecuteDataset(GET_XM_Sexam221, parm);
            }
            // Same pass-through as GETALLExam: the dataset, or null when nothing ran or
            // ExecuteDataset returned null.
            if (ds != null)
                return ds;
            else
                return null;
        }

        public DataSet GETALLSuccessExamZJ()
        {
            // Every STATE "04" project with no year, org or province filter and no ORDER BY. It
            // can return more rows than GETALLSuccessExam with lx 0.
            return dal.ExecuteDataset("select PROJECT_ID, " +
                                                        "PROJECT_CODE, " +
                                                        "PROJECT_NAME, " +
                                                        "PROJECT_PRINCIPAL, " +
                                                        "PRESIDING_UNIT, " +
                                                        "UNIT_NAME, " +
                                                        "AIDANCE_UNIT, " +
                                                        "PROJECT_CATEGORY, " +
                                                        "RECORD_USER_ID, " +
                                                        "RECORD_DATE, " +
                                                        "ACCEPT_STATE, " +
                                                        "APPROVE_STATE, " +
                                                        "STATE " +
                                                    "from T_XM_PROJECT where STATE='04'");
        }
        /// <summary>
        /// 获得项目种类
        /// </summary>
        /// <param name="unitname"></param>
        /// <param name="psid"></param>
        /// <returns></returns>
        public DataSet GETALLSuccessExamlx(string unitname, int psid, string lx)
        {
            // lx has to equal PROJECT_CATEGORY exactly. Rows come from GET_XM_Sexam1, which covers
            // all orgs and keeps only the fixed PROVINCE value, newest id first.
            QueryParameterCollection parm = new QueryParameterCollection();
            
            parm.Add(
                                                      "lx",//参数名
                                                       lx,//参数值
                                                       DbType.AnsiString//参数类型
                                                  );
            // The dataset is returned as it came from ExecuteDataset, including a null result.
            DataSet ds = dal.ExecuteDataset(GET_XM_Sexam1, parm);
            if (ds != null)
                return ds;
            else
                return null;
        }
        /// <summary>
        /// 记录人所录入的项目
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public DataSet GETALLTXmProject(int userid)
        {
            // User id 1 gets every project. Every other user gets only the projects they recorded,
            // newest id first.
            if (userid != 1)
            {
                // Regular users go through GET_ALL_TXmProject, newest id first. The user-1 branch
                // below runs its own query with no ORDER BY, so its rows come in database order.
                QueryParameterCollection parm = new QueryParameterCollection();
                parm.Add(
                                                          "userid",//参数名
                                                           userid,//参数值
                                                           DbType.VarNumeric//参数类型
                                                      );

                return dal.ExecuteDataset(GET_ALL_TXmProject, parm);
            }
            else
                return dal.ExecuteDataset("select PROJECT_ID, " +
                                                        "PROJECT_CODE, " +
                                                        "PROJECT_NAME, " +
                                                        "PROJECT_PRINCIPAL, " +
                                                        "PRESIDING_UNIT, " +
                                                        "UNIT_NAME, " +
                                                        "AIDANCE_UNIT, " +
                                                        "PROJECT_CATEGORY, " +
                                                        "RECORD_USER_ID, " +
                                                        "RECORD_DATE, " +
                                                        "ACCEPT_STATE, " +
                                                        "APPROVE_STATE, " +
                                                        "STATE " +
                                                    "from T_XM_PROJECT");
        }
        /// <summary>
        /// 获取项目根据单位id
        /// </summary>
        /// <param name="orgsid"></param>
        /// <returns></returns>
        public DataSet GETALLTXmProject_unit(int orgsid)
        {
            // orgsid is the root of the org subtree. Passing an org with no children returns only
            // projects of users placed directly in it. No year, state or province filter applies,
            // unlike GETALLTXmProject_unit1.
            QueryParameterCollection parm = new QueryParameterCollection();

            parm.Add(
                                                      "orgsid",//参数名
                                                       orgsid,//参数值
                                                       DbType.VarNumeric//参数类型
                                                  );
            // The dataset is returned without a null check, so a null from ExecuteDataset reaches
            // the caller unchanged.
            return dal.ExecuteDataset(GET_ALL_TXmProject_unit, parm);
        }
        /// <summary>
        ///  获取项目根据单位id,并且是当前用户创建的
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="str1"></param>
        /// <returns></returns>
        public DataSet GETALLTXmProject_unit_find(int userid, string str1)
        {
            DataSet ds;
            // Precondition: str1 must not be null. The method matches any project name that
            // contains the trimmed text, under the org subtree rooted at the id passed as userid.
            string txt = str1;
            // The same three replacements Add uses for its lookup are applied before the text is
            // bound.
            txt = txt.Replace("'", "’");
            txt = txt.Replace("delete ", "");
            txt = txt.Replace("drop ", "");
            // Any exception from building or running the query makes the method return null
            // instead of throwing. Callers therefore see the same null for a failure and for a
            // null result.
            try
            {
                QueryParameterCollection parm = new QueryParameterCollection();
                // Trim drops spaces at both ends, so "  bridge  " searches for "bridge".
                parm.Add("str1", txt.Trim(), DbType.AnsiString);
                // There is no year, state or PROVINCE filter, so projects from any year and any
                // review stage under the subtree can match. Results come newest id first.
                ds = dal.ExecuteDataset("select PROJECT_ID, " +
                                                        "PROJECT_CODE, " +
                                                        "PROJECT_NAME, " +
                                                        "PROJECT_PRINCIPAL, " +
                                                        "PRESIDING_UNIT, " +
                                                        "UNIT_NAME, " +
                                                        "AIDANCE_UNIT, " +
                                                        "PROJECT_CATEGORY, " +
                                                        "RECORD_USER_ID, " +
                                                        "RECORD_DATE, " +
                                                        "ACCEPT_STATE, " +
                                                        "APPROVE_STATE, " +
                                                        "STATE " +
                                                        "from T_XM_PROJECT where RECORD_USER_ID in (select a.sid from t_sys_userinfo a, t_sys_userdetail b,(select org_sid,org_name from t_sys_org  start with org_sid=" + userid + "  connect by  prior org_sid=org_psid) c where  a.sid = b.sid and b.org_sid = c.org_sid ) and ((PROJECT_NAME like '%'||@str1||'%') or(PROJECT_NAME=@str1)) order by PROJECT_ID desc", parm);//根据用户编码检索出所有的一级单位                
                if (ds != null)
                    return ds;
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// 获取项目根据单位id,并且是当年的
        /// </summary>
        /// <param name="orgsid"></param>
        /// <returns></returns>
        public DataSet GETALLTXmProject_unit1(int orgsid)
        {
            // Current-year version of GETALLTXmProject_unit. It covers the same subtree but keeps
            // only rows whose RECORD_DATE year equals the database's current year.
            QueryParameterCollection parm = new QueryParameterCollection();

            parm.Add(
                                                      "orgsid",//参数名
                                                       orgsid,//参数值
                                                       DbType.VarNumeric//参数类型
                                                  );
            // The if/else below returns exactly what ExecuteDataset returned, null included.
            DataSet ds = dal.ExecuteDataset(GET_ALL_TXmProject_unit1, parm);
            if (ds != null)
                return ds;
            else
                return null;
        }
        /// <summary>
        /// 根据项目ID查询单个
        /// </summary>
        /// <param name="proid"></param>
        /// <returns></returns>
        public DataRow GETTXmProject(int proid)
        {
            // The id is bound as Decimal. The row returned below carries the columns listed in
            // GET_TXmProject, so callers read fields by those names.
            QueryParameterCollection parm = new QueryParameterCollection();

            parm.Add(
                                                      "PROJECT_ID",//参数名
                                                       proid,//参数值
                                                       DbType.Decimal//参数类型
                                                  );
            // A null dataset, a dataset with no tables and an empty first table all lead to the
            // null return below.
            DataSet ds = dal.ExecuteDataset(GET_TXmProject, parm);
            // Returns null when no project has this id.
            if (ds != null && ds.Tables.Count >= 1 && ds.Tables[0].Rows.Count >= 1)
                return ds.Tables[0].Rows[0];
            else
                return null;
        }
        /// <summary>
        /// 获取项目编号
        /// </summary>
        /// <returns></returns>
        public string Getxmbh(string dw, string typestr)
        {
            // nu is the sequence number being tried. dwt and lxt hold the unit and type parts, and
            // str holds the code built on each pass.
            int nu;
            DataSet ds = new DataSet();
            QueryParameterCollection params1 = new QueryParameterCollection();

            params1.Add(
                                                      "unit",//参数名
                                                       dw,//参数值
                                                       DbType.AnsiString//参数类型
                                                  );
            DataSet ds1 = new DataSet();
            // dw is bound as a parameter and compared with org_name exactly, so any spelling or
            // spacing difference finds no org.
            ds1 = dal.ExecuteDataset(GET_DW_BM, params1);
            // Precondition: dw must match an org_name in t_sys_org. If no row comes back, Rows[0]
            // throws and no code is returned.
            string dwt = (ds1.Tables[0].Rows[0].ItemArray[0].ToString().Trim());
            // Clearing ds1 drops the org rows. dwt already holds the trimmed code as text, and ds1
            // is then reused for the year count.
            ds1.Clear();
            QueryParameterCollection params2 = new QueryParameterCollection();

            params2.Add(
                                                      "lx",//参数名
                                                       typestr,//参数值
                                                       DbType.AnsiString//参数类型
                                                  );
            DataSet ds2 = new DataSet();
            // typestr is compared with type_name exactly. Only type_no from the first row is kept.
            ds2 = dal.ExecuteDataset(GET_PROJECT_TYPE, params2);
            // Precondition: typestr must match a type_name in project_type, or this line throws in
            // the same way.
            string lxt = (ds2.Tables[0].Rows[0].ItemArray[0].ToString().Trim());
            // Counts every code that starts with the current year, whatever its unit or type. The
            // starting sequence is therefore shared across all units and types, and the loop below
            // skips any code that is already taken.
            ds1 = dal.ExecuteDataset("select Project_code,Project_name from T_XM_PROJECT where Project_code like'" + Convert.ToInt16(DateTime.Now.Year).ToString().Trim() + "%'");
            // Example: if 37 codes already start with the current year, nu starts at 38. Codes
            // removed earlier can leave that number free or taken, and the loop below sorts that
            // out.
            nu = ds1.Tables[0].Rows.Count + 1;
            string xuhao, xuhao1, str;
            DataSet ds3;

            // Builds the next free project code: the four-digit current year, then the type
            // number, then the unit code padded to three digits, then a sequence number padded to
            // three digits (longer from 1000 on). Example: type number "1", unit code "7" and a
            // sequence of 12 give the year followed by "1", "007" and "012". The sequence starts at
            // one more than the number of codes that already begin with this year. It is raised by
            // one until no row holds the built code.
            while (true)
            {

                // Padding to three digits: 5 gives "005", 42 gives "042", and 1234 stays "1234",
                // so codes grow one character longer from 1000 on.
                xuhao = nu.ToString().Trim();
                xuhao1 = "";
                if (xuhao.Length == 1)
                    xuhao1 = "00" + xuhao;
                if (xuhao.Length == 2)
                    xuhao1 = "0" + xuhao;
                if (xuhao.Length >= 3)
                    xuhao1 = xuhao;
                // This padding runs on every pass but only changes dwt on the first one, because
                // after that it is already three characters long.
                if (dwt.Length == 2)
                    dwt = "0" + dwt;
                if (dwt.Length == 1)
                    dwt = "00" + dwt;
                // Convert.ToInt16 holds any four-digit year, and its text is the year's four
                // digits. The parts are joined with no separator.
                str = Convert.ToInt16(DateTime.Now.Year).ToString().Trim() + lxt + dwt + xuhao1;
                ds3 = new DataSet();
                // Each pass runs one query for the exact code, so every taken number that is
                // skipped costs one extra query.
                ds3 = dal.ExecuteDataset("select project_code from T_XM_PROJECT where Project_code='" + str + "'");
                // Checking for a taken code and then returning it are two separate steps. Two
                // callers running at the same time can both get the same code, because nothing
                // here reserves it.
                if (ds3 != null && ds3.Tables[0] != null && ds3.Tables[0].Rows.Count > 0)
                {
                    // Moves on to the next number and rebuilds the whole code. The unit and type
                    // parts stay the same.
                    nu++;
                    continue;
                }
                break;
            }
            // The returned code is free only at the moment of the last check. Nothing is written
            // here to hold it.
            return str;
        }
        /// <summary>
        /// 查找用户名
        /// </summary>
        /// <param name="bh"></param>
        /// <returns></returns>
        public string username(int bh)
        {
            // Returns null when no user detail row has this sid.
            object ds = dal.ExecuteScalar("select username from t_sys_userdetail where sid=" + bh);
            // ExecuteScalar yields the username from the first matching row. bh is an int written
            // straight into the where clause, and ToString turns the value into the returned name.
            if (ds != null)
                return ds.ToString();
            return null;
        }
    }
}
