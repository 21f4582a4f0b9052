/*
 * Maps rows of T_CG_PJBG to and from EvaluationReport objects through the inherited dal helper, in
 * the same pattern as CompletePersionDA. Writes bind the object's seven properties as named
 * parameters, and GetEvaluationReport converts one result row back, with decimals for the three
 * numeric columns and strings for the text columns. REPORTID is the key for update, delete and
 * single-row lookup. GetPK supplies a fresh value from an Oracle sequence for a caller to set
 * before Add.
 */
using System;
using System.Data;
using PELVETRO.Model;
using PELVETRO.Model.Result;
using HFFramework.Data;
using PELVETRO.Common;
using DAL;

namespace PELVETRO.DAL.Result
{
    public class EvaluationReportDA : DABase
    {
#region sql语句
    
    	private const string ADD_TCgPjbg = "insert into T_CG_PJBG  (REPORTID,SID,COMMITTEE_SID,SUBJECT,CONTENT,REPORTNO,FILEURL) values (@REPORTID,@SID,@CommitteeSid,@SUBJECT,@CONTENT,@REPORTNO,@FILEURL)";
    	/// <summary>
    	/// REPORTID is both set and matched, so Update rewrites it with its own value and cannot
    	/// move a report to a new key.
    	/// </summary>
    	private const string UPDATE_TCgPjbg = "update T_CG_PJBG  set  REPORTID=@REPORTID,SID=@SID,COMMITTEE_SID=@CommitteeSid,SUBJECT=@SUBJECT,CONTENT=@CONTENT,REPORTNO=@REPORTNO,FILEURL=@FILEURL  WHERE REPORTID=@REPORTID";
    	private const string DELETE_TCgPjbg = "delete from  T_CG_PJBG  where REPORTID=@REPORTID";
    	private const string GET_ALL_TCgPjbg = "select * from  T_CG_PJBG";
    	/// <summary>
    	/// Each call consumes one sequence value, even if that value is never inserted.
    	/// </summary>
    	private const string GET_PK = "select SEQ_T_CG_PJBG.nextval from dual";
    	
    	private const string GET_ONE_EVALUATIONREPORT = "select * from  T_CG_PJBG  where REPORTID=@REPORTID";

#endregion 

#region 增删改查

		public int GetPK()
		{
			DataSet ds = dal.ExecuteDataset(GET_PK);
			// Parses the first cell as int, so a sequence value past 2,147,483,647 makes int.Parse
			// throw.
			return int.Parse(ds.Tables[0].Rows[0][0].ToString());
		}

	
	public int Add(EvaluationReport _param)
	{
	  QueryParameterCollection param = new QueryParameterCollection();
      // REPORTID must already be set on the object, since nothing here generates it.
      param.Add("REPORTID", _param.REPORTID, System.Data.DbType.VarNumeric);
      param.Add("SID", _param.SID, System.Data.DbType.VarNumeric);
      param.Add("CommitteeSid", _param.CommitteeSid, System.Data.DbType.VarNumeric);
      param.Add("SUBJECT", _param.SUBJECT, System.Data.DbType.AnsiString);
      param.Add("CONTENT", _param.CONTENT, System.Data.DbType.AnsiString);
      param.Add("REPORTNO", _param.REPORTNO, System.Data.DbType.AnsiString);
      param.Add("FILEURL", _param.FILEURL, System.Data.DbType.AnsiString);
	  return dal.ExecuteNonQuery(ADD_TCgPjbg,param);
	}

	public int Update(EvaluationReport _param)
	{
	  QueryParameterCollection param = new QueryParameterCollection();
      // The object's REPORTID selects the row to overwrite, so a report with no matching key
      // leaves the table unchanged.
      param.Add("REPORTID", _param.REPORTID, System.Data.DbType.VarNumeric);
      param.Add("SID", _param.SID, System.Data.DbType.VarNumeric);
      param.Add("CommitteeSid", _param.CommitteeSid, System.Data.DbType.VarNumeric);
      param.Add("SUBJECT", _param.SUBJECT, System.Data.DbType.AnsiString);
      param.Add("CONTENT", _param.CONTENT, System.Data.DbType.AnsiString);
      param.Add("REPORTNO", _param.REPORTNO, System.Data.DbType.AnsiString);
      param.Add("FILEURL", _param.FILEURL, System.Data.DbType.AnsiString);
	  return dal.ExecuteNonQuery(UPDATE_TCgPjbg,param);
	}

	public int Delete(int REPORTID)
	{
	  QueryParameterCollection param = new QueryParameterCollection();
      // The int key is bound as Decimal, matching the decimal key used by GetEvaluationReport.
      param.Add("REPORTID", REPORTID, System.Data.DbType.Decimal);
	  return dal.ExecuteNonQuery(DELETE_TCgPjbg,param);
	}

	public DataSet GETALLTCgPjbg()
	{
	  // Callers get every report row as a raw DataSet, with no filter and no mapping to
	  // EvaluationReport.
	  return dal.ExecuteDataset(GET_ALL_TCgPjbg);
	}

	public EvaluationReport GetEvaluationReport(decimal REPORTID)
	{
	  QueryParameterCollection param = new QueryParameterCollection();
      param.Add("REPORTID", REPORTID, System.Data.DbType.Decimal);
	  DataSet ds= dal.ExecuteDataset(GET_ONE_EVALUATIONREPORT,param);	
	  // Returns null when no row matches; otherwise only the first row is mapped.
	  if (ds != null && ds.Tables[0]!=null && ds.Tables[0].Rows.Count > 0)
	  {
	  	EvaluationReport _EvaluationReport=new EvaluationReport();
		 	 // NULL numeric columns read back as "" through DBNull.ToString(), so they become 0
		 	 // rather than going to Convert2Decimal; a report stored without COMMITTEE_SID comes
		 	 // back with CommitteeSid = 0.
		 	 if(ds.Tables[0].Rows[0]["REPORTID"].ToString().Equals("null")|| ds.Tables[0].Rows[0]["REPORTID"].ToString().Equals(""))
			 {
			 _EvaluationReport.REPORTID=new decimal(0);
		 	 }else {  _EvaluationReport.REPORTID=StringUtil.Convert2Decimal( ds.Tables[0].Rows[0]["REPORTID"].ToString());}
		 	 if(ds.Tables[0].Rows[0]["SID"].ToString().Equals("null")|| ds.Tables[0].Rows[0]["SID"].ToString().Equals(""))
			 {
			 _EvaluationReport.SID=new decimal(0);
		 	 }else {  _EvaluationReport.SID=StringUtil.Convert2Decimal( ds.Tables[0].Rows[0]["SID"].ToString());}
		 	 if(ds.Tables[0].Rows[0]["COMMITTEE_SID"].ToString().Equals("null")|| ds.Tables[0].Rows[0]["COMMITTEE_SID"].ToString().Equals(""))
			 {
			 _EvaluationReport.CommitteeSid=new decimal(0);
		 	 }else {  _EvaluationReport.CommitteeSid=StringUtil.Convert2Decimal( ds.Tables[0].Rows[0]["COMMITTEE_SID"].ToString());}
		 	 // These checks do not catch database NULLs, which arrive as DBNull.Value, so a NULL
		 	 // SUBJECT, CONTENT, REPORTNO or FILEURL becomes "".
		 	 if(ds.Tables[0].Rows[0]["SUBJECT"]!=null)
		   _EvaluationReport.SUBJECT=ds.Tables[0].Rows[0]["SUBJECT"].ToString();	
		 	 if(ds.Tables[0].Rows[0]["CONTENT"]!=null)
		   _EvaluationReport.CONTENT=ds.Tables[0].Rows[0]["CONTENT"].ToString();	
		 	 if(ds.Tables[0].Rows[0]["REPORTNO"]!=null)
		   _EvaluationReport.REPORTNO=ds.Tables[0].Rows[0]["REPORTNO"].ToString();	
		 	 if(ds.Tables[0].Rows[0]["FILEURL"]!=null)
		   _EvaluationReport.FILEURL=ds.Tables[0].Rows[0]["FILEURL"].ToString();	
	  	return _EvaluationReport;
	}else
	  return null;
	}
#endregion
    } // end of class
} // end of namespace
