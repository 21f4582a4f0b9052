/*
 * Reads and writes rows of T_FRUIT through the inherited dal. Add takes its ID from the
 * SEQ_T_FRUIT_ID sequence through getScienceORG_id before inserting, while Update, Delete and
 * GETALL(int) key on ID. The listing methods return either all rows or the rows for one record_id,
 * newest ID first, and GETALL(string) searches by title.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Model.OTHER;

namespace PELVETRO.DAL.OTHER
{
	// <summary>
	/// (table,view,procedure) "T_FRUIT" use of in DAL
	/// </summary>
	public class T_FRUIT_DA:global::DAL.DABase
	{
		#region method
		#region void method
		#region string sql
		private const string ADD_STR = "insert into T_FRUIT(ID,FRUIT_TITLE,FRUIT_NO,FRUIT_FILE,FRUIT_UNIT,FRUIT_PERSON,FRUIT_TEL,RECORD_ID) values (@ID,@FRUIT_TITLE,@FRUIT_NO,@FRUIT_FILE,@FRUIT_UNIT,@FRUIT_PERSON,@FRUIT_TEL,@RECORD_ID)";
		private const string UPDATE_STR = "update T_FRUIT set FRUIT_TITLE=@FRUIT_TITLE,FRUIT_NO=@FRUIT_NO,FRUIT_FILE=@FRUIT_FILE,FRUIT_UNIT=@FRUIT_UNIT,FRUIT_PERSON=@FRUIT_PERSON,FRUIT_TEL=@FRUIT_TEL where ID=@ID";
		private const string DELETE_STR = "delete from T_FRUIT where ID=@ID";
		private const string GET_ALL_STR = "select * from T_FRUIT where ID=@ID";
        private const string GET_ALL_STR1 = "select * from T_FRUIT where Title like '%@title%' or title='@title'";
        /// <summary>
        /// Each execution advances the sequence by one.
        /// </summary>
        private const string SciencE_ORG_idstr = "select SEQ_T_FRUIT_ID.nextval from dual";
        private const string GET_ALL_S = "select * from T_FRUIT where record_id=@record_id order by id desc";
        private const string GET_ALL = "select * from T_FRUIT order by id desc";
        #endregion


        /// <summary>
        /// Returns every row, newest ID first.
        /// </summary>
        public DataSet get_all_manager()
        {
            return dal.ExecuteDataset(GET_ALL);
        }


        /// <summary>
        /// id is bound as record_id, not as the row ID.
        /// </summary>
        public DataSet get_all(int id)
        {
            QueryParameterCollection querys = new QueryParameterCollection();
            querys.Add("record_id", id, DbType.Decimal);
            return dal.ExecuteDataset(GET_ALL_S, querys);
        }
        /// <summary>
        /// Reads the next sequence value and returns it minus one; for example, a nextval of 42
        /// gives 41.
        /// </summary>
        public int getScienceORG_id()
        {
            DataSet ds = new DataSet();
            ds = dal.ExecuteDataset(SciencE_ORG_idstr);
            // The single value returned by the query on dual is at ItemArray[0].
            int temp = System.Convert.ToInt32(ds.Tables[0].Rows[0].ItemArray[0]) - 1;
            return temp;
            }
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(PELVETRO.Model.OTHER.T_FRUIT _param)
		{
 
			QueryParameterCollection querys=new QueryParameterCollection();
			// The ID is fetched here, so Add always generates its own key and ignores any ID set
			// on _param.
			querys.Add("ID", getScienceORG_id(), DbType.VarNumeric);
			querys.Add("FRUIT_TITLE", _param.FRUIT_TITLE, DbType.AnsiString);
			querys.Add("FRUIT_FILE", _param.FRUIT_FILE, DbType.AnsiString);
			querys.Add("FRUIT_UNIT", _param.FRUIT_UNIT, DbType.AnsiString);
			querys.Add("FRUIT_PERSON", _param.FRUIT_PERSON, DbType.AnsiString);
			querys.Add("FRUIT_TEL", _param.FRUIT_TEL, DbType.AnsiString);
			querys.Add("FRUIT_NO", _param.FRUIT_NO, DbType.AnsiString);
			querys.Add("record_id", _param.record_id, DbType.VarNumeric);
			return this.dal.ExecuteNonQuery(ADD_STR,querys);
		}
		
		/// <summary>
		/// 修改一条数据
		/// </summary>
		public int Update(PELVETRO.Model.OTHER.T_FRUIT _param)
		{

            // Writes every field except RECORD_ID, which is set only when the row is inserted.
            QueryParameterCollection querys = new QueryParameterCollection();
            querys.Add("ID", _param.ID, DbType.VarNumeric);
            querys.Add("FRUIT_TITLE", _param.FRUIT_TITLE, DbType.AnsiString);
            querys.Add("FRUIT_FILE", _param.FRUIT_FILE, DbType.AnsiString);
            querys.Add("FRUIT_UNIT", _param.FRUIT_UNIT, DbType.AnsiString);
            querys.Add("FRUIT_PERSON", _param.FRUIT_PERSON, DbType.AnsiString);
            querys.Add("FRUIT_TEL", _param.FRUIT_TEL, DbType.AnsiString);
            querys.Add("FRUIT_NO", _param.FRUIT_NO, DbType.AnsiString);
			return this.dal.ExecuteNonQuery(UPDATE_STR,querys);
		}
		
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(int ORG_ID)
		{
			QueryParameterCollection querys=new QueryParameterCollection();
			querys.Add("ID", ORG_ID, DbType.Decimal);
			return this.dal.ExecuteNonQuery(DELETE_STR,querys);
		}
		#endregion
		#region DataSet method
		/// <summary>
		/// 根据ID获取一条数据
		/// </summary>
		public DataSet GETALL(int ORG_ID)
		{
			QueryParameterCollection querys=new QueryParameterCollection();
			querys.Add("ID", ORG_ID, DbType.Decimal);
			return this.dal.ExecuteDataset(GET_ALL_STR,querys);
		}
        /// <summary>
        /// Returns null without querying when "delete ", "drop ", "create " or "add " is found at
        /// an index greater than zero. A null str1 throws on the first IndexOf call.
        /// </summary>
        public DataSet GETALL(string str1)
        {
            if (str1.IndexOf("delete ") > 0 || str1.IndexOf("drop ") > 0 || str1.IndexOf("create ") > 0 || str1.IndexOf("add ") > 0 )
            {
                return null;
            }
            else
            {
                QueryParameterCollection querys = new QueryParameterCollection();
                querys.Add("title", str1.Trim(), DbType.AnsiString);
                // The trimmed title is bound once and wrapped in '%' on the database side, so the
                // query matches titles that contain the text.
                return this.dal.ExecuteDataset("select * from T_FRUIT where FRUIT_TITLE like '%'||@title||'%' or FRUIT_TITLE=@title", querys);
            }
        }
        /// <summary>
        /// 判断用户
        /// </summary>
        public DataSet GETALL_unit(int record_id)
        {
            // A record_id of 1 returns every row; any other value returns only the rows for that
            // record_id, as get_all does.
            if (record_id == 1)
            {
                return this.dal.ExecuteDataset(GET_ALL);
            }
            else {
                QueryParameterCollection querys = new QueryParameterCollection();
                querys.Add("record_id", record_id, DbType.Decimal);
                return this.dal.ExecuteDataset(GET_ALL_S, querys);
            
            }
		}
		#endregion
		#endregion
	}
}
