/*
 * Reads and writes rows of the T_RL_AWARD_HONOR table, where ID identifies one row and SID groups
 * the rows that belong together. Add first draws a new ID from the Oracle sequence
 * T_RL_AWARD_HONOR_ID through getProject_id, then inserts the model's fields under that ID and
 * returns it. Update, Delete and the two queries bind named parameters to the SQL constants
 * declared at the top. Every statement runs through the dal member inherited from DABase.
 */
namespace PELVETRO.DAL.PERSON
{
	using PELVETRO.Model.PERSON;
	using HFFramework.Data;
	using System;
	using System.Data;

	/// <summary>
	/// Data Access class for T_RL_AWARD_HONORDA.
	/// </summary>
	public class T_RL_AWARD_HONORDA : global::DAL.DABase	
	{	
		private const string ADD_TRlAwardHonor = "insert into T_RL_AWARD_HONOR  (ID,SID,AWARD_DATE,AWARD_NAME,AWARD_UNIT_NAME,HONOR_YEAR,HONOR_NAME,HONOR_UNIT) values (@ID,@SID,@AwardDate,@AwardName,@AwardUnitName,@HonorYear,@HonorName,@HonorUnit)";
		
		/// <summary>
		/// ID appears both in the set list and in the where clause, bound to the same value, so the
		/// key is written back to itself.
		/// </summary>
		private const string UPDATE_TRlAwardHonor = "update T_RL_AWARD_HONOR set ID=@ID,SID=@SID,AWARD_DATE=@AwardDate,AWARD_NAME=@AwardName,AWARD_UNIT_NAME=@AwardUnitName,HONOR_YEAR=@HonorYear,HONOR_NAME=@HonorName,HONOR_UNIT=@HonorUnit where ID=@ID";
		
		private const string DELETE_TRlAwardHonor = "delete from  T_RL_AWARD_HONOR  where ID=@ID";
		
		/// <summary>
		/// Returns every row sharing the SID, which may be none.
		/// </summary>
		private const string GET_ALL_TRlAwardHonor = "select * from  T_RL_AWARD_HONOR where SID=@SID";
		
		private const string GET_TRlAwardHonor = "select * from  T_RL_AWARD_HONOR where ID=@ID";
		/// <summary>
		/// Oracle sequence query; each execution advances T_RL_AWARD_HONOR_ID, so a number is used
		/// up even when the following insert fails.
		/// </summary>
		private const string project_idstr = "select T_RL_AWARD_HONOR_ID.nextval from dual";
		/// <summary>
		/// 取得自动编号
		/// </summary>
		public int getProject_id()
		{
			int sid; 
			DataSet ds=new DataSet();
			ds=dal.ExecuteDataset(project_idstr);
			// Takes the one value in the first row of the first table; Convert.ToInt32 throws if
			// the sequence value is beyond the int range.
			sid=System.Convert.ToInt32(ds.Tables[0].Rows[0].ItemArray[0]);
			return sid;
		}

		/// <summary>
		/// Inserts a record.
		/// </summary>
		public int Add(T_RL_AWARD_HONOR _param )
		{
			// The key is fetched in its own round trip before the insert, so it is known without
			// reading the row back; for example, if nextval yields 57, the row is inserted with ID
			// 57.
			int pt=getProject_id();
			QueryParameterCollection parms=new QueryParameterCollection();
			parms.Add("ID",pt,DbType.VarNumeric);
			parms.Add("SID",_param.SID,DbType.VarNumeric);
			parms.Add("AwardDate",_param.AwardDate,DbType.DateTime);
			parms.Add("AwardName",_param.AwardName,DbType.AnsiString);
			parms.Add("AwardUnitName",_param.AwardUnitName,DbType.AnsiString);
			parms.Add("HonorYear",_param.HonorYear,DbType.DateTime);
			parms.Add("HonorName",_param.HonorName,DbType.AnsiString);
			parms.Add("HonorUnit",_param.HonorUnit,DbType.AnsiString);
			int t=this.dal.ExecuteNonQuery( ADD_TRlAwardHonor , parms );
			// Gives back the generated key rather than the count from ExecuteNonQuery.
			return pt;
		}
		
		/// <summary>
		/// Updates a record.
		/// </summary>
		public int Update( T_RL_AWARD_HONOR _param )
		{
			QueryParameterCollection parms=new QueryParameterCollection();
			parms.Add("ID",_param.ID,DbType.VarNumeric);
			parms.Add("SID",_param.SID,DbType.VarNumeric);
			parms.Add("AwardDate",_param.AwardDate,DbType.DateTime);
			parms.Add("AwardName",_param.AwardName,DbType.AnsiString);
			parms.Add("AwardUnitName",_param.AwardUnitName,DbType.AnsiString);
			parms.Add("HonorYear",_param.HonorYear,DbType.DateTime);
			parms.Add("HonorName",_param.HonorName,DbType.AnsiString);
			parms.Add("HonorUnit",_param.HonorUnit,DbType.AnsiString);

			// The count returned by dal.ExecuteNonQuery is passed straight to the caller.
			return this.dal.ExecuteNonQuery( UPDATE_TRlAwardHonor , parms );
		}
		
		/// <summary>
		/// Deletes a record.
		/// </summary>
		public int Delete( int ID )
		{
			QueryParameterCollection parms=new QueryParameterCollection();
			parms.Add("ID",ID,DbType.Decimal);
			return this.dal.ExecuteNonQuery( DELETE_TRlAwardHonor , parms );
		}
		
		/// <summary>
		/// GetAll this instance.
		/// </summary>
		public DataSet GETALLTRlAwardHonor( int SID )
		{
			QueryParameterCollection parms=new QueryParameterCollection();
			parms.Add("SID",SID,DbType.Decimal);
			return this.dal.ExecuteDataset( GET_ALL_TRlAwardHonor , parms );
		}
		
		/// <summary>
		/// GetAll this instance.
		/// </summary>
		public DataSet GETTRlAwardHonor( int ID )
		{
			QueryParameterCollection parms=new QueryParameterCollection();
			parms.Add("ID",ID,DbType.Decimal);
			// The whole DataSet is returned, so a caller has to check that Tables[0] holds a row
			// before reading it.
			return this.dal.ExecuteDataset( GET_TRlAwardHonor , parms );
		}
	}
}
