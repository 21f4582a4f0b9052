/*
 * Reads and writes rows of T_RL_PUBLISHED, each tied to an owner through SID. Add first draws a
 * new ID from the T_RL_PUBLISHED_ID Oracle sequence through getProject_id, binds that ID with the
 * model's fields, and returns it. Update and Delete find a row by ID. GETALLTRlPublished returns
 * every row for one SID as a DataSet, and GETTRlPublished returns the row for one ID or null.
 * Every statement runs through the dal object inherited from DABase.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Model.PERSON;

namespace PELVETRO.DAL.PERSON

{
    public class T_RL_PUBLISHED_DA : global::DAL.DABase
    {
	  /// <summary>
	  /// The model property ORDER is written to the column ORDER1 through a parameter of that name,
	  /// and Update uses the same mapping.
	  /// </summary>
	  private const string ADD_TRlPublished = "insert into T_RL_PUBLISHED(ID,SID,TITLE,PUBLISHED_JOURNAL,PUBLISHED_DATE,PUBLISHED_LANGUAGE,ROLE,ORDER1,PUBLISHED_UNIT) values (@ID,@SID,@TITLE,@PublishedJournal,@PublishedDate,@PublishedLanguage,@ROLE,@ORDER1,@PublishedUnit)";
	  private const string UPDATE_TRlPublished = "update T_RL_PUBLISHED  set  SID=@SID,TITLE=@TITLE,PUBLISHED_JOURNAL=@PublishedJournal,PUBLISHED_DATE=@PublishedDate,PUBLISHED_LANGUAGE=@PublishedLanguage,ROLE=@ROLE,ORDER1=@ORDER1,PUBLISHED_UNIT=@PublishedUnit where ID=@ID";
	  private const string DELETE_TRlPublished = "delete from  T_RL_PUBLISHED  where ID=@ID";
	  private const string GET_ALL_TRlPublished = "select * from  T_RL_PUBLISHED WHERE SID=@SID";
	  private const string GET_TRlPublished = "select * from  T_RL_PUBLISHED WHERE ID=@ID";
       /// <summary>
       /// Oracle sequence query: each run advances the sequence, so a value that is drawn but never
       /// inserted is skipped for good.
       /// </summary>
       private const string project_idstr = "select T_RL_PUBLISHED_ID.nextval from dual";
        /// <summary>
        /// 获取project_id
        /// </summary>
        /// <returns></returns>
        public int getProject_id()
        {
            DataSet ds = new DataSet();
            ds = dal.ExecuteDataset(project_idstr);
            // The sequence query yields one row with one column, so the first cell of the first
            // table is the new key.
            return Convert.ToInt32(ds.Tables[0].Rows[0].ItemArray[0]);
        }
       
		//添加实体类
		public int Add(  PELVETRO.Model.PERSON.T_RL_PUBLISHED _param)
        {
             QueryParameterCollection _pmc = new QueryParameterCollection();
             // The key is drawn before the insert, so any ID already set on _param is ignored and
             // two calls with identical models get two different IDs.
             int id = getProject_id();
             _pmc.Add("ID", id, System.Data.DbType.VarNumeric);
             _pmc.Add("SID", _param.SID, System.Data.DbType.VarNumeric);
             _pmc.Add("TITLE", _param.TITLE, System.Data.DbType.AnsiString);
             _pmc.Add("PublishedJournal", _param.PublishedJournal, System.Data.DbType.AnsiString);
             _pmc.Add("PublishedDate", _param.PublishedDate, System.Data.DbType.DateTime);
             _pmc.Add("PublishedLanguage", _param.PublishedLanguage, System.Data.DbType.AnsiString);
             _pmc.Add("ROLE", _param.ROLE, System.Data.DbType.AnsiString);
             _pmc.Add("ORDER1", _param.ORDER, System.Data.DbType.AnsiString);
             _pmc.Add("PublishedUnit", _param.PublishedUnit, System.Data.DbType.AnsiString);
            int ret = dal.ExecuteNonQuery(ADD_TRlPublished, _pmc);
            // Returns the drawn ID, not the value from ExecuteNonQuery, so the caller learns the
            // key of the new row.
            return id;
        }
		
		//更新实体类
		public int Update(  PELVETRO.Model.PERSON.T_RL_PUBLISHED _param)
        {
            // Every column except ID is overwritten from _param, so fields left unset on the model
            // are written as they are; _param.ID only chooses the row.
            QueryParameterCollection _pmc = new QueryParameterCollection
            {
            {"ID", _param.ID,DbType.VarNumeric},
            {"SID", _param.SID,DbType.VarNumeric},
            {"TITLE", _param.TITLE,DbType.AnsiString},
            {"PublishedJournal", _param.PublishedJournal,DbType.AnsiString},
            {"PublishedDate", _param.PublishedDate,DbType.DateTime},
            {"PublishedLanguage", _param.PublishedLanguage,DbType.AnsiString},
            {"ROLE", _param.ROLE,DbType.AnsiString},
            {"ORDER1", _param.ORDER,DbType.AnsiString},
            {"PublishedUnit", _param.PublishedUnit,DbType.AnsiString}
            };
            return dal.ExecuteNonQuery(UPDATE_TRlPublished, _pmc);
        }
		
		 //根据id删除实体类
		 public int Delete(int ID )

        {
            QueryParameterCollection _pmc = new QueryParameterCollection
            {
                {"ID", ID,DbType.Decimal}
            };
            return dal.ExecuteNonQuery(DELETE_TRlPublished, _pmc);

        }
		
		 //返回实体类集合
		 public DataSet GETALLTRlPublished(int SID)
        {
              QueryParameterCollection _pmc=new QueryParameterCollection
            {
                {"SID", SID,DbType.Decimal}
            };
            return  dal.ExecuteDataset(GET_ALL_TRlPublished, _pmc);
        }
         public DataRow GETTRlPublished(int ID)
         {
             QueryParameterCollection _pmc = new QueryParameterCollection
            {
                {"ID", ID,DbType.Decimal}
            };
             DataSet ds= dal.ExecuteDataset(GET_TRlPublished, _pmc);
             // Only the first row is returned, so if several rows share the ID the rest are
             // dropped; no match gives null rather than an empty row.
             if (ds!=null&&ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                 return ds.Tables[0].Rows[0];
             else
                 return null;
         }
	}
}
