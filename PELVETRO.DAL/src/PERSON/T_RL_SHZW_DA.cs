/*
 * Reads and writes rows of the T_RL_SHZW table, keyed by ID and grouped by SID. Add draws a new ID
 * from the Oracle sequence T_RL_SHZW_ID through getProject_id, inserts the model's seven fields
 * under it and returns that ID. Update rewrites every column except ID, and GETTRlShzw returns
 * only the first row of its query.
 */
namespace PELVETRO.DAL.PERSON
{
	using PELVETRO.Model.PERSON;
	using HFFramework.Data;
	using System;
	using System.Data;

	/// <summary>
	/// Data Access class for T_RL_SHZW_DA.
	/// </summary>
	public class T_RL_SHZW_DA : global::DAL.DABase	
	{	
		/// <summary>
		/// The parameter names in this text are the ones passed without @ to parms.Add in Add and
		/// Update.
		/// </summary>
		private const string ADD_TRlShzw = "insert into T_RL_SHZW  (ID,SID,SERVICE_UNIT_NAME,DUTY,SERVICE_DATE,DUTY_LEVEL,SERVICE_STATUS,PROFESSION_SERVICE_UNIT) values (@ID,@SID,@ServiceUnitName,@DUTY,@ServiceDate,@DutyLevel,@ServiceStatus,@ProfessionServiceUnit)";
		
		/// <summary>
		/// ID appears only in the where clause, so an update cannot change the key.
		/// </summary>
		private const string UPDATE_TRlShzw = "update T_RL_SHZW  set  SID=@SID,SERVICE_UNIT_NAME=@ServiceUnitName,DUTY=@DUTY,SERVICE_DATE=@ServiceDate,DUTY_LEVEL=@DutyLevel,SERVICE_STATUS=@ServiceStatus,PROFESSION_SERVICE_UNIT=@ProfessionServiceUnit where ID=@ID";
		
		private const string DELETE_TRlShzw = "delete from  T_RL_SHZW  where ID=@ID";
		
		/// <summary>
		/// Every row with the given SID is returned, possibly none.
		/// </summary>
		private const string GET_ALL_TRlShzw = "select * from  T_RL_SHZW where SID=@SID";
		
		private const string GET_TRlShzw = "select * from  T_RL_SHZW where ID=@ID";
		/// <summary>
		/// Each execution advances the T_RL_SHZW_ID sequence, even if the insert that follows
		/// fails.
		/// </summary>
		private const string project_idstr = "select T_RL_SHZW_ID.nextval from dual";
		/// <summary>
		/// 取得自动编号
		/// </summary>
		public int getProject_id()
		{
			int sid; 
			DataSet ds=new DataSet();
			ds=dal.ExecuteDataset(project_idstr);
			// Reads the single value of the one result row; Convert.ToInt32 throws for a number
			// outside the int range.
			sid=System.Convert.ToInt32(ds.Tables[0].Rows[0].ItemArray[0]);
			return sid;
		}
		/// <summary>
		/// Inserts a record.
		/// </summary>
		public int Add(T_RL_SHZW _param )
		{
			// The key is taken before the insert, so the caller receives it without a second
			// query; for example, a nextval of 203 gives a row with ID 203, and 203 is returned.
			int pt=getProject_id();
			QueryParameterCollection parms=new QueryParameterCollection();
			parms.Add("ID",pt,DbType.VarNumeric);
			parms.Add("SID",_param.SID,DbType.VarNumeric);
			parms.Add("ServiceUnitName",_param.ServiceUnitName,DbType.AnsiString);
			parms.Add("DUTY",_param.DUTY,DbType.AnsiString);
			parms.Add("ServiceDate",_param.ServiceDate,DbType.DateTime);
			parms.Add("DutyLevel",_param.DutyLevel,DbType.AnsiString);
			parms.Add("ServiceStatus",_param.ServiceStatus,DbType.AnsiString);
			parms.Add("ProfessionServiceUnit",_param.ProfessionServiceUnit,DbType.AnsiString);
			int t=dal.ExecuteNonQuery( ADD_TRlShzw , parms );
			return  pt;
		}
		
		/// <summary>
		/// Updates a record.
		/// </summary>
		public int Update( T_RL_SHZW _param )
		{
			QueryParameterCollection parms=new QueryParameterCollection();
			// _param.ID selects the row to change; the other seven values replace that row's
			// columns.
			parms.Add("ID",_param.ID,DbType.VarNumeric);
			parms.Add("SID",_param.SID,DbType.VarNumeric);
			parms.Add("ServiceUnitName",_param.ServiceUnitName,DbType.AnsiString);
			parms.Add("DUTY",_param.DUTY,DbType.AnsiString);
			parms.Add("ServiceDate",_param.ServiceDate,DbType.DateTime);
			parms.Add("DutyLevel",_param.DutyLevel,DbType.AnsiString);
			parms.Add("ServiceStatus",_param.ServiceStatus,DbType.AnsiString);
			parms.Add("ProfessionServiceUnit",_param.ProfessionServiceUnit,DbType.AnsiString);
			// Passes on the count returned by dal.ExecuteNonQuery unchanged.
			return this.dal.ExecuteNonQuery( UPDATE_TRlShzw , parms );
		}
		
		/// <summary>
		/// Deletes a record.
		/// </summary>
		public int Delete( int ID )
		{
			QueryParameterCollection parms=new QueryParameterCollection();
			parms.Add("ID",ID,DbType.Decimal);
			return this.dal.ExecuteNonQuery( DELETE_TRlShzw , parms );
		}
		
		/// <summary>
		/// GetAll this instance.
		/// </summary>
		public DataSet GETALLTRlShzw( int SID )
		{
			QueryParameterCollection parms=new QueryParameterCollection();
			parms.Add("SID",SID,DbType.Decimal);
			return this.dal.ExecuteDataset( GET_ALL_TRlShzw , parms );
		}
		
		/// <summary>
		/// GetAll this instance.
		/// </summary>
		public DataRow GETTRlShzw( int  ID )
		{
			
			QueryParameterCollection parms=new QueryParameterCollection();
			parms.Add("ID",ID,DbType.Decimal);
			DataSet  ds =  this.dal.ExecuteDataset( GET_TRlShzw , parms );
			// Only the first row is returned; when no row has this ID, indexing Rows[0] throws
			// IndexOutOfRangeException instead of returning null.
			return    ds.Tables[0].Rows[0];
		}
	}
}
