/*
 * Reads and writes rows of T_CMS_READERHISTORY through the inherited dal helper, with SID as the
 * key. GetPK draws the next value of an Oracle sequence. Add and Update pass all five columns of a
 * ReaderHistory object, Delete and GetReaderHistory address one row by SID, and
 * GETALLTCmsReaderhistory returns the whole table. Add inserts whatever SID the object holds and
 * does not call GetPK.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using PELVETRO.Common;
using PELVETRO.Model;
using HFFramework.Data;

namespace PELVETRO.DAL.Content
{
	/// <summary>
    /// ReaderHistoryDA
    /// </summary>
	public  class  ReaderHistoryDA:global::DAL.DABase
	{ 
			#region SQL
		private const string ADD_TCmsReaderhistory = "insert into T_CMS_READERHISTORY " +
			" (SID,USERID,TITLE,LINKS,ADD_DATE) values (@SID,@USERID,@TITLE,@LINKS,@AddDate)";
			
		/// <summary>
		/// Rewrites every column of the row with the given SID, so fields left unset on the object
		/// overwrite the stored values.
		/// </summary>
		private const string UPDATE_TCmsReaderhistory = "update T_CMS_READERHISTORY "+
			" set " +
			" SID=@SID,USERID=@USERID,TITLE=@TITLE,LINKS=@LINKS,ADD_DATE=@AddDate " +
			" WHERE SID=@SID";
			
		private const string DELETE_TCmsReaderhistory = "delete from  T_CMS_READERHISTORY "+
			" where SID=@SID";
			
		private const string GET_ALL_TCmsReaderhistory  = "select * from  T_CMS_READERHISTORY";
		private const string GET_PK = "select SEQ_T_CMS_READERHISTORY.nextval from dual";
		
		private const string GET_ONE_READERHISTORY = "select * from  T_CMS_READERHISTORY "+
			" where SID=@SID";
			#endregion
			
			
			
		/// <summary>
        /// 获得主键
        /// </summary>
        /// <returns>int</returns>
		public int GetPK()
		{
			DataSet ds = dal.ExecuteDataset(GET_PK);
			// Parses the single sequence value from its text form; a value above int.MaxValue
			// makes int.Parse throw.
			return int.Parse(ds.Tables[0].Rows[0][0].ToString());
		}
		
		/// <summary>
        /// 增加
        /// </summary>
        /// <param name="_param">ReaderHistory对象</param>
        /// <returns>int</returns>
        public int Add(PELVETRO.Model.Content.ReaderHistory _param)
        {
            QueryParameterCollection cmdParms = new QueryParameterCollection();
			
			cmdParms.Add("SID",_param.SID,DbType.VarNumeric);
			cmdParms.Add("USERID",_param.USERID,DbType.AnsiString);
			cmdParms.Add("TITLE",_param.TITLE,DbType.AnsiString);
			cmdParms.Add("LINKS",_param.LINKS,DbType.AnsiString);
			// This date lands in ADD_DATE, the column that ReaderHistoryExtDA compares with the
			// current time to decide which rows are less than a day old.
			cmdParms.Add("AddDate",_param.AddDate,DbType.DateTime);
 
            return dal.ExecuteNonQuery(ADD_TCmsReaderhistory, cmdParms);
        }
		
		/// <summary>
        /// 修改
        /// </summary>
        /// <param name="_param">ReaderHistory对象</param>
        /// <returns>int</returns>
        public int Update(PELVETRO.Model.Content.ReaderHistory _param)
        {
            QueryParameterCollection cmdParms = new QueryParameterCollection();
			cmdParms.Add("SID",_param.SID,DbType.VarNumeric);
			cmdParms.Add("USERID",_param.USERID,DbType.AnsiString);
			cmdParms.Add("TITLE",_param.TITLE,DbType.AnsiString);
			cmdParms.Add("LINKS",_param.LINKS,DbType.AnsiString);
			cmdParms.Add("AddDate",_param.AddDate,DbType.DateTime);
 
            // The returned integer comes from dal.ExecuteNonQuery; an unknown SID updates nothing.
            return dal.ExecuteNonQuery(UPDATE_TCmsReaderhistory, cmdParms);
        }
		
		/// <summary>
        /// 删除
        /// </summary>
        /// <param name="SID">SID</param>
        /// <returns>int</returns>
        public int Delete(int SID)
        {
            QueryParameterCollection cmdParms = new QueryParameterCollection();
			// The int key is passed as DbType.Decimal, matching the decimal key used by
			// GetReaderHistory.
			cmdParms.Add("SID",SID,DbType.Decimal);
			
            return dal.ExecuteNonQuery(DELETE_TCmsReaderhistory, cmdParms);
        }
				
		/// <summary>
        /// 查询TCmsReaderhistory集合
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet GETALLTCmsReaderhistory()
        {
           
            return dal.ExecuteDataset(GET_ALL_TCmsReaderhistory);
        }
		
		/// <summary>
        /// 查询TCmsReaderhistory对象
        /// </summary>
        /// <param name="SID">SID</param>
        /// <returns>ReaderHistory对象</returns>
        public PELVETRO.Model.Content.ReaderHistory GetReaderHistory(decimal SID)
        {
            QueryParameterCollection cmdParms = new QueryParameterCollection();
			cmdParms.Add("SID",SID,DbType.Decimal);
			
			
            DataSet ds = dal.ExecuteDataset(GET_ONE_READERHISTORY, cmdParms);
            // A missing row yields null, not an empty object.
            if (ds == null || ds.Tables[0] == null || ds.Tables[0].Rows.Count == 0) return null;
            PELVETRO.Model.Content.ReaderHistory _param = new  PELVETRO.Model.Content.ReaderHistory();
			
					            // A NULL or empty SID reads as an empty string and leaves SID at
					            // 0; any other text goes through StringUtil.Convert2Decimal.
					            if (!ds.Tables[0].Rows[0]["SID"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["SID"].ToString().Equals(""))
            {
                _param.SID = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["SID"].ToString());
            }
            else
            {
                _param.SID = 0;
            }
			            // DataRow returns DBNull rather than null for a NULL column, so these
			            // string fields are always assigned, as an empty string when the column is
			            // NULL.
			            if(ds.Tables[0].Rows[0]["USERID"] != null )
                _param.USERID =ds.Tables[0].Rows[0]["USERID"].ToString();
			            if(ds.Tables[0].Rows[0]["TITLE"] != null )
                _param.TITLE =ds.Tables[0].Rows[0]["TITLE"].ToString();
			            if(ds.Tables[0].Rows[0]["LINKS"] != null )
                _param.LINKS =ds.Tables[0].Rows[0]["LINKS"].ToString();
			            // The date goes through its text form into StringUtil.Convert2DateTime,
			            // which also decides what the empty text of a NULL column becomes.
			            if(ds.Tables[0].Rows[0]["ADD_DATE"] != null )
                _param.AddDate =StringUtil.Convert2DateTime(ds.Tables[0].Rows[0]["ADD_DATE"].ToString());
 
			
            return _param;
        }
		
	}
}
