/*
 * Manages contracts in T_XM_CONTRACT and the project lookups around them. Add draws a new
 * CONTRACT_ID from an Oracle sequence through getProject_id, inserts the row and returns that id.
 * Update and Delete act on an existing CONTRACT_ID. The listing queries restrict results to one
 * organisation plus all organisations below it, found with a START WITH ... CONNECT BY walk over
 * t_sys_org. They then keep only projects whose recording user's detail row falls in that set. The
 * single-row readers return the first matching DataRow, or null.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Model.Proj;

namespace PELVETRO.DAL.Proj
{
    /// <summary>
    /// 合同数据访问类。
    /// </summary>
    public class T_XM_CONTRACTDA : global::DAL.DABase
    {

        private const string ADD_TXmContract = "insert into T_XM_CONTRACT  " +
            "(CONTRACT_ID,CONTRACT_NAME,PROJECT_ID,CONTRACT_DETAIL,CONTRACT_APPENDIX,SIGN_DATE,INPUT_USERID,INPUT_DATE,EXAMINE_USERID,EXAMINE_DATE,CONTRACT_MONEY) " +
            "values (@ContractId,@ContractName,@ProjectId,@ContractDetail,@ContractAppendix,@SignDate,@InputUserid,@InputDate,@ExamineUserid,@ExamineDate,@CONTRACTMONEY)";

        private const string UPDATE_TXmContract = "update T_XM_CONTRACT  set " +
            " CONTRACT_ID=@ContractId,CONTRACT_NAME=@ContractName,PROJECT_ID=@ProjectId,CONTRACT_DETAIL=@ContractDetail,CONTRACT_APPENDIX=@ContractAppendix,SIGN_DATE=@SignDate,INPUT_USERID=@InputUserid,INPUT_DATE=@InputDate,EXAMINE_USERID=@ExamineUserid,EXAMINE_DATE=@ExamineDate,CONTRACT_MONEY=@CONTRACTMONEY" +
            " where CONTRACT_ID=@ContractId";


        private const string DELETE_TXmContract = "delete from  T_XM_CONTRACT  where CONTRACT_ID=@ContractId";

        private const string GET_ALL_TXmContract = "select  CONTRACT_ID ,CONTRACT_NAME,PROJECT_ID,CONTRACT_DETAIL,CONTRACT_APPENDIX,SIGN_DATE,INPUT_USERID,INPUT_DATE,EXAMINE_USERID,EXAMINE_DATE,CONTRACT_MONEY from T_XM_CONTRACT where Project_id in (select PROJECT_ID from T_XM_PROJECT where RECORD_USER_ID in (select a.sid from t_sys_userinfo a, t_sys_userdetail b,(select org_sid,org_name from t_sys_org  start with org_sid=@orgsid  connect by  prior org_sid=org_psid) c where  a.sid = b.sid and b.org_sid = c.org_sid )) order by EXAMINE_DATE desc";

        /// <summary>
        /// Sorted by EXAMINE_DATE descending, so GETCONTRACT's row 0 is the latest-examined
        /// contract when a project has several. In Oracle, rows with a null EXAMINE_DATE sort ahead
        /// of dated rows under DESC.
        /// </summary>
        private const string GET_TXMContract = "select CONTRACT_ID ,CONTRACT_NAME,PROJECT_ID,CONTRACT_DETAIL,CONTRACT_APPENDIX,SIGN_DATE,INPUT_USERID,INPUT_DATE,EXAMINE_USERID,EXAMINE_DATE,CONTRACT_MONEY" +
                                               " from T_XM_CONTRACT where PROJECT_ID=@Projid  order by EXAMINE_DATE desc";

        private const string GET_TXMContract_ID = "select CONTRACT_ID ,CONTRACT_NAME,PROJECT_ID,CONTRACT_DETAIL,CONTRACT_APPENDIX,SIGN_DATE,INPUT_USERID,INPUT_DATE,EXAMINE_USERID,EXAMINE_DATE,CONTRACT_MONEY" +
                                               " from T_XM_CONTRACT where CONTRACT_ID=@contract_id  order by EXAMINE_DATE desc";

        /// <summary>
        /// Reading nextval advances the sequence, so each call to getProject_id uses up one value
        /// even if the insert that follows fails.
        /// </summary>
        private const string project_idstr = "select seq_T_XM_CONTRACT_id.nextval from dual";




        /// <summary>
        /// The argument is converted with Convert.ToInt32 before the SQL text is built, so
        /// non-numeric text throws FormatException and no query runs. The result holds ORG_PSID for
        /// the user's organisation, the same parent link that the CONNECT BY queries follow.
        /// </summary>
        public DataSet Get_UnitUser(string username1)
        {
            DataSet GetUsernameds = new DataSet();
            GetUsernameds = dal.ExecuteDataset("select a.ORG_PSID from T_SYS_ORG a,t_sys_userdetail b where a.org_sid=b.org_sid and b.sid=" + Convert.ToInt32(username1) );
            return GetUsernameds;
        }

        private const string GET_TXmProject = "select PROJECT_ID,PROJECT_CODE,PROJECT_NAME,PROJECT_PRINCIPAL,PRESIDING_UNIT,UNIT_NAME,AIDANCE_UNIT,PROJECT_CATEGORY,RECORD_USER_ID,RECORD_DATE,ACCEPT_STATE,APPROVE_STATE,STATE,COMPLETE_DATE_GEG,COMPLETE_DATE_END,SUBMIT_DATE,PROJECT_TOTAL_COST,APPLY_MONEY,PROJECT_SUMMARY,MAIN_CONTENT,CHECK_POINT,INNOVATIVE from T_XM_PROJECT where STATE='04' and PROJECT_ID not in (select PROJECT_ID from T_XM_CONTRACT) and to_char(RECORD_DATE,'yyyy')=(select extract (YEAR from sysdate) from dual) and Project_id in (select PROJECT_ID from T_XM_PROJECT where RECORD_USER_ID in (select a.sid from t_sys_userinfo a, t_sys_userdetail b,(select org_sid,org_name from t_sys_org  start with org_sid=@orgsid  connect by  prior org_sid=org_psid) c where  a.sid = b.sid and b.org_sid = c.org_sid )) order by project_id desc";
        public DataSet GET_XMSTATE(int orgsid)
        {

            QueryParameterCollection _parameters = new QueryParameterCollection();
            _parameters.Add("orgsid", orgsid, DbType.VarNumeric);
            return dal.ExecuteDataset(GET_TXmProject, _parameters);

        }

        public int getProject_id()
        {
            DataSet evalueval = new DataSet();
            evalueval = dal.ExecuteDataset(project_idstr);
            // Takes the first cell of the first row. Convert.ToInt32 throws OverflowException once
            // the sequence value passes Int32.MaxValue.
            return Convert.ToInt32(evalueval.Tables[0].Rows[0].ItemArray[0]);


        }
        #region GETAll

        public DataSet GETALLCONTRACT(int orgsid)
        {
            QueryParameterCollection _parameters = new QueryParameterCollection();
            _parameters.Add("orgsid", orgsid, DbType.VarNumeric);
            return dal.ExecuteDataset(GET_ALL_TXmContract, _parameters);
        }


        public DataRow GETCONTRACT(int projid)
        {
            QueryParameterCollection _parameters = new QueryParameterCollection();
            _parameters.Add("Projid", projid, DbType.VarNumeric);
            DataSet ds = this.dal.ExecuteDataset(GET_TXMContract, _parameters);
            // Returns null instead of an empty row when the project has no contract, so callers
            // must test for null before reading columns.
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                return ds.Tables[0].Rows[0];
            return null;
        }

        public DataRow GETCONTRACT_id(int contractid)
        {
            QueryParameterCollection _parameters = new QueryParameterCollection();
            _parameters.Add("contract_id", contractid, DbType.VarNumeric);
            // Follows the same null-on-no-match rule as GETCONTRACT, keyed by CONTRACT_ID instead
            // of PROJECT_ID.
            DataSet ds = this.dal.ExecuteDataset(GET_TXMContract_ID, _parameters);
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                return ds.Tables[0].Rows[0];
            return null;
        }
        #endregion
        #region 数据增加

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(PELVETRO.Model.Proj.T_XM_CONTRACT _param)
        {
            // The id is fetched before the insert so it can be written as CONTRACT_ID and also
            // returned. The model's own ContractId is ignored, and the caller gets the new
            // contract id rather than the result of ExecuteNonQuery.
            int newProject_id = getProject_id();

            QueryParameterCollection _parameters = new QueryParameterCollection();
            _parameters.Add("ContractId", newProject_id, DbType.VarNumeric);
            _parameters.Add("ContractName", _param.ContractName, DbType.AnsiString);
            _parameters.Add("ProjectId", _param.ProjectId, DbType.VarNumeric);
            _parameters.Add("ContractDetail", _param.ContractDetail, DbType.AnsiString);
            _parameters.Add("ContractAppendix", _param.ContractAppendix, DbType.AnsiString);
            _parameters.Add("SignDate", _param.SignDate, DbType.DateTime);
            _parameters.Add("InputUserid", _param.InputUserid, DbType.AnsiString);
            _parameters.Add("InputDate", _param.InputDate, DbType.DateTime);
            _parameters.Add("ExamineUserid", _param.ExamineUserid, DbType.AnsiString);
            _parameters.Add("ExamineDate", _param.ExamineDate, DbType.DateTime);
            _parameters.Add("CONTRACTMONEY", _param.CONTRACTMONEY, DbType.Decimal);
            int rtn = dal.ExecuteNonQuery(ADD_TXmContract, _parameters);
            return newProject_id;
        }
        #endregion


        #region 数据更新

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(T_XM_CONTRACT _param)
        {
            QueryParameterCollection _parameters = new QueryParameterCollection();
            // Binds the same parameters as Add, except that ContractId comes from the model, since
            // the row already exists.
            _parameters.Add("ContractId", _param.ContractId, DbType.VarNumeric);
            _parameters.Add("ContractName", _param.ContractName, DbType.AnsiString);
            _parameters.Add("ProjectId", _param.ProjectId, DbType.VarNumeric);
            _parameters.Add("ContractDetail", _param.ContractDetail, DbType.AnsiString);
            _parameters.Add("ContractAppendix", _param.ContractAppendix, DbType.AnsiString);
            _parameters.Add("SignDate", _param.SignDate, DbType.DateTime);
            _parameters.Add("InputUserid", _param.InputUserid, DbType.AnsiString);
            _parameters.Add("InputDate", _param.InputDate, DbType.DateTime);
            _parameters.Add("ExamineUserid", _param.ExamineUserid, DbType.AnsiString);
            _parameters.Add("ExamineDate", _param.ExamineDate, DbType.DateTime);
            _parameters.Add("CONTRACTMONEY", _param.CONTRACTMONEY, DbType.Decimal);
            return dal.ExecuteNonQuery(UPDATE_TXmContract, _parameters);
        }
        #endregion


        #region 数据删除

        /// <summary>
        ///  数据删除 
        /// </summary>
        public int Delete(int ContractId)
        {
            QueryParameterCollection _parameters = new QueryParameterCollection();
            _parameters.Add("ContractId", ContractId, DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_TXmContract, _parameters);
        }
        #endregion

        #region 数据传值sql

        private const string sql1 = "select MANAGE_DEP from T_JT_ORG_INFO where CONTACT_PERSON=@constr";
        #endregion
    }
}
