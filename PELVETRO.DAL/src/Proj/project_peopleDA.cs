/*
 * Stores the researchers of a project in T_XM_RESEARCHER. Add first draws a new USERID from the
 * Oracle sequence xm_people_id, inserts the row with it and returns that id. Update and Delete
 * address one row by USERID, Deletepeo removes every researcher of one project, and
 * GETALLTXmResearcher lists a project's researchers sorted by USERID.
 */
using System;
using System.Data; 
using PELVETRO.Model.Proj;
using HFFramework.Data;
using DAL;
namespace PELVETRO.DAL.proj
{
	/// <summary>
	/// TXmResearcherDA 的摘要说明。
	/// </summary>
	public class Project_peopleDA : DABase
	{  
		private const string ADD_TXmResearcher = @"insert into T_XM_RESEARCHER  (USERID,PROJECT_ID,NAME,ID_NUMBER,ENTERPRISE,TECHNOLOGY_LEVEL,WORK_TIMES,SORT,REALM) values (@USERID,@ProjectId,@NAME,@IdNumber,@ENTERPRISE,@TechnologyLevel,@WorkTimes,@SORT,@REALM)";
		private const string UPDATE_TXmResearcher = "update T_XM_RESEARCHER  set  USERID=@USERID,PROJECT_ID=@ProjectId,NAME=@NAME,ID_NUMBER=@IdNumber,ENTERPRISE=@ENTERPRISE,TECHNOLOGY_LEVEL=@TechnologyLevel,WORK_TIMES=@WorkTimes,SORT=@SORT,REALM=@REALM WHERE USERID=@USERID";
		private const string DELETE_TXmResearcher = "delete from  T_XM_RESEARCHER  where USERID=@USERID";
		private const string DELETE_TXmResearcher1 = "delete from  T_XM_RESEARCHER  where Project_ID=@projectid";
		private const string GET_ALL_TXmResearcher = "select * from  T_XM_RESEARCHER where PROJECT_ID=@PROJID";
		/// <summary>
		/// dual is Oracle's one-row table, so each run yields exactly one new sequence value.
		/// </summary>
		private const string people_idstr="select xm_people_id.nextval from dual";
		/// <summary>
		/// 增加
		/// </summary>
		public int  Add(Project_people _param)
		{
			HFFramework.Data.QueryParameterCollection Parameters = new QueryParameterCollection();
			// The id is fetched before the insert so it can be returned, and every call consumes a
			// sequence value whether or not the insert succeeds.
			int people_id=getxmpeople_id();
			Parameters.Add("USERID",people_id ,DbType.VarNumeric );
			Parameters.Add("ProjectId",_param.PROJECT_ID ,DbType.VarNumeric );
			Parameters.Add("NAME",_param.NAME ,DbType.AnsiString );
			Parameters.Add("IdNumber",_param.ID_NUMBER ,DbType.AnsiString );
			Parameters.Add("ENTERPRISE",_param.ENTERPRISE ,DbType.AnsiString );
			Parameters.Add("TechnologyLevel",_param.TECHNOLOGY_LEVEL ,DbType.AnsiString );
			Parameters.Add("WorkTimes",_param.WORK_TIMES ,DbType.VarNumeric );
			Parameters.Add("SORT",_param.SORT ,DbType.AnsiString );
			Parameters.Add("REALM",_param.REALM ,DbType.AnsiString );
			dal.ExecuteNonQuery(ADD_TXmResearcher, Parameters );
			// The insert's affected-row count is discarded, and the caller receives the new USERID
			// instead.
			return people_id;
		}
	
		/// <summary>
		/// 更新
		/// </summary>
		public int Update(Project_people _param)
		{
			HFFramework.Data.QueryParameterCollection Parameters = new QueryParameterCollection();
			Parameters.Add("USERID",_param.USERID ,DbType.VarNumeric );
			Parameters.Add("ProjectId",_param.PROJECT_ID ,DbType.VarNumeric );
			Parameters.Add("NAME",_param.NAME ,DbType.AnsiString );
			Parameters.Add("IdNumber",_param.ID_NUMBER ,DbType.AnsiString );
			Parameters.Add("ENTERPRISE",_param.ENTERPRISE ,DbType.AnsiString );
			Parameters.Add("TechnologyLevel",_param.TECHNOLOGY_LEVEL ,DbType.AnsiString );
			Parameters.Add("WorkTimes",_param.WORK_TIMES ,DbType.VarNumeric );
			Parameters.Add("SORT",_param.SORT ,DbType.AnsiString );
			Parameters.Add("REALM",_param.REALM ,DbType.AnsiString );
			// USERID is both the key and an assigned value, so it never changes, while the project
			// and other fields can.
			return dal.ExecuteNonQuery(UPDATE_TXmResearcher, Parameters );
		}
	
		/// <summary>
		/// 删除
		/// </summary>
		public int Delete(int USERID)
		{
			HFFramework.Data.QueryParameterCollection Parameters = new QueryParameterCollection();
			Parameters.Add("USERID",USERID ,DbType.Decimal);
			return  dal.ExecuteNonQuery(DELETE_TXmResearcher, Parameters);
		}
		public int Deletepeo(int projectid)
		{
			HFFramework.Data.QueryParameterCollection Parameters = new QueryParameterCollection();
			Parameters.Add("projectid",projectid ,DbType.Decimal);
			// Removes all researcher rows of the project and returns how many were deleted.
			return  dal.ExecuteNonQuery(DELETE_TXmResearcher1, Parameters);
		}
		/// <summary>
		/// 获取项目的全部研究人员
		/// </summary>
		public DataSet GETALLTXmResearcher(int PROJID)
		{
			try
			{
				QueryParameterCollection Parameters = new QueryParameterCollection();
				Parameters.Add("PROJID",PROJID,DbType.VarNumeric);
				// ORDER BY is appended to the constant's SQL, so that constant must keep ending in
				// its WHERE clause.
				DataSet ds = dal.ExecuteDataset(GET_ALL_TXmResearcher + " order by USERID asc", Parameters);
				// Rows[0] throws when the result is empty, and the catch turns that into null.
				// Callers therefore get null both for a project with no researchers and for a
				// database error.
				if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows[0] != null)
					return ds;
				else
					return null;
			}
			catch
			{
				return null;
			}

		}

		public int getxmpeople_id()
		{ 
			DataSet ds=new DataSet();
			ds=dal.ExecuteDataset(people_idstr);
			// The first column of the first row is read as the id. Convert.ToInt32 throws
			// OverflowException once the sequence exceeds Int32.MaxValue.
			int people_id=Convert.ToInt32(ds.Tables[0].Rows[0].ItemArray[0]);
			return people_id;
		}


	}
}
