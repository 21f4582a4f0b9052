/*
 * Writes, changes and deletes rows of CLOB_TEST through the inherited dal helper, and also offers
 * a full read of that table and a paged read of t_sys_userinfo; each write builds a fresh
 * parameter collection whose names match the @ placeholders in its SQL.
 */
using System;
using HFFramework.Data;
using System.Data;
using PELVETRO.Model.Manager;
using DAL;
namespace PELVETRO.DAL.Manager

{
	public class ClobTestDA:DABase
	{
        private const string ADD_ClobTest = "insert into CLOB_TEST  (COL1) values (@COL1  )";
        private const string UPDATE_ClobTest = "update CLOB_TEST  set   COL1=@COL1 WHERE SID=@sid";
        private const string DELETE_ClobTest = "delete from  CLOB_TEST  where SID=@sid";
		/// <summary>
		/// 添加信息
		/// </summary>
        public int Add(ClobTest _param)
		{
			// The insert supplies only COL1, so SID is not written by this statement.
			QueryParameterCollection _params = new QueryParameterCollection();
              _params.Add("COL1",_param.COL1,DbType.AnsiString);
			return dal.ExecuteNonQuery(ADD_ClobTest,_params);
		}
		
		/// <summary>
		/// 更新
		/// </summary>
        public int Update(ClobTest _param)
		{
			QueryParameterCollection _params = new QueryParameterCollection();
              // Here COL1 is bound as DbType.Object, while Add binds the same column as
              // AnsiString.
              _params.Add("COL1",_param.COL1,DbType.Object);
              _params.Add("sid", _param.SID, DbType.Decimal);
			return dal.ExecuteNonQuery(UPDATE_ClobTest, _params);
		}
		
		/// <summary>
		/// 删除
		/// </summary>
        public int Delete(int sid)
		{
			  QueryParameterCollection _params = new QueryParameterCollection();
              _params.Add("sid", sid, DbType.Decimal);
			return dal.ExecuteNonQuery(DELETE_ClobTest,_params);
		}

        public DataSet getClobTest(){
            return dal.ExecuteDataset("select * from clob_test");
        }

        public DataSet GetUserInfo(int pageIndex, int pageCount)
        {
            string sql = "select * from t_sys_userinfo";
            // Paging is left to the inherited GetDataByPageInfo, which receives the raw query text
            // along with the page index and count.
            return GetDataByPageInfo(sql,pageIndex,pageCount);
        }
	}
} 
