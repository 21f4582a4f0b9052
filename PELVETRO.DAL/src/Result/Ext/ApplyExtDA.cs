/*
 * Extends ApplyDA with SQL over T_CG_APPLY and the tables joined to it: T_CG_SBSP, T_CG_JDSQSP,
 * T_CG_RESULT_COMMITTEE and t_sys_org. Writes are split by field group: AddBase and UpdateBase
 * handle the basic columns, AddApplyPart and UpdateApplyPart the full column set, and
 * UpdateResultReg only the registration columns. Each one binds entity fields to @ placeholders
 * that carry the same names. The read methods return DataSets filtered by reporter, acceptor,
 * state, SID, evaluation order or PJID. IsExitApplyByName reduces a lookup to a bool, and
 * DeleteUserApplyBySid passes deletion to the t_cg_apply_p procedure.
 */
using System;
using System.Data;

using HFFramework.Data;
using DAL;
using PELVETRO.Model.Result;
using PELVETRO.Common;

namespace PELVETRO.DAL.Result.Ext
{
    /// <summary>
    /// 数据库访问类:Apply。
    /// </summary>
    public class ApplyExtDA : ApplyDA
    {
        #region 报送与审批
        /// <summary>
        /// A new row gets EVALUATION_ORDER and IDENTIFICATIONS set to 0 by literals, so AddBase
        /// binds no parameters for them; RESULT_NUMBER is written here, but update_sql never
        /// changes it.
        /// </summary>
        private const string add_sql = "insert into T_CG_APPLY(SID,RESULT_NUMBER,NAME,PROJECT_SID,RESULT_TYPE,START_DATE,END_DATE,EVALUATION_ORDER,IDENTIFICATIONS)values(@SID,@ResultNumber,@NAME,@ProjectSid,@ResultType,@StartDate,@EndDate,0,0)";

        /// <summary>
        /// Only name, result type, project and the two dates are changed; RESULT_NUMBER,
        /// EVALUATION_ORDER, the other declaration columns and the registration columns keep their
        /// stored values.
        /// </summary>
        private const string update_sql = "update T_CG_APPLY SET NAME=@NAME,RESULT_TYPE=@ResultType,PROJECT_SID=@ProjectSid,START_DATE=@StartDate,END_DATE=@EndDate WHERE SID=@SID ";


        /// <summary>
        /// 更新成果登记项
        /// </summary>
        private const string UpdateResultReg_sql = "update T_CG_APPLY SET RECOMMENDED_UNIT=@RecommendedUnit,REGISTRATION_DATE=@RegistrationDate,REGISTRATION_NO=@RegistrationNo,REGISTRATION_UNIT=@RegistrationUnit WHERE SID=@SID ";

        /// <summary>
        /// Besides the SID join, EVALUATION_ORDER must equal EVAL_ORDER, so for each application
        /// only the T_CG_SBSP rows of its current evaluation round are returned, newest report
        /// first.
        /// </summary>
        private const string apply_submit_by_reportedid_sql = "select a.*,s.UPID,s.ACCEPTID,s.REPORTEDID,s.REPORTEDTIME,s.APPROVALTIME,s.STATE,s.OPINION from T_CG_APPLY a,T_CG_SBSP s where a.EVALUATION_ORDER=s.EVAL_ORDER and  a.SID=s.SID and s.REPORTEDID=@REPORTEDID order by s.REPORTEDTIME desc";
        /// <summary>
        /// This query and the state-filtered one below have no evaluation-order condition, so an
        /// application reported to the same acceptor in several rounds appears once per T_CG_SBSP
        /// row.
        /// </summary>
        private const string apply_submit_by_acceptid_sql = "select a.*,s.UPID,s.ACCEPTID,s.REPORTEDID,s.REPORTEDTIME,s.APPROVALTIME,s.STATE,s.OPINION from T_CG_APPLY a,T_CG_SBSP s where a.SID=s.SID and s.ACCEPTID=@ACCEPTID order by s.REPORTEDTIME desc";
        private const string apply_submit_by_acceptid_state_sql = "select a.*,s.UPID,s.ACCEPTID,s.REPORTEDID,s.REPORTEDTIME,s.APPROVALTIME,s.STATE,s.OPINION from T_CG_APPLY a,T_CG_SBSP s where a.SID=s.SID and s.ACCEPTID=@ACCEPTID AND s.STATE=@STATE order by s.REPORTEDTIME desc";
        /// <summary>
        /// Returns the whole T_CG_SBSP history of one SID across all rounds, newest first, without
        /// any T_CG_APPLY columns.
        /// </summary>
        private const string apply_option_by_sid_sql = "select * from T_CG_SBSP where SID=@SID order by REPORTEDTIME desc";

        /// <summary>
        /// Subquery a looks up ORG_NAME for the accepting org and subquery b for the reporting org,
        /// both limited to the given SID and round. Joining them back to c by ACCEPTID and
        /// REPORTEDID puts both names on each record. A record whose ACCEPTID or REPORTEDID has no
        /// t_sys_org row drops out, and rows come oldest report first, unlike the other queries
        /// here.
        /// </summary>
        private const string GetSubmittedApprovalBySIDAndNo_sql = "select a.AcceptName,b.ReportName,c.* from (select o.ORG_NAME as AcceptName ,s.ACCEPTID  from T_CG_SBSP s,t_sys_org o where s.ACCEPTID=o.ORG_SID and s.SID=@SID and s.EVAL_ORDER=@EVALORDER) a,(select o.ORG_NAME as ReportName ,s.REPORTEDID  from T_CG_SBSP s,t_sys_org o where s.REPORTEDID=o.ORG_SID and s.SID=@SID and s.EVAL_ORDER=@EVALORDER) b ,T_CG_SBSP c where a.ACCEPTID=c.ACCEPTID and b.REPORTEDID=c.REPORTEDID and c.SID=@SID and c.EVAL_ORDER=@EVALORDER order by c.REPORTEDTIME";



        #endregion 报送与审批

        #region 删除报送
        //防止用户删除报送，将其中相关内容也删除

        private const string delete_user_apply_sql_1 = "DELETE FROM T_CG_SBSP WHERE SID=@SID";
        private const string delete_user_apply_sql_2 = "DELETE FROM T_CG_APPLYINFO WHERE SID=@SID";
        private const string delete_user_apply_sql_3 = "DELETE FROM T_CG_APPLY WHERE SID=@SID";
        private const string delete_user_apply_sql_4 = "DELETE FROM T_CG_APPLY_THING WHERE SID=@SID";
        private const string delete_user_apply_sql_5 = "DELETE FROM T_CG_BUILDER WHERE SID=@SID";
        private const string delete_user_apply_sql_6 = "DELETE FROM T_CG_CERTIFICATE_IDENT WHERE SID=@SID";
        private const string delete_user_apply_sql_7 = "DELETE FROM T_CG_COPERATION_UNIT WHERE SID=@SID";
        private const string delete_user_apply_sql_8 = "DELETE FROM T_CG_KNOWLEDGE WHERE SID=@SID";
        private const string delete_user_apply_sql_9 = "DELETE FROM T_CG_COMPLETE_PERSION WHERE SID=@SID";
        private const string delete_user_apply_sql_10 = "DELETE FROM T_CG_EVALUATION WHERE RESULT_SID=@SID";
        private const string delete_user_apply_sql_11 = "DELETE FROM T_CG_PJBG WHERE SID=@SID";
        private const string delete_user_apply_sql_12 = "DELETE FROM T_CG_JDSQSP WHERE SID=@SID";
        private const string delete_user_apply_sql_13 = "DELETE FROM T_CG_ZJJDPS WHERE SID=@SID";
        private const string delete_user_apply_sql_14 = "DELETE FROM T_CG_ZJCGGL WHERE SID=@SID";

        /// <summary>
        /// An anonymous PL/SQL block that calls t_cg_apply_p with one SID; DeleteUserApplyBySid
        /// runs only this block, so the procedure decides which tables are cleared.
        /// </summary>
        private const string delete_user_apply_sql_p = "begin  t_cg_apply_p(@SID); end;"; 

        #endregion 删除报送

        /// <summary>
        /// 功效：基本部分添加（为向导准备）
        /// </summary>
        /// <param name="_param"></param>
        /// <returns></returns>
        public int AddBase(Apply _param)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            // SID comes from the entity because the insert draws no key. Declaration and
            // registration columns outside add_sql remain unwritten until UpdateApplyPart or
            // UpdateResultReg sets them.
            param.Add("SID", _param.SID, System.Data.DbType.VarNumeric);
            param.Add("ResultNumber", _param.ResultNumber, System.Data.DbType.AnsiString);
            param.Add("NAME", _param.NAME, System.Data.DbType.AnsiString);

            param.Add("StartDate", _param.StartDate, System.Data.DbType.DateTime);
            param.Add("EndDate", _param.EndDate, System.Data.DbType.DateTime);

            param.Add("ProjectSid", _param.ProjectSid, System.Data.DbType.VarNumeric);
            param.Add("ResultType", _param.ResultType, System.Data.DbType.AnsiString);
            return dal.ExecuteNonQuery(add_sql, param);

        }

        /// <summary>
        /// 功效：基本部分更新（为向导准备）
        /// </summary>
        /// <param name="_param"></param>
        /// <returns></returns>
        public int UpdateBase(Apply _param)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            // ResultNumber is not bound here because update_sql does not touch RESULT_NUMBER.
            param.Add("SID", _param.SID, System.Data.DbType.VarNumeric);
            param.Add("NAME", _param.NAME, System.Data.DbType.AnsiString);
            param.Add("StartDate", _param.StartDate, System.Data.DbType.DateTime);
            param.Add("EndDate", _param.EndDate, System.Data.DbType.DateTime);
            param.Add("ProjectSid", _param.ProjectSid, System.Data.DbType.VarNumeric);
            param.Add("ResultType", _param.ResultType, System.Data.DbType.AnsiString);
            return dal.ExecuteNonQuery(update_sql, param);

        }
        /// <summary>
        /// 功效：申报部分添加
        /// </summary>
        /// <param name="_param"></param>
        /// <returns></returns>
        public int AddApplyPart(Apply _param)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            // Binds 19 values, one for each column of ADD_TCgApply; unlike add_sql, this insert
            // does not write EVALUATION_ORDER or IDENTIFICATIONS.
            param.Add("SID", _param.SID, System.Data.DbType.VarNumeric);
            param.Add("ResultNumber", _param.ResultNumber, System.Data.DbType.AnsiString);
            param.Add("NAME", _param.NAME, System.Data.DbType.AnsiString);
            param.Add("ResultConfidentiality", _param.ResultConfidentiality, System.Data.DbType.AnsiString);
            param.Add("ProjectSid", _param.ProjectSid, System.Data.DbType.VarNumeric);
            param.Add("ResultNature", _param.ResultNature, System.Data.DbType.AnsiString);
            param.Add("ResultKeyword", _param.ResultKeyword, System.Data.DbType.AnsiString);
            param.Add("ExpressionForm", _param.ExpressionForm, System.Data.DbType.AnsiString);
            param.Add("ResultLevel", _param.ResultLevel, System.Data.DbType.AnsiString);
            param.Add("ResultStage", _param.ResultStage, System.Data.DbType.AnsiString);
            param.Add("ResearchForm", _param.ResearchForm, System.Data.DbType.AnsiString);
            param.Add("TransferRange", _param.TransferRange, System.Data.DbType.AnsiString);
            param.Add("SubjectCode", _param.SubjectCode, System.Data.DbType.AnsiString);
            param.Add("LibraryCode", _param.LibraryCode, System.Data.DbType.AnsiString);
            param.Add("HightechArea", _param.HightechArea, System.Data.DbType.AnsiString);
            param.Add("IndustryApplication", _param.IndustryApplication, System.Data.DbType.AnsiString);

            param.Add("ResultType", _param.ResultType, System.Data.DbType.AnsiString);
            param.Add("StartDate", _param.StartDate, System.Data.DbType.DateTime);
            param.Add("EndDate", _param.EndDate, System.Data.DbType.DateTime);

            return dal.ExecuteNonQuery(ADD_TCgApply, param);
        }

        /// <summary>
        /// 功效：申报部分更新
        /// </summary>
        /// <param name="_param"></param>
        /// <returns></returns>
        public int UpdateApplyPart(Apply _param)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            // Uses the same 19 bindings as AddApplyPart; UPDATE_TCgApply assigns SID to itself,
            // and RECOMMENDED_UNIT and the registration columns keep their stored values.
            param.Add("SID", _param.SID, System.Data.DbType.VarNumeric);
            param.Add("ResultNumber", _param.ResultNumber, System.Data.DbType.AnsiString);
            param.Add("NAME", _param.NAME, System.Data.DbType.AnsiString);
            param.Add("ResultConfidentiality", _param.ResultConfidentiality, System.Data.DbType.AnsiString);
            param.Add("ProjectSid", _param.ProjectSid, System.Data.DbType.VarNumeric);
            param.Add("ResultNature", _param.ResultNature, System.Data.DbType.AnsiString);
            param.Add("ResultKeyword", _param.ResultKeyword, System.Data.DbType.AnsiString);
            param.Add("ExpressionForm", _param.ExpressionForm, System.Data.DbType.AnsiString);
            param.Add("ResultLevel", _param.ResultLevel, System.Data.DbType.AnsiString);
            param.Add("ResultStage", _param.ResultStage, System.Data.DbType.AnsiString);
            param.Add("ResearchForm", _param.ResearchForm, System.Data.DbType.AnsiString);
            param.Add("TransferRange", _param.TransferRange, System.Data.DbType.AnsiString);
            param.Add("SubjectCode", _param.SubjectCode, System.Data.DbType.AnsiString);
            param.Add("LibraryCode", _param.LibraryCode, System.Data.DbType.AnsiString);
            param.Add("HightechArea", _param.HightechArea, System.Data.DbType.AnsiString);
            param.Add("IndustryApplication", _param.IndustryApplication, System.Data.DbType.AnsiString);

            param.Add("ResultType", _param.ResultType, System.Data.DbType.AnsiString);
            param.Add("StartDate", _param.StartDate, System.Data.DbType.DateTime);
            param.Add("EndDate", _param.EndDate, System.Data.DbType.DateTime);

            return dal.ExecuteNonQuery(UPDATE_TCgApply, param);
        }
        /// <summary>
        /// 报送系统报送的成果
        /// </summary>
        /// <param name="ReportedId"></param>
        /// <returns></returns>
        public DataSet GetApplySubmitedByReportedId(decimal ReportedId)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            // Because of the round match in apply_submit_by_reportedid_sql, submissions from
            // earlier evaluation rounds of the same application are not listed.
            param.Add("REPORTEDID", ReportedId, System.Data.DbType.VarNumeric);
            return this.dal.ExecuteDataset(apply_submit_by_reportedid_sql, param);
        }

        /// <summary>
        /// 管理系统查询受理的报送,按受理单位
        /// </summary>
        /// <param name="AcceptId"></param>
        /// <returns></returns>
        public DataSet GetApplySubmitedByAcceptId(decimal AcceptId)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("ACCEPTID", AcceptId, System.Data.DbType.VarNumeric);
            return this.dal.ExecuteDataset(apply_submit_by_acceptid_sql, param);
        }
        /// <summary>
        /// 管理系统查询受理的进度款申请报送,按受理单位
        /// </summary>
        /// <param name="AcceptId"></param>
        /// <returns></returns>
        public DataSet GetApplyJDSubmitedByAcceptId(decimal AcceptId)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("ACCEPTID", AcceptId, System.Data.DbType.VarNumeric);
            // Same shape as GetApplySubmitedByAcceptId, but it reads T_CG_JDSQSP rows instead of
            // T_CG_SBSP rows.
            return this.dal.ExecuteDataset(apply_jd_submit_by_acceptid_sql, param);
        }
        /// <summary>
        /// 管理系统审批的报送按状态查询
        /// </summary>
        /// <param name="AcceptId"></param>
        /// <param name="State"></param>
        /// <returns></returns>
        public DataSet GetApplySubmitedByAcceptId(decimal AcceptId, string State)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("ACCEPTID", AcceptId, System.Data.DbType.VarNumeric);
            // STATE is compared for equality, so passing 't' returns the same T_CG_SBSP rows that
            // the STATE='t' condition in GetCommitteeNoNeedResult_sql starts from.
            param.Add("STATE", State, System.Data.DbType.String);
            return this.dal.ExecuteDataset(apply_submit_by_acceptid_state_sql, param);
        }
        /// <summary>
        /// 管理系统审批的进度款报送按状态查询
        /// </summary>
        /// <param name="AcceptId"></param>
        /// <param name="State"></param>
        /// <returns></returns>
        public DataSet GetApplyJDSubmitedByAcceptId(decimal AcceptId, string State)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("ACCEPTID", AcceptId, System.Data.DbType.VarNumeric);
            param.Add("STATE", State, System.Data.DbType.String);
            return this.dal.ExecuteDataset(apply_jd_submit_by_acceptid_state_sql, param);
        }
        /// <summary>
        /// 成果报送基本情况添加或更新查询针对某一特定sid修改时
        /// </summary>
        /// <param name="SID"></param>
        /// <returns></returns>
        public DataSet GetApplyOptionBySID(decimal SID)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("SID", SID, System.Data.DbType.VarNumeric);
            return this.dal.ExecuteDataset(apply_option_by_sid_sql, param);
        }
        /// <summary>
        ///防止用户删除报送，将其中相关内容也删除
        /// </summary>
        /// <param name="SID"></param>
        /// <returns></returns>
        public int DeleteUserApplyBySid(decimal SID)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("SID", SID, System.Data.DbType.VarNumeric);
            // The row count from ExecuteNonQuery is discarded and 1 is returned whenever the call
            // comes back, so the return value cannot tell a caller whether any row was removed.
            this.dal.ExecuteNonQuery(delete_user_apply_sql_p, param);

            return 1;

        }
        /// <summary>
        /// The column list and @ names of ADD_TCgApply line up one to one with the bindings in
        /// AddApplyPart, so adding a column means changing both in step.
        /// </summary>
        private const string ADD_TCgApply = "insert into T_CG_APPLY  (SID,RESULT_NUMBER,NAME,RESULT_CONFIDENTIALITY,PROJECT_SID,RESULT_NATURE,RESULT_KEYWORD,EXPRESSION_FORM,RESULT_LEVEL,RESULT_STAGE,RESEARCH_FORM,TRANSFER_RANGE,SUBJECT_CODE,LIBRARY_CODE,HIGHTECH_AREA,INDUSTRY_APPLICATION,RESULT_TYPE,START_DATE,END_DATE) values (@SID,@ResultNumber,@NAME,@ResultConfidentiality,@ProjectSid,@ResultNature,@ResultKeyword,@ExpressionForm,@ResultLevel,@ResultStage,@ResearchForm,@TransferRange,@SubjectCode,@LibraryCode,@HightechArea,@IndustryApplication,@ResultType,@StartDate,@EndDate)";

        private const string UPDATE_TCgApply = "update T_CG_APPLY  set  SID=@SID,RESULT_NUMBER=@ResultNumber,NAME=@NAME,RESULT_CONFIDENTIALITY=@ResultConfidentiality,PROJECT_SID=@ProjectSid,RESULT_NATURE=@ResultNature,RESULT_KEYWORD=@ResultKeyword,EXPRESSION_FORM=@ExpressionForm,RESULT_LEVEL=@ResultLevel,RESULT_STAGE=@ResultStage,RESEARCH_FORM=@ResearchForm,TRANSFER_RANGE=@TransferRange,SUBJECT_CODE=@SubjectCode,LIBRARY_CODE=@LibraryCode,HIGHTECH_AREA=@HightechArea,INDUSTRY_APPLICATION=@IndustryApplication,RESULT_TYPE=@ResultType,START_DATE=@StartDate,END_DATE=@EndDate  WHERE SID=@SID";


        /// <summary>
        /// 需要备案的成果查询,管理系统可以直接备案
        /// </summary>
        private const string GetCommitteeNeedResult_sql = "select a.*,r.PJID from T_CG_APPLY a,T_CG_RESULT_COMMITTEE r  where  r.SID=a.SID AND r.PJID=@PJID order by a.SID ";

        /// <summary>
        /// 不需要备案的成果审批表，一个项目可能有多个支撑成果
        /// </summary>
        private const string GetCommitteeNoNeedResult_sql = "select a.* from T_CG_APPLY a,T_CG_SBSP s where a.SID=s.SID and s.ACCEPTID=@ACCEPTID AND s.STATE='t'  AND  a.SID not in (select r.SID from T_CG_RESULT_COMMITTEE r where  r.PJID=@PJID)  order by a.SID ";

        

        /// <summary>
        /// 需要备案的成果查询,管理系统可以直接备案
        /// </summary>
        private const string GetCommitteeNeedJDResult_sql = "select a.* from T_CG_APPLY a,T_CG_RESULT_COMMITTEE r  where  r.SID=a.SID AND r.PJID=@PJID order by a.SID ";

        /// <summary>
        /// 不需要备案的成果审批表，一个项目可能有多个支撑成果
        /// </summary>
        private const string GetCommitteeNoNeedJDResult_sql = "select a.* from T_CG_APPLY a,T_CG_JDSQSP s where a.SID=s.SID and s.ACCEPTID=@ACCEPTID AND s.STATE='t'  AND  a.SID not in (select r.SID from T_CG_RESULT_COMMITTEE r where  r.PJID=@PJID)  order by a.SID ";

        /// <summary>
        /// These two read T_CG_JDSQSP instead of T_CG_SBSP and, like the acceptor queries for
        /// T_CG_SBSP, have no evaluation-order condition.
        /// </summary>
        private const string apply_jd_submit_by_acceptid_sql = "select a.*,s.UPID,s.ACCEPTID,s.REPORTEDID,s.REPORTEDTIME,s.APPROVALTIME,s.STATE,s.OPINION from T_CG_APPLY a,T_CG_JDSQSP s where a.SID=s.SID and s.ACCEPTID=@ACCEPTID order by s.REPORTEDTIME desc";
        private const string apply_jd_submit_by_acceptid_state_sql = "select a.*,s.UPID,s.ACCEPTID,s.REPORTEDID,s.REPORTEDTIME,s.APPROVALTIME,s.STATE,s.OPINION from T_CG_APPLY a,T_CG_JDSQSP s where a.SID=s.SID and s.ACCEPTID=@ACCEPTID AND s.STATE=@STATE order by s.REPORTEDTIME desc";


        /// <summary>
        /// 判断在一个委托报送的多个成果中，名称一致但建议使用单位不一致
        /// </summary>
        private const string IsExitApplyByName_sql = "select a.* from T_CG_APPLY a,T_CG_SBSP s where a.SID=s.SID and s.REPORTEDID=@REPORTEDID AND a.NAME=@NAME AND a.START_DATE=@StartDate and a.END_DATE=@EndDate  and s.REPORTEDID=@REPORTEDID";


        /// <summary>
        /// 功效：查询需要备案的成果。
        /// </summary>
        /// <param name="PJID"></param>
        /// <returns></returns>
        public DataSet GetCommitteeNeedResult(decimal PJID)
        {
            // Lists applications linked to the given PJID in T_CG_RESULT_COMMITTEE, one row per
            // link, with PJID added as an extra column.
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("PJID", PJID, System.Data.DbType.VarNumeric);
            return this.dal.ExecuteDataset(GetCommitteeNeedResult_sql, param);
        }
        /// <summary>
        /// Returns applications that this acceptor holds in T_CG_SBSP with STATE 't' and that have
        /// no T_CG_RESULT_COMMITTEE link to the PJID. For example, if SIDs 5 and 7 are both at 't'
        /// and only 5 is linked, only 7 is returned. An SID with several matching T_CG_SBSP rows
        /// appears once per row.
        /// </summary>
        public DataSet GetCommitteeNoNeedResult(decimal AcceptId,decimal PJID)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("ACCEPTID", AcceptId, System.Data.DbType.VarNumeric);
            param.Add("PJID", PJID, System.Data.DbType.VarNumeric);
            return this.dal.ExecuteDataset(GetCommitteeNoNeedResult_sql, param);
        }
        /// <summary>
        /// The same link query as GetCommitteeNeedResult without the PJID column; it never reads
        /// T_CG_JDSQSP, so it returns the same applications.
        /// </summary>
        public DataSet GetCommitteeNeedJDResult(decimal PJID)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("PJID", PJID, System.Data.DbType.VarNumeric);
            return this.dal.ExecuteDataset(GetCommitteeNeedJDResult_sql, param);
        }
        /// <summary>
        /// The exclusion works as in GetCommitteeNoNeedResult, but the candidates come from
        /// T_CG_JDSQSP rows with STATE 't' for the acceptor.
        /// </summary>
        public DataSet GetCommitteeNoNeedJDResult(decimal AcceptId,decimal PJID)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("ACCEPTID", AcceptId, System.Data.DbType.VarNumeric);
            param.Add("PJID", PJID, System.Data.DbType.VarNumeric);
            return this.dal.ExecuteDataset(GetCommitteeNoNeedJDResult_sql, param);
        }
        /// <summary>
        /// Writes only RECOMMENDED_UNIT and the three registration columns;
        /// GetApplyByRecommendedUnit later lists the rows whose RECOMMENDED_UNIT is set, ordered by
        /// REGISTRATION_DATE.
        /// </summary>
        public int UpdateResultReg(Apply _param)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("SID", _param.SID, System.Data.DbType.VarNumeric);
            param.Add("RecommendedUnit", _param.RecommendedUnit, System.Data.DbType.AnsiString);
            param.Add("RegistrationDate", _param.RegistrationDate, System.Data.DbType.DateTime);
            param.Add("RegistrationNo", _param.RegistrationNo, System.Data.DbType.AnsiString);
            param.Add("RegistrationUnit", _param.RegistrationUnit, System.Data.DbType.AnsiString);
            return dal.ExecuteNonQuery(UpdateResultReg_sql, param);
        }
        /// <summary>
        /// 功效：判断在一个委托报送的多个成果中，名称一致但建议使用单位不一致
        /// </summary>
        /// <param name="ReportedUnitId"></param>
        /// <param name="Name"></param>
        /// <param name="StartDate"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public bool IsExitApplyByName(decimal ReportedUnitId,string Name,DateTime StartDate,DateTime EndDate)
        {
            // The match needs the reporting unit, name, start date and end date all to be equal,
            // and the recommended unit plays no part. Dates compare exactly, so the same day with
            // a different time of day counts as no match.
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("REPORTEDID", ReportedUnitId, System.Data.DbType.VarNumeric);
            param.Add("NAME", Name, System.Data.DbType.AnsiString);
            param.Add("StartDate", StartDate, System.Data.DbType.DateTime);
            param.Add("EndDate", EndDate, System.Data.DbType.DateTime);
            DataSet dataSet = dal.ExecuteDataset(IsExitApplyByName_sql, param);
            // A null DataSet or zero rows gives false, and one or more matching rows give true.
            if (dataSet == null || dataSet.Tables[0].Rows.Count <= 0)
            {

                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// 按成果编号和评审次序查询报送审批记录
        /// </summary>
        /// <param name="SID"></param>
        /// <param name="EVAL_ORDER"></param>
        /// <returns></returns>
        public DataSet GetSubmittedApprovalBySIDAndNo(decimal SID,decimal EVAL_ORDER)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            // SID and EVALORDER each appear in all three parts of the query, bound once and reused
            // by name.
            param.Add("SID", SID, System.Data.DbType.VarNumeric);
            param.Add("EVALORDER", EVAL_ORDER, System.Data.DbType.VarNumeric);

            return this.dal.ExecuteDataset(GetSubmittedApprovalBySIDAndNo_sql, param);

        } 
        
        
        /// <summary>
        /// 功效：建议使用单位
        /// </summary>
        /// <param name="tops"></param>
        /// <returns></returns>
        public DataSet GetApplyByRecommendedUnit(int tops) {
            string strSql = "";
            QueryParameterCollection param = new QueryParameterCollection();
            // Any tops of 0 or less returns every row; tops = 5 returns the five rows with the
            // latest REGISTRATION_DATE.
            if ( tops > 0) {
                // TOPS is added only in this branch because only the limited query contains @TOPS.
                param.Add("TOPS", tops, System.Data.DbType.VarNumeric);
                // The rownum condition is evaluated in the outer query, after the inner ORDER BY.
                strSql = "select * from (select * from T_CG_APPLY where (RECOMMENDED_UNIT is not null) order by REGISTRATION_DATE desc) where rownum<=@TOPS ";
            } else {
                // By default Oracle sorts NULLs first in descending order, so rows that have a
                // recommended unit but no REGISTRATION_DATE lead the list and can take the first
                // tops places.
                strSql = "select * from T_CG_APPLY where (RECOMMENDED_UNIT is not null) order by REGISTRATION_DATE desc";
            }

            return this.dal.ExecuteDataset(strSql, param);

        }

    }
}
