/*
 * Reads and writes T_RL_PROJECT rows through the inherited dal helper using bound, named
 * parameters. Add draws the row ID from the T_RL_PROJECT_ID sequence through getProject_id,
 * ignores any ID already on the entity, and returns that new ID. Update and Delete locate a row by
 * ID. The two readers return raw DataSets, one with every row for an SID and one with the row for
 * a given ID.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Model.PERSON;
using DAL;



namespace PELVETRO.DAL.PERSON
{
	/// <summary>
	///T_RL_PROJECT作品或技术（规范、大赛）-数据访问类
	/// </summary>
	public class T_RL_PROJECT_DA:DABase
	{
		#region Sql
			 /// <summary>
			 /// ID is filled by Add from the sequence, never from the entity.
			 /// </summary>
			 const string ADD_TRlProject = "insert into T_RL_PROJECT  (ID,SID,PROJECT_NAME,PROJECT_OVERVIEW,PROJECT_STATUS,ORGANIZATIONAL_UNIT,ROLE,START_TIME,END_TIME) values (@ID,@SID,@ProjectName,@ProjectOverview,@ProjectStatus,@OrganizationalUnit,@ROLE,@StartTime,@EndTime)";
		 /// <summary>
		 /// ID is only the WHERE key; SID and every other column can change.
		 /// </summary>
		 const string UPDATE_TRlProject = "update T_RL_PROJECT set SID=@SID,PROJECT_NAME=@ProjectName,PROJECT_OVERVIEW=@ProjectOverview,PROJECT_STATUS=@ProjectStatus,ORGANIZATIONAL_UNIT=@OrganizationalUnit,ROLE=@ROLE,START_TIME=@StartTime,END_TIME=@EndTime WHERE ID=@ID";
		 const string DELETE_TRlProject = "delete from T_RL_PROJECT  where ID=@ID";
		 /// <summary>
		 /// Filters by SID, so it can return many rows.
		 /// </summary>
		 const string GET_ALL_TRlProject = "select * from T_RL_PROJECT where SID=@SID"; 
		 const string GET_TRlProject = "select * from T_RL_PROJECT where ID=@ID";
		 /// <summary>
		 /// Each call advances the sequence by one.
		 /// </summary>
		 const string project_idstr="select T_RL_PROJECT_ID.nextval from dual";
		#endregion

		#region Functions


		public  int getProject_id()
		{
			System.Data.DataSet pj_ds=new System.Data.DataSet();
			pj_ds=dal.ExecuteDataset(project_idstr);
			// Converts the first cell of the first row; no row throws, and a value past the int
			// range makes Convert.ToInt32 throw OverflowException.
			return Convert.ToInt32(pj_ds.Tables[0].Rows[0].ItemArray[0]);
		
		}





		/// <summary>
		/// 添加一个工作成果/技术
		/// </summary>
		/// <param name="_param">对象为T_RL_PROJECT的实体</param>
		/// <returns>返回序列</returns>
		public int Add(PELVETRO.Model.PERSON.T_RL_PROJECT _param)
		{
			QueryParameterCollection parameters = new QueryParameterCollection();
			// The key is drawn before the insert, so a sequence value is used up even if the
			// insert then fails.
			int  pid=getProject_id();
			
			parameters.Add("ID",pid,DbType.VarNumeric);
            parameters.Add("SID",_param.SID,DbType.VarNumeric);
            parameters.Add("ProjectName",_param.ProjectName,DbType.AnsiString);
            parameters.Add("ProjectOverview",_param.ProjectOverview,DbType.AnsiString);
            parameters.Add("ProjectStatus",_param.ProjectStatus,DbType.AnsiString);
            parameters.Add("OrganizationalUnit",_param.OrganizationalUnit,DbType.AnsiString);
            parameters.Add("ROLE",_param.ROLE,DbType.AnsiString);
			parameters.Add("StartTime",_param.StartTime,DbType.DateTime);
			parameters.Add("EndTime",_param.EndTime,DbType.DateTime);

			// The affected-row count stays in a local; the caller receives pid instead, so a
			// sequence value of 57 returns 57.
			int ID=dal.ExecuteNonQuery(ADD_TRlProject,parameters);
			return pid;
		}

		/// <summary>
		/// 更新一个工作成果/技术
		/// </summary>
		/// <param name="_param">>对象为T_RL_PROJECT的实体</param>
		/// <returns></returns>
		public int Update(PELVETRO.Model.PERSON.T_RL_PROJECT _param)
		{
			QueryParameterCollection parameters = new QueryParameterCollection();
			
			// ID comes from the entity here, so it must hold a key returned by Add or read back
			// from the table.
			parameters.Add("ID",_param.ID,DbType.VarNumeric);
            parameters.Add("SID",_param.SID,DbType.VarNumeric);
            parameters.Add("ProjectName",_param.ProjectName,DbType.AnsiString);
            parameters.Add("ProjectOverview",_param.ProjectOverview,DbType.AnsiString);
            parameters.Add("ProjectStatus",_param.ProjectStatus,DbType.AnsiString);
            parameters.Add("OrganizationalUnit",_param.OrganizationalUnit,DbType.AnsiString);
            parameters.Add("ROLE",_param.ROLE,DbType.AnsiString);
			parameters.Add("StartTime",_param.StartTime,DbType.DateTime);
			parameters.Add("EndTime",_param.EndTime,DbType.DateTime);

			// Returns rows affected, 0 when no row has that ID.
			return dal.ExecuteNonQuery(UPDATE_TRlProject,parameters);
		}
	
		/// <summary>
		/// 删除一个工作成果/技术
		/// </summary>
		/// <param name="ID">成果/技术ID</param>
		/// <returns></returns>
		public int Delete(int ID)
		{
			QueryParameterCollection parameters = new QueryParameterCollection();
			
			// The int key is bound as Decimal for the numeric column.
			parameters.Add("ID",ID,DbType.Decimal);

			return dal.ExecuteNonQuery(DELETE_TRlProject,parameters);
		}

		
		/// <summary>
		/// 通过人员SID得到其所有工作成果/技术
		/// </summary>
		/// <param name="SID">人员id</param>
		/// <returns>返回DataSet值</returns>
		public DataSet GETALLTRlProject(int SID)
		{
			QueryParameterCollection parameters = new QueryParameterCollection();
			// Bound as Decimal so it compares as a number against SID.
			parameters.Add("SID",SID,DbType.Decimal);
			return dal.ExecuteDataset(GET_ALL_TRlProject,parameters);
		}
		/// <summary>
		/// 通过登记ID得到某工作成果/技术
		/// </summary>
		/// <param name="ID">成果/技术ID</param>
		/// <returns>返回DataSet值</returns>
		public DataSet GETTRlProject(int ID)
		{
			QueryParameterCollection parameters = new QueryParameterCollection();
			parameters.Add("ID",ID,DbType.Decimal);
			return dal.ExecuteDataset(GET_TRlProject,parameters);
		}
		#endregion

	}
}
