/*
 * Provides the basic table operations for T_RSS_PUBLISH, whose rows tie a FEEDID to a CID with a
 * gather date and a MAXITEMID mark. Add binds ID from the model, so a key, such as one from GetPK
 * drawn from SEQ_T_RSS_PUBLISH.NEXTVAL, must be set before Add is called. GetRssPublish reads one
 * row by ID back into a RssPublish object and maps empty numeric columns to 0.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Model;
using PELVETRO.Model.RssFeed;
using PELVETRO.Common;
namespace PELVETRO.DAL.RssFeed
{
	/// <summary>
	/// 数据库访问类:T_RSS_PUBLISHDA
	/// </summary>
	public class RssPublishDA : global::DAL.DABase
    {
        #region Predefined SQL

        /// <summary>
        /// Insert Script
        /// </summary>
        private const string ADD_TRssPublish = "insert into T_RSS_PUBLISH  (ID,CID,FEEDID,GATDATE,MAXITEMID) values (@ID,@CID,@FEEDID,@GATDATE,@MAXITEMID)";

        /// <summary>
        /// Update Script
        /// </summary>
        private const string UPDATE_TRssPublish = "update T_RSS_PUBLISH  set  ID=@ID,CID=@CID,FEEDID=@FEEDID,GATDATE=@GATDATE,MAXITEMID=@MAXITEMID  WHERE ID=@ID";

        /// <summary>
        /// Delete Script
        /// </summary>
        private const string DELETE_TRssPublish = "delete from  T_RSS_PUBLISH  where ID=@ID";
           
        /// <summary>
        /// Get All Script
        /// </summary>
        private const string GET_ALL_TRssPublish = "select * from  T_RSS_PUBLISH";

        private const string GET_PK = "select SEQ_T_RSS_PUBLISH.nextval from dual";

        private const string GET_ONE_RSSPUBLISH = "select * from  T_RSS_PUBLISH  where ID=@ID";

        #endregion
        /// <summary>
        /// 读取唯一键
        /// </summary>
        /// <returns>键值</returns>
        public int GetPK() 
        {
            DataSet ds = dal.ExecuteDataset(GET_PK);
            // Converts the first cell of the first row to an int through its text, so a value
            // above Int32.MaxValue makes int.Parse throw OverflowException.
            return int.Parse(ds.Tables[0].Rows[0][0].ToString());
        }

        /// <summary>
        /// 增加数据
        /// </summary>
        /// <param name="_param">对象实体</param>
        /// <returns>影响行数</returns>
        public int Add(RssPublish _param)
        {

            QueryParameterCollection _params = new QueryParameterCollection();
            _params.Add("ID", _param.ID, DbType.VarNumeric);
            _params.Add("CID", _param.CID, DbType.VarNumeric);
            _params.Add("FEEDID", _param.FEEDID, DbType.VarNumeric);
            _params.Add("GATDATE", _param.GATDATE, DbType.DateTime);
            _params.Add("MAXITEMID", _param.MAXITEMID, DbType.VarNumeric);

            return dal.ExecuteNonQuery(ADD_TRssPublish, _params);
        }


        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="_param">对象实体</param>
        /// <returns>影响的行数</returns>
        public int Update(RssPublish _param)
        {
        
			QueryParameterCollection _params = new QueryParameterCollection();
			// ID both selects the row and is written back in the SET list, so the key cannot be
			// changed here, and every other column is overwritten from the model.
			_params.Add("ID", _param.ID, DbType.VarNumeric);
            _params.Add("CID", _param.CID, DbType.VarNumeric);
            _params.Add("FEEDID", _param.FEEDID, DbType.VarNumeric);
            _params.Add("GATDATE", _param.GATDATE, DbType.DateTime);
            _params.Add("MAXITEMID", _param.MAXITEMID, DbType.VarNumeric);
            return dal.ExecuteNonQuery(UPDATE_TRssPublish, _params);
        }

           /// <summary>
           /// 删除数据
           /// </summary>
           /// <param name="ID">ID</param>
           /// <returns>影响的行数</returns>
        public int Delete(int ID)
        {
            
            QueryParameterCollection _params = new QueryParameterCollection();

			_params.Add("ID", ID, DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_TRssPublish, _params);
        }

        /// <summary>
        /// 返回DataSet
        /// </summary>     
        public DataSet GETALLTRssPublish()
        {
            // Returns every publish row with no filter and no ordering.
            return dal.ExecuteDataset(GET_ALL_TRssPublish);
        }

        public RssPublish GetRssPublish(decimal ID)
        {
            QueryParameterCollection _params = new QueryParameterCollection();
            _params.Add("ID", ID, DbType.Decimal);
            DataSet ds = dal.ExecuteDataset(GET_ONE_RSSPUBLISH, _params);
            // Returns null when the dataset is missing or has no rows, so callers can test for
            // null instead of catching an index error.
            if (ds == null || ds.Tables[0]==null || ds.Tables[0].Rows.Count==0)
                return null;

            RssPublish model = new RssPublish();
            // A DBNull cell becomes an empty string through ToString, so each numeric field
            // becomes 0 when its column is NULL or holds the text "null". Otherwise
            // StringUtil.Convert2Decimal parses the text, so "15" gives 15.
            model.ID = ds.Tables[0].Rows[0]["ID"].ToString().Equals("null") || ds.Tables[0].Rows[0]["ID"].ToString().Equals("") ? new decimal(0) : StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["ID"].ToString());
            model.CID = ds.Tables[0].Rows[0]["CID"].ToString().Equals("null") || ds.Tables[0].Rows[0]["CID"].ToString().Equals("") ? new decimal(0) : StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["CID"].ToString());
            model.FEEDID = ds.Tables[0].Rows[0]["FEEDID"].ToString().Equals("null") || ds.Tables[0].Rows[0]["FEEDID"].ToString().Equals("") ? new decimal(0) : StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["FEEDID"].ToString());
            // GATDATE is converted from its string form by StringUtil.Convert2DateTime.
            if (ds.Tables[0].Rows[0]["GATDATE"] != null)
                model.GATDATE = StringUtil.Convert2DateTime(ds.Tables[0].Rows[0]["GATDATE"].ToString());
            // MAXITEMID follows the same NULL-to-0 rule as ID, CID and FEEDID.
            model.MAXITEMID = ds.Tables[0].Rows[0]["MAXITEMID"].ToString().Equals("null") || ds.Tables[0].Rows[0]["MAXITEMID"].ToString().Equals("") ? new decimal(0) : StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["MAXITEMID"].ToString());
            return model;
        }
    }
}
