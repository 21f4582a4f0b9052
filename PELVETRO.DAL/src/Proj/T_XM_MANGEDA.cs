/*
 * Maintains project management records in T_XM_MANGE and lists the project and contract pairs they
 * belong to. Add draws MANAGE_ID from the T_XM_MANGE_id sequence through getProject_id; Update and
 * Delete key on MANAGE_ID. The listing methods narrow projects by recorder in three ways: a single
 * user (GETALLTXmMange), every user in an organisation subtree (GETALLTXmMange_unit), or that
 * subtree plus a project-name search (GETALLTXmMange_unit_find).
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Model.Proj;
using DAL;

namespace PELVETRO.DAL.Proj
{
	public class T_XM_MANGEDA:DABase
	{
		private const string ADD_TXmMange = "insert into T_XM_MANGE  (MANAGE_ID,PROJECT_ID,CONTRACT_ID,MANGER_CONTENCT,MANGER_DATE,RECORD_USER_ID,MONEY_CONTENCT,PERSON_CONTENCT) values (@ManageId,@ProjectId,@ContractId,@MangerContenct,@MangerDate,@RecordUserId,@MONEYCONTENCT,@PERSONCONTENCT)";
		private const string UPDATE_TXmMange = "update T_XM_MANGE set PROJECT_ID=@ProjectId,CONTRACT_ID=@ContractId,MANGER_CONTENCT=@MangerContenct,MANGER_DATE=@MangerDate,RECORD_USER_ID=@RecordUserId,MONEY_CONTENCT=@MONEYCONTENCT,PERSON_CONTENCT=@PERSONCONTENCT where MANAGE_ID=@ManageId";
		private const string DELETE_TXmMange = "delete from  T_XM_MANGE  where MANAGE_ID=@ManageId";
		/// <summary>
		/// Inner joins with project and contract, so a record whose project or contract row is
		/// missing is left out; newest MANGER_DATE first.
		/// </summary>
		private const string GET_TXMMange="select a.MANAGE_ID,a.PROJECT_ID,a.CONTRACT_ID,a.MANGER_CONTENCT,a.MANGER_DATE,a.RECORD_USER_ID,a.MONEY_CONTENCT,a.PERSON_CONTENCT," +
                  "b.project_name, c.CONTRACT_NAME from T_XM_MANGE a,t_xm_project b,T_XM_CONTRACT c where a.project_id=b.project_id and a.CONTRACT_ID=c.CONTRACT_ID "
                  +"and a.PROJECT_ID=@Projid  order by a.MANGER_DATE desc";
		private const string GET_Mange ="select MANAGE_ID,PROJECT_ID,CONTRACT_ID,MANGER_CONTENCT,MANGER_DATE,RECORD_USER_ID,MONEY_CONTENCT,PERSON_CONTENCT from T_XM_MANGE where MANAGE_ID=@Manageid";
		/// <summary>
		/// One row per contract of each project the user recorded; the last column counts the
		/// project's T_XM_MANGE rows, so a project with two contracts shows the same count on both
		/// rows.
		/// </summary>
		private const string GET_ALL_TXmMange="select a.PROJECT_ID,b.CONTRACT_ID,a.PROJECT_NAME,a.PROJECT_PRINCIPAL," +
                        "(select count(*) from T_XM_MANGE where PROJECT_ID=a.PROJECT_ID) from T_XM_PROJECT a,"+
                        " T_XM_CONTRACT b where a.PROJECT_ID=b.PROJECT_ID and a.RECORD_USER_ID=@SID order by b.CONTRACT_ID desc";
		private const string GET_ALL_TXmMange_unit="select a.PROJECT_ID,b.CONTRACT_ID,a.PROJECT_NAME,a.PROJECT_PRINCIPAL,(select count(*) from T_XM_MANGE where PROJECT_ID=a.PROJECT_ID) from T_XM_PROJECT a, T_XM_CONTRACT b where a.PROJECT_ID=b.PROJECT_ID and a.RECORD_USER_ID in " 
                        +"(select f.sid from t_sys_userinfo f, t_sys_userdetail g,(select org_sid,org_name from t_sys_org  start with org_sid=@orgsid  connect by  prior org_sid=org_psid) h"
                        +" where  f.sid = g.sid and g.org_sid = h.org_sid ) order by b.CONTRACT_ID desc";
        private const string GET_ALL_TXmMange_unit_find = "select a.PROJECT_ID,b.CONTRACT_ID,a.PROJECT_NAME,a.PROJECT_PRINCIPAL,(select count(*) from T_XM_MANGE where PROJECT_ID=a.PROJECT_ID) from T_XM_PROJECT a, T_XM_CONTRACT b where a.PROJECT_ID=b.PROJECT_ID and a.RECORD_USER_ID in "
                        + "(select f.sid from t_sys_userinfo f, t_sys_userdetail g,(select org_sid,org_name from t_sys_org  start with org_sid=@orgsid  connect by  prior org_sid=org_psid) h where  f.sid = g.sid and g.org_sid = h.org_sid ) and a.Project_name like '%@findstr%' order by b.CONTRACT_ID";
        private const string project_idstr="select T_XM_MANGE_id.nextval from dual";
  
	public int Add(PELVETRO.Model.Proj.T_XM_MANGE _param)
	{
		QueryParameterCollection parameters = new QueryParameterCollection();
		// The sequence is read while building parameters, so each Add consumes one value; the
		// method returns ExecuteNonQuery's result, not the new ID.
		parameters.Add("ManageId", getProject_id(), System.Data.DbType.VarNumeric);
		parameters.Add("ProjectId", _param.ProjectId, System.Data.DbType.VarNumeric);
		parameters.Add("ContractId", _param.ContractId, System.Data.DbType.VarNumeric);
		// Bound as DbType.String, unlike the AnsiString money and person contents.
		parameters.Add("MangerContenct", _param.MangerContenct, System.Data.DbType.String);
		parameters.Add("MangerDate", _param.MangerDate, System.Data.DbType.DateTime);
		parameters.Add("RecordUserId", _param.RecordUserId, System.Data.DbType.VarNumeric);
        parameters.Add("MONEYCONTENCT", _param.MoneyContenct, System.Data.DbType.AnsiString);
        parameters.Add("PERSONCONTENCT", _param.PersonContenct, System.Data.DbType.AnsiString);
		return dal.ExecuteNonQuery(ADD_TXmMange,parameters);
	}
	
	public int Update(PELVETRO.Model.Proj.T_XM_MANGE _param)
	{
		// Overwrites every column, including PROJECT_ID and RECORD_USER_ID, of the row with the
		// given MANAGE_ID.
		QueryParameterCollection parameters = new QueryParameterCollection();
		parameters.Add("ManageId", _param.ManageId, System.Data.DbType.VarNumeric);
		parameters.Add("ProjectId", _param.ProjectId, System.Data.DbType.VarNumeric);
		parameters.Add("ContractId", _param.ContractId, System.Data.DbType.VarNumeric);
		parameters.Add("MangerContenct", _param.MangerContenct, System.Data.DbType.String);
		parameters.Add("MangerDate", _param.MangerDate, System.Data.DbType.DateTime);
		parameters.Add("RecordUserId", _param.RecordUserId, System.Data.DbType.VarNumeric);
        parameters.Add("MONEYCONTENCT", _param.MoneyContenct, System.Data.DbType.AnsiString);
        parameters.Add("PERSONCONTENCT", _param.PersonContenct, System.Data.DbType.AnsiString);
		return dal.ExecuteNonQuery(UPDATE_TXmMange,parameters);
	}

	public int Delete(int ManageId)
	{
		QueryParameterCollection parameters = new QueryParameterCollection();
		parameters.Add("ManageId", ManageId, System.Data.DbType.Decimal);
		return dal.ExecuteNonQuery(DELETE_TXmMange,parameters);
	}
	
	public DataSet GETALLTXmMange(int SID)
    {
		QueryParameterCollection parameters = new QueryParameterCollection();
		parameters.Add("SID", SID, System.Data.DbType.Decimal);
		return dal.ExecuteDataset(GET_ALL_TXmMange,parameters);
	}
    public DataSet GETALLTXmMange_unit(int orgsid)
    {
        QueryParameterCollection parameters = new QueryParameterCollection();
        parameters.Add("orgsid", orgsid, System.Data.DbType.Decimal);
        return dal.ExecuteDataset(GET_ALL_TXmMange_unit, parameters);
    }
    public DataSet GETALLTXmMange_unit_find(int orgsid, string findstr)
    {
        // Replace is case-sensitive and needs the trailing space: "old drop zone" becomes "old
        // zone", while "DROP " is left as is. findstr must not be null.
        findstr = findstr.Replace("delete ", "");
        findstr = findstr.Replace("drop ", "");
        QueryParameterCollection parameters = new QueryParameterCollection();
        parameters.Add("orgsid", orgsid, System.Data.DbType.Decimal);
        parameters.Add("findstr", findstr, System.Data.DbType.AnsiString);
        // The same text is bound twice because the query uses it in two places: a substring match
        // built with || and an exact match.
        parameters.Add("findstr2", findstr, System.Data.DbType.AnsiString);
        // With orgsid 5 and findstr "pipe", rows come from users under organisation 5 whose
        // project name contains "pipe", highest CONTRACT_ID first.
        DataSet ds = dal.ExecuteDataset("select a.PROJECT_ID,b.CONTRACT_ID,a.PROJECT_NAME,a.PROJECT_PRINCIPAL,(select count(*) from T_XM_MANGE where PROJECT_ID=a.PROJECT_ID) from T_XM_PROJECT a, T_XM_CONTRACT b where a.PROJECT_ID=b.PROJECT_ID and a.RECORD_USER_ID in (select f.sid from t_sys_userinfo f, t_sys_userdetail g,(select org_sid,org_name from t_sys_org  start with org_sid=@orgsid  connect by  prior org_sid=org_psid) h where  f.sid = g.sid and g.org_sid = h.org_sid ) and ((a.Project_name like '%' || @findstr || '%') or (a.Project_name=@findstr2)) order by b.CONTRACT_ID desc", parameters);
        if (ds != null)
            return ds;
        return null;
    }
	public int getProject_id()
    {
		// Each call advances T_XM_MANGE_id and converts the single returned cell to int.
		DataSet ds = new DataSet();
		ds = dal.ExecuteDataset(project_idstr);
		return Convert.ToInt32(ds.Tables[0].Rows[0].ItemArray[0]);
	}
    public DataSet GETMANGE(int projid)
    {
        QueryParameterCollection parameters = new QueryParameterCollection();
        parameters.Add("Projid", projid, DbType.VarNumeric);
        DataSet ds = dal.ExecuteDataset(GET_TXMMange, parameters);
        // Returns null instead of an empty dataset when the project has no management records.
        if ((ds != null) && (ds.Tables[0] != null) && (ds.Tables[0].Rows.Count > 0))
            return ds;
        return null;
    }
    public DataRow GETMANGEsingle(int projid)
    {
        QueryParameterCollection parameters = new QueryParameterCollection();
        // The projid argument is matched against MANAGE_ID, so this returns one record by its own
        // ID, or null if none exists.
        parameters.Add("Manageid", projid, DbType.VarNumeric);
        DataSet ds = dal.ExecuteDataset(GET_Mange, parameters);
        if ((ds != null) && (ds.Tables[0] != null) && (ds.Tables[0].Rows.Count > 0))
            return ds.Tables[0].Rows[0];
        return null;
    }

	}
}
