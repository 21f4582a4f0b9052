/*
 * Reads and writes rows of the T_ML_TYPE table through the inherited dal helper. Each method
 * builds a QueryParameterCollection whose names match the @ placeholders of a fixed SQL string.
 * Add, Update and Delete return what ExecuteNonQuery returns, while GetAllTypes returns the whole
 * table as a DataSet.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Model;
using PELVETRO.Model.Manager;
namespace PELVETRO.DAL.Manager
{
	/// <summary>
	/// 数据库访问类:MLTypeDA
	/// </summary>
	public class MLTypeDA : global::DAL.DABase
    {
        #region Predefined SQL

        /// <summary>
        /// Insert Script
        /// </summary>
        private const string ADD_TMlType = "insert into T_ML_TYPE  (SID,NAME,PSID,MEMO) values (SEQ_T_ML_TYPE.NEXTVAL,@NAME,@PSID,@MEMO)";

        /// <summary>
        /// Update Script
        /// </summary>
        private const string UPDATE_TMlType = "update T_ML_TYPE  set  NAME=@NAME, PSID=@PSID, MEMO=@MEMO  WHERE SID=@sid";

        /// <summary>
        /// Delete Script
        /// </summary>
        private const string DELETE_TMlType = "delete from  T_ML_TYPE  where SID=@sid";
           
       		
		#endregion
 
        #region Function

        /// <summary>
        /// 增加数据
        /// </summary>    
        public int Add(MLType _param)
        {

            // No SID parameter is bound, because the insert statement takes SID from
            // SEQ_T_ML_TYPE.NEXTVAL, so any SID on the model is ignored here.
            QueryParameterCollection _params = new QueryParameterCollection();
            _params.Add("NAME", _param.NAME, DbType.AnsiString);
            _params.Add("PSID", _param.PSID, DbType.VarNumeric);
            _params.Add("MEMO", _param.MEMO, DbType.AnsiString);

            return dal.ExecuteNonQuery(ADD_TMlType, _params);
        }
        /// <summary>
        /// 更新数据
        /// </summary>    
        public int Update(MLType _param)
        {
        
			QueryParameterCollection _params = new QueryParameterCollection();
            // The row is matched by SID, so the model must carry the SID of an existing row, and
            // NAME, PSID and MEMO are all overwritten from the model.
            _params.Add("SID", _param.SID, DbType.VarNumeric);
            _params.Add("NAME", _param.NAME, DbType.AnsiString);
            _params.Add("PSID", _param.PSID, DbType.VarNumeric);
            _params.Add("MEMO", _param.MEMO, DbType.AnsiString);
            return dal.ExecuteNonQuery(UPDATE_TMlType, _params);
        }

           /// <summary>
           /// 删除数据
           /// </summary>
        public int Delete(int sid)
        {
            QueryParameterCollection _params = new QueryParameterCollection();
            _params.Add("sid", sid, DbType.Decimal); 
            return dal.ExecuteNonQuery(DELETE_TMlType, _params);
        }

        /// <summary>
        /// 返回DataSet
        /// </summary>     
        public DataSet GetAllTypes()
        {
            // The query has no filter and no ORDER BY, so every row is loaded in whatever order
            // the database returns.
            string sql = "select * from T_ML_TYPE";
            return dal.ExecuteDataset(sql);
        }

        #endregion
	}
}
