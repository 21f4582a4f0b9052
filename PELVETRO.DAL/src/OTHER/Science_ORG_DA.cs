/*
 * Maintains records in t_Science_ORG: it inserts, updates and deletes by ORG_ID, and looks rows up
 * by ORG_ID, by record_id, by name, or loads the whole table, always through the inherited dal
 * helper with named parameters. New rows get their ORG_ID from getScienceORG_id, which reads the
 * seq_Science_ORG_id sequence, so the ORG_ID on the model is used only by Update. The name search
 * binds both a wildcard pattern and an exact value, so it returns rows whose ORG_NAME contains the
 * text or equals it.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Model;
using PELVETRO.Model.OTHER;
namespace PELVETRO.DAL.OTHER
{
	/// <summary>
	/// 数据库访问类:Science_ORG_DA
	/// </summary>
	public class Science_ORG_DA : global::DAL.DABase
    {
        #region Predefined SQL

        /// <summary>
        /// Insert Script
        /// </summary>
        private const string ADD_STR = "insert into t_Science_ORG(ORG_ID,ORG_NAME,ORG_CODE,ORG_PRO_CODE,ORG_NATURE_CODE,ORG_NATURE_NAME,ORG_ADDRESS,ORG_POST_CODE,ORG_TELE,ORG_FAX,ORG_URL,ORG_BUSSINESS,ORG_CONTENT,record_id) values (@ORG_ID,@ORG_NAME,@ORG_CODE,@ORG_PRO_CODE,@ORG_NATURE_CODE,@ORG_NATURE_NAME,@ORG_ADDRESS,@ORG_POST_CODE,@ORG_TELE,@ORG_FAX,@ORG_URL,@ORG_BUSSINESS,@ORG_CONTENT,@record_id)";

        /// <summary>
        /// Update Script
        /// </summary>
        private const string UPDATE_STR = "update t_Science_ORG set ORG_ID=@ORG_ID,ORG_NAME=@ORG_NAME,ORG_CODE=@ORG_CODE,ORG_PRO_CODE=@ORG_PRO_CODE,ORG_NATURE_CODE=@ORG_NATURE_CODE,ORG_NATURE_NAME=@ORG_NATURE_NAME,ORG_ADDRESS=@ORG_ADDRESS,ORG_POST_CODE=@ORG_POST_CODE,ORG_TELE=@ORG_TELE,ORG_FAX=@ORG_FAX,ORG_URL=@ORG_URL,ORG_BUSSINESS=@ORG_BUSSINESS,ORG_CONTENT=@ORG_CONTENT,record_id=@record_id where ORG_ID=@ORG_ID";

        /// <summary>
        /// Delete Script
        /// </summary>
        private const string DELETE_STR = "delete from t_Science_ORG  where ORG_ID=@ORG_ID";
           
        /// <summary>
        /// Get All Script
        /// </summary>
        private const string GET_ALL_STR = "select * from t_Science_ORG where ORG_ID=@ORG_ID";
		private const string GET_ALL_STR1 = "select * from t_Science_ORG where ORG_NAME like '%@unit_name%' or ORG_NAME='@unit_name'";
		        
		/// <summary>
        /// TQL Script
        /// </summary>
		private const string SciencE_ORG_idstr = "select seq_Science_ORG_id.nextval from dual";
        private const string GET_ALL_S = "select * from t_Science_ORG where record_id=@record_id";
        private const string GET_ALL = "select * from t_Science_ORG";
        #endregion

        #region Function


        //获取所有外面机构信息
        public DataSet get_all_manager()
        {
            return dal.ExecuteDataset(GET_ALL);
        }

        //getall
        public DataSet get_all(int id)
        {
            QueryParameterCollection _params = new QueryParameterCollection();
            // record_id is bound as Decimal to match the numeric record_id column, and the method
            // returns every organisation row linked to that one record.
            _params.Add("record_id", id, DbType.Decimal);
            return dal.ExecuteDataset(GET_ALL_S, _params);
        }


		/// <summary>
		/// Each call advances seq_Science_ORG_id by fetching NEXTVAL from dual, then returns one
		/// less than the fetched value, so a NEXTVAL of 42 gives 41. The first cell of the first
		/// row is read directly, so an empty result would throw.
		/// </summary>
		public int getScienceORG_id() 
		{
			DataSet ds=new DataSet();
			ds = dal.ExecuteDataset(SciencE_ORG_idstr);
			int id = Convert.ToInt32(ds.Tables[0].Rows[0].ItemArray[0])-1;
			return id;
		}
        /// <summary>
        /// 增加数据
        /// </summary>    
        public int Add(Science_ORG _param)
        {

            QueryParameterCollection _params = new QueryParameterCollection();
			// ORG_ID comes from getScienceORG_id on every insert, which costs one extra round trip
			// and one sequence step before the insert runs.
			_params.Add("ORG_ID",getScienceORG_id(), DbType.VarNumeric);
            _params.Add("ORG_NAME", _param.ORG_NAME, DbType.AnsiString);
            _params.Add("ORG_CODE", _param.ORG_CODE, DbType.AnsiString);
            _params.Add("ORG_PRO_CODE", _param.ORG_PRO_CODE, DbType.AnsiString);
            _params.Add("ORG_NATURE_CODE", _param.ORG_NATURE_CODE, DbType.AnsiString);
            _params.Add("ORG_NATURE_NAME", _param.ORG_NATURE_NAME, DbType.AnsiString);
            _params.Add("ORG_ADDRESS", _param.ORG_ADDRESS, DbType.AnsiString);
            _params.Add("ORG_POST_CODE", _param.ORG_POST_CODE, DbType.AnsiString);
            _params.Add("ORG_TELE", _param.ORG_TELE, DbType.AnsiString);
            _params.Add("ORG_FAX", _param.ORG_FAX, DbType.AnsiString);
            _params.Add("ORG_URL", _param.ORG_URL, DbType.AnsiString);
            _params.Add("ORG_BUSSINESS", _param.ORG_BUSSINESS, DbType.AnsiString);
            _params.Add("ORG_CONTENT", _param.ORG_CONTENT, DbType.AnsiString);
            _params.Add("record_id", _param.record_id, DbType.VarNumeric);

            // Returns the affected row count from ExecuteNonQuery, not the generated ORG_ID, so
            // callers that need the new key cannot get it from this method.
            return dal.ExecuteNonQuery(ADD_STR, _params);
        }

        /// <summary>
        /// 更新数据
        /// </summary>    
        public int Update(Science_ORG _param)
        {
        
			QueryParameterCollection _params = new QueryParameterCollection();
			// ORG_ID is both the match in the WHERE clause and a value in the SET list, so this
			// method cannot move a row to a new ORG_ID, and every other column is overwritten from
			// the model.
			_params.Add("ORG_ID", _param.ORG_ID, DbType.VarNumeric);
            _params.Add("ORG_NAME", _param.ORG_NAME, DbType.AnsiString);
            _params.Add("ORG_CODE", _param.ORG_CODE, DbType.AnsiString);
            _params.Add("ORG_PRO_CODE", _param.ORG_PRO_CODE, DbType.AnsiString);
            _params.Add("ORG_NATURE_CODE", _param.ORG_NATURE_CODE, DbType.AnsiString);
            _params.Add("ORG_NATURE_NAME", _param.ORG_NATURE_NAME, DbType.AnsiString);
            _params.Add("ORG_ADDRESS", _param.ORG_ADDRESS, DbType.AnsiString);
            _params.Add("ORG_POST_CODE", _param.ORG_POST_CODE, DbType.AnsiString);
            _params.Add("ORG_TELE", _param.ORG_TELE, DbType.AnsiString);
            _params.Add("ORG_FAX", _param.ORG_FAX, DbType.AnsiString);
            _params.Add("ORG_URL", _param.ORG_URL, DbType.AnsiString);
            _params.Add("ORG_BUSSINESS", _param.ORG_BUSSINESS, DbType.AnsiString);
            _params.Add("ORG_CONTENT", _param.ORG_CONTENT, DbType.AnsiString);
            _params.Add("record_id", _param.record_id, DbType.VarNumeric);
            return dal.ExecuteNonQuery(UPDATE_STR, _params);
        }

           /// <summary>
           /// 删除数据
           /// </summary>
        public int Delete(int ORG_ID)
        {
            
            QueryParameterCollection _params = new QueryParameterCollection();
            // ORG_ID is bound as Decimal for the numeric ORG_ID column, and the return value is
            // the count that ExecuteNonQuery reports for the delete.
            _params.Add("ORG_ID", ORG_ID, DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_STR, _params);
        }

        /// <summary>
        /// 返回DataSet
        /// </summary>     
        public DataSet GETALL(int ORG_ID)
        {
            QueryParameterCollection _params = new QueryParameterCollection();
            _params.Add("ORG_ID", ORG_ID, DbType.Decimal);        
            return dal.ExecuteDataset(GET_ALL_STR, _params);
        }
		
		 /// <summary>
        /// 返回DataSet
        /// </summary>     
        public DataSet GETALL(String str1)
        {
            QueryParameterCollection _params = new QueryParameterCollection();
            // str1 is trimmed before both bindings, so "  Lab " becomes the pattern "%Lab%" and
            // the exact value "Lab", and a null str1 throws on Trim. Because the wildcard sits
            // inside the bound value, any % or _ typed by the user still acts as a LIKE wildcard.
            _params.Add("unit_like", "%" + str1.Trim() + "%", DbType.AnsiString);
            _params.Add("unit_name", str1.Trim(), DbType.AnsiString);
            return dal.ExecuteDataset("select * from t_Science_ORG where ORG_NAME like @unit_like or ORG_NAME=@unit_name", _params);
        }
        #endregion
	}
}
