/*
 * Stores and reads T_RL_WORKS rows, each a work-history entry keyed by ID and linked to a person
 * by SID. Add first draws a key from the T_RL_WORKS_ID sequence through getProject_id, then
 * inserts with that key and returns it, so callers get the new ID rather than a row count. Update
 * and Delete find a row by ID. GETTRlWorks reads one entry, and GETALLTRlWorks reads every entry
 * for one SID. All SQL runs through the dal object from DABase.
 */
using System;
using System.Data;
using DAL;
using PELVETRO.Common;
using HFFramework.Data;
using PELVETRO.Model;
using PELVETRO.Model.PERSON;


namespace PELVETRO.DAL.PERSON
{
    public class T_RL_WORKS_DA : DABase
    {
        #region SQL
        /// <summary>
        /// Placeholder names here must match the names passed to parameters.Add in Add, for example
        /// StartingDate for STARTING_DATE.
        /// </summary>
        private const string ADD_TRlWorks = "insert into T_RL_WORKS  (ID,SID,STARTING_DATE,ENDING_DATE,WORK_UNIT_DEPARTMENT,PROFESSIONAL_ENGAGED,TECHNIQUE_HEADSHIP) values (@ID,@SID,@StartingDate,@EndingDate,@WorkUnitDepartment,@ProfessionalEngaged,@TechniqueHeadship)";
                        
        private const string UPDATE_TRlWorks = "update T_RL_WORKS  set  SID=@SID,STARTING_DATE=@StartingDate,ENDING_DATE=@EndingDate,WORK_UNIT_DEPARTMENT=@WorkUnitDepartment,PROFESSIONAL_ENGAGED=@ProfessionalEngaged,TECHNIQUE_HEADSHIP=@TechniqueHeadship where ID=@ID";
         
        private const string DELETE_TRlWorks = "delete from  T_RL_WORKS  where ID=@ID";
         
        private const string GET_ALL_TRlWorks = "select * from  T_RL_WORKS where SID=@SID";

        private const string GET_TRlWorks = "select * from T_RL_WORKS where ID=@ID";
        #endregion
        private const string project_idstr = "select T_RL_WORKS_ID.nextval from dual";
        /// <summary>
        /// Each call advances the sequence, so calling it only to look at the value uses up a key.
        /// It reads the first column of the first row and expects the query to return exactly that
        /// one row.
        /// </summary>
        public int getProject_id()
        {
            DataSet ds = new DataSet();
            ds = dal.ExecuteDataset(project_idstr);
            return Convert.ToInt32(ds.Tables[0].Rows[0].ItemArray[0]); 

        }

        /// <summary>
        /// 工作经历新增
        /// </summary>
        /// <param name="_param">工作经历实体类</param>
        /// <returns>新增记录的Id</returns>
        public int Add(T_RL_WORKS _param)
        {
            // The key is fetched before the insert so the same value can be returned. For example,
            // a sequence value of 57 becomes the row's ID, and Add returns 57 whatever the
            // insert's count n is.
            int id = getProject_id();
			QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("ID", id, DbType.VarNumeric);
            parameters.Add("SID", _param.SID, DbType.VarNumeric);
            parameters.Add("StartingDate", _param.StartingDate, DbType.DateTime);
            parameters.Add("EndingDate", _param.EndingDate, DbType.DateTime);
            parameters.Add("WorkUnitDepartment", _param.WorkUnitDepartment, DbType.AnsiString);
            parameters.Add("ProfessionalEngaged", _param.ProfessionalEngaged, DbType.AnsiString);
            parameters.Add("TechniqueHeadship", _param.TechniqueHeadship, DbType.AnsiString);

            int n = dal.ExecuteNonQuery(ADD_TRlWorks, parameters);
            return id;
        }

        /// <summary>
        /// 工作经历更新
        /// </summary>
        /// <param name="_param">工作经历的实体类</param>
        /// <returns>返回1成功</returns>
        public int Update(T_RL_WORKS _param)
        {
			QueryParameterCollection parameters = new QueryParameterCollection();
            // ID selects the row in the WHERE clause. SID is overwritten, so changing SID on the
            // entity moves the entry to another person.
            parameters.Add("ID", _param.ID, DbType.VarNumeric);
            parameters.Add("SID", _param.SID, DbType.VarNumeric);
            parameters.Add("StartingDate", _param.StartingDate, DbType.DateTime);
            parameters.Add("EndingDate", _param.EndingDate, DbType.DateTime);
            parameters.Add("WorkUnitDepartment", _param.WorkUnitDepartment, DbType.AnsiString);
            parameters.Add("ProfessionalEngaged", _param.ProfessionalEngaged, DbType.AnsiString);
            parameters.Add("TechniqueHeadship", _param.TechniqueHeadship, DbType.AnsiString);

            return dal.ExecuteNonQuery(UPDATE_TRlWorks, parameters);

        }

        /// <summary>
        /// 工作经历删除
        /// </summary>
        /// <param name="ID">工作经历Id</param>
        /// <returns>返回1成功</returns>
        public int Delete(int ID)
        {
			QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("ID", ID, DbType.Decimal);

            return dal.ExecuteNonQuery(DELETE_TRlWorks, parameters);

        }
        /// <summary>
        /// 工作经历的绑定方法
        /// </summary>
        public DataSet GETTRlWorks(int ID)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("ID", ID, DbType.Decimal);
            return dal.ExecuteDataset(GET_TRlWorks, parameters);
        }
        /// <summary>
        /// 工作经历的绑定方法
        /// </summary>
        public DataSet GETALLTRlWorks(int SID)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("SID", SID, DbType.Decimal);
            DataSet ret;
            ret=dal.ExecuteDataset(GET_ALL_TRlWorks, parameters);
            // Returns whatever dal gives, null included.
            if(ret!=null)
                return ret;
            else
                return null;
        }


        /// <summary>
        /// 构造函数
        /// </summary>
	public T_RL_WORKS_DA()
		{	}
   
}
}
