/*
 * Reads and writes training records in the T_RL_TRAIN table through the dal helper inherited from
 * DABase. Add draws a fresh ID from the T_RL_TRAIN_ID sequence via getProject_id before inserting,
 * while Update, Delete and the lookups take the ID, or the owning SID, from the caller. Query
 * methods hand back raw DataSet or DataRow objects rather than model instances.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Model.PERSON;
using DAL;

namespace PELVETRO.DAL.PERSON
{
	public class T_RL_TRAIN_DA:DABase
	{
		private const string ADD_TRlTrain = "insert into T_RL_TRAIN  (ID,SID,TIME,TRAIN_ORGANIZER,TRAINING_ITEM,COMPLETE_CONDITION) values (@ID,@SID,@TIME,@TrainOrganizer,@TrainingItem,@CompleteCondition)";
		private const string UPDATE_TRlTrain = "update T_RL_TRAIN set ID=@ID,SID=@SID,TIME=@TIME,TRAIN_ORGANIZER=@TrainOrganizer,TRAINING_ITEM=@TrainingItem,COMPLETE_CONDITION=@CompleteCondition WHERE ID=@ID";
		private const string DELETE_TRlTrain = "delete from  T_RL_TRAIN  where ID=@ID";
		private const string GET_ALL_TRlTrain = "select * from  T_RL_TRAIN where SID=@SID";
        private const string GET_TRlTrain = "select * from T_RL_TRAIN where ID=@ID";
		/// <summary>
		/// Oracle sequence read through the dual table; every execution advances the sequence, so
		/// each call yields a new value even if the insert that follows fails.
		/// </summary>
		private const string project_idstr="select T_RL_TRAIN_ID.nextval from dual";
		public int getProject_id()
        {
			DataSet ds = new DataSet();
			ds = dal.ExecuteDataset(project_idstr);
			// Takes the single cell of the one-row result and converts it to int.
			return Convert.ToInt32(ds.Tables[0].Rows[0].ItemArray[0]);
		}

		public int Add(PELVETRO.Model.PERSON.T_RL_TRAIN _param)
		{
			int id = getProject_id();
			QueryParameterCollection parameters = new QueryParameterCollection();
			parameters.Add("ID", id, System.Data.DbType.VarNumeric);
			parameters.Add("SID", _param.SID, System.Data.DbType.VarNumeric);
			parameters.Add("TIME", _param.TIME, System.Data.DbType.DateTime);
			parameters.Add("TrainOrganizer", _param.TrainOrganizer, System.Data.DbType.AnsiString);
			parameters.Add("TrainingItem", _param.TrainingItem, System.Data.DbType.AnsiString);
			parameters.Add("CompleteCondition", _param.CompleteCondition, System.Data.DbType.AnsiString);
			// The sequence value is replaced by whatever ExecuteNonQuery returns, so the caller
			// receives that result rather than the new record's ID.
			id=dal.ExecuteNonQuery(ADD_TRlTrain,parameters);
			return id;
		}
	
		public int Update(PELVETRO.Model.PERSON.T_RL_TRAIN _param)
		{
			QueryParameterCollection parameters = new QueryParameterCollection();
			parameters.Add("ID", _param.ID, System.Data.DbType.VarNumeric);
			parameters.Add("SID", _param.SID, System.Data.DbType.VarNumeric);
			parameters.Add("TIME", _param.TIME, System.Data.DbType.DateTime);
			parameters.Add("TrainOrganizer", _param.TrainOrganizer, System.Data.DbType.AnsiString);
			parameters.Add("TrainingItem", _param.TrainingItem, System.Data.DbType.AnsiString);
			parameters.Add("CompleteCondition", _param.CompleteCondition, System.Data.DbType.AnsiString);
			return dal.ExecuteNonQuery(UPDATE_TRlTrain,parameters);
		}

		public int Delete(int ID)
		{
			QueryParameterCollection parameters = new QueryParameterCollection();
			parameters.Add("ID", ID, System.Data.DbType.Decimal);
			return dal.ExecuteNonQuery(DELETE_TRlTrain,parameters);
		}
		
		public DataSet GETALLTRlTrain(int SID)
        {
			QueryParameterCollection parameters = new QueryParameterCollection();
			parameters.Add("SID", SID, System.Data.DbType.Decimal);
			return dal.ExecuteDataset(GET_ALL_TRlTrain,parameters);
		}

        public DataRow GETTRlTrain(int id)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("ID", id, System.Data.DbType.Decimal);
            DataSet ds = dal.ExecuteDataset(GET_TRlTrain, parameters);
            // Returns null instead of an empty row when no record has this ID, so callers must
            // check for null.
            if ((ds != null) && (ds.Tables[0] != null) && (ds.Tables[0].Rows.Count > 0))
                return ds.Tables[0].Rows[0];
            return null;
        }
	}
}
