/*
 * Reads and writes rows of T_CMS_REVIEW, keyed by RID, through the inherited dal helper. GetPK
 * draws the next Oracle sequence value. Add and Update pass all eleven columns of a Review object,
 * Delete and GetReview address one row by RID, and GETALLTCmsReview returns the whole table. Add
 * does not call GetPK, so the insert uses whatever RID the object carries. PARENT_RID links a
 * review to another review's RID, the link ReviewExtDA follows in its hierarchical query.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using PELVETRO.Common;
using PELVETRO.Model;
using HFFramework.Data;
using PELVETRO.Model.Content;



namespace  PELVETRO.DAL.Content
{
	/// <summary>
    /// ReviewDA
    /// </summary>
	public  class  ReviewDA:global::DAL.DABase
	{ 
			#region SQL
		private const string ADD_TCmsReview = "insert into T_CMS_REVIEW " +
			" (RID,FID,TITLE,COMMENT_CONTENT,REVIEWER,REVIEW_DATETIME,IP,PARENT_RID,SUPPORT,OPPOSED,NEUTRAL)" +
            " values (@RID,@FID,@TITLE,@CommentContent,@REVIEWER,@ReviewDatetime,@IP,@ParentRid,@SUPPORT,@OPPOSED,@NEUTRAL)";
			
		/// <summary>
		/// Rewrites all eleven columns of the row with the given RID, so the object must carry
		/// every current value, the SUPPORT, OPPOSED and NEUTRAL counts included.
		/// </summary>
		private const string UPDATE_TCmsReview = "update T_CMS_REVIEW "+
			" set " +
			" RID=@RID,FID=@FID,TITLE=@TITLE,COMMENT_CONTENT=@CommentContent,REVIEWER=@REVIEWER,REVIEW_DATETIME=@ReviewDatetime,IP=@IP,PARENT_RID=@ParentRid,SUPPORT=@SUPPORT,OPPOSED=@OPPOSED,NEUTRAL=@NEUTRAL " +
			" WHERE RID=@RID";
			
		private const string DELETE_TCmsReview = "delete from  T_CMS_REVIEW "+
			" where RID=@RID";
			
		private const string GET_ALL_TCmsReview  = "select * from  T_CMS_REVIEW";
		/// <summary>
		/// Each execution consumes one sequence value, even if that key is never used.
		/// </summary>
		private const string GET_PK = "select SEQ_T_CMS_REVIEW.nextval from dual";
		
		private const string GET_ONE_REVIEW = "select * from  T_CMS_REVIEW "+
			" where RID=@RID";
			#endregion
			
			
			
		/// <summary>
        /// 获得主键
        /// </summary>
        /// <returns>int</returns>
		public int GetPK()
		{
			DataSet ds = dal.ExecuteDataset(GET_PK);
			// A sequence value above int.MaxValue makes int.Parse throw OverflowException.
			return int.Parse(ds.Tables[0].Rows[0][0].ToString());
		}
		
		/// <summary>
        /// 增加
        /// </summary>
        /// <param name="_param">Review对象</param>
        /// <returns>int</returns>
        public int Add(PELVETRO.Model.Content.Review _param)
        {
            QueryParameterCollection cmdParms = new QueryParameterCollection();
			
			// RID, FID, ParentRid and the three counters go in as VarNumeric, the text columns as
			// AnsiString and the time as DateTime.
			cmdParms.Add("RID",_param.RID,DbType.VarNumeric);
			cmdParms.Add("FID",_param.FID,DbType.VarNumeric);
			cmdParms.Add("TITLE",_param.TITLE,DbType.AnsiString);
			cmdParms.Add("CommentContent",_param.CommentContent,DbType.AnsiString);
			cmdParms.Add("REVIEWER",_param.REVIEWER,DbType.AnsiString);
			cmdParms.Add("ReviewDatetime",_param.ReviewDatetime,DbType.DateTime);
			cmdParms.Add("IP",_param.IP,DbType.AnsiString);
			// ParentRid is sent as given. GetReview reads a NULL PARENT_RID back as 0, so a
			// top-level review that is read and saved again stores 0 there.
			cmdParms.Add("ParentRid",_param.ParentRid,DbType.VarNumeric);
			cmdParms.Add("SUPPORT",_param.SUPPORT,DbType.VarNumeric);
			cmdParms.Add("OPPOSED",_param.OPPOSED,DbType.VarNumeric);
			cmdParms.Add("NEUTRAL",_param.NEUTRAL,DbType.VarNumeric);
 
            // Returns the integer from dal.ExecuteNonQuery for the insert.
            return dal.ExecuteNonQuery(ADD_TCmsReview, cmdParms);
        }
		
		/// <summary>
        /// 修改
        /// </summary>
        /// <param name="_param">Review对象</param>
        /// <returns>int</returns>
        public int Update(PELVETRO.Model.Content.Review _param)
        {
            QueryParameterCollection cmdParms = new QueryParameterCollection();
			cmdParms.Add("RID",_param.RID,DbType.VarNumeric);
			cmdParms.Add("FID",_param.FID,DbType.VarNumeric);
			cmdParms.Add("TITLE",_param.TITLE,DbType.AnsiString);
			cmdParms.Add("CommentContent",_param.CommentContent,DbType.AnsiString);
			cmdParms.Add("REVIEWER",_param.REVIEWER,DbType.AnsiString);
			cmdParms.Add("ReviewDatetime",_param.ReviewDatetime,DbType.DateTime);
			cmdParms.Add("IP",_param.IP,DbType.AnsiString);
			cmdParms.Add("ParentRid",_param.ParentRid,DbType.VarNumeric);
			cmdParms.Add("SUPPORT",_param.SUPPORT,DbType.VarNumeric);
			cmdParms.Add("OPPOSED",_param.OPPOSED,DbType.VarNumeric);
			cmdParms.Add("NEUTRAL",_param.NEUTRAL,DbType.VarNumeric);
 
            // An RID with no matching row updates nothing; the integer comes from
            // dal.ExecuteNonQuery.
            return dal.ExecuteNonQuery(UPDATE_TCmsReview, cmdParms);
        }
		
		/// <summary>
        /// 删除
        /// </summary>
        /// <param name="RID">RID</param>
        /// <returns>int</returns>
        public int Delete(int RID)
        {
            QueryParameterCollection cmdParms = new QueryParameterCollection();
			// The int key is passed as DbType.Decimal, the same type GetReview uses.
			cmdParms.Add("RID",RID,DbType.Decimal);
			
            return dal.ExecuteNonQuery(DELETE_TCmsReview, cmdParms);
        }
				
		/// <summary>
        /// 查询TCmsReview集合
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet GETALLTCmsReview()
        {
           
            // Returns every row of T_CMS_REVIEW, unfiltered and unordered.
            return dal.ExecuteDataset(GET_ALL_TCmsReview);
        }
		
		/// <summary>
        /// 查询TCmsReview对象
        /// </summary>
        /// <param name="RID">RID</param>
        /// <returns>Review对象</returns>
        public PELVETRO.Model.Content.Review GetReview(decimal RID)
        {
            QueryParameterCollection cmdParms = new QueryParameterCollection();
			cmdParms.Add("RID",RID,DbType.Decimal);
			
			
            // Only the first row of the first table is mapped below.
            DataSet ds = dal.ExecuteDataset(GET_ONE_REVIEW, cmdParms);
            // An empty result gives null, so callers must test for it.
            if (ds == null || ds.Tables[0] == null || ds.Tables[0].Rows.Count == 0) return null;
            PELVETRO.Model.Content.Review _param = new  PELVETRO.Model.Content.Review();
			
					            // A NULL arrives as DBNull, whose text is empty, so the key falls
					            // back to 0. A stored 42 reads as "42" and goes through
					            // StringUtil.Convert2Decimal.
					            if (!ds.Tables[0].Rows[0]["RID"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["RID"].ToString().Equals(""))
            {
                _param.RID = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["RID"].ToString());
            }
            else
            {
                _param.RID = 0;
            }
			            if (!ds.Tables[0].Rows[0]["FID"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["FID"].ToString().Equals(""))
            {
                _param.FID = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["FID"].ToString());
            }
            else
            {
                _param.FID = 0;
            }
			            // For a NULL column the indexer returns DBNull, not null, so the check
			            // passes and the field becomes an empty string.
			            if(ds.Tables[0].Rows[0]["TITLE"] != null )
                _param.TITLE =ds.Tables[0].Rows[0]["TITLE"].ToString();
			            if(ds.Tables[0].Rows[0]["COMMENT_CONTENT"] != null )
                _param.CommentContent =ds.Tables[0].Rows[0]["COMMENT_CONTENT"].ToString();
			            if(ds.Tables[0].Rows[0]["REVIEWER"] != null )
                _param.REVIEWER =ds.Tables[0].Rows[0]["REVIEWER"].ToString();
			            // The date's text form is handed to StringUtil.Convert2DateTime, which
			            // decides what an empty string becomes.
			            if(ds.Tables[0].Rows[0]["REVIEW_DATETIME"] != null )
                _param.ReviewDatetime =StringUtil.Convert2DateTime(ds.Tables[0].Rows[0]["REVIEW_DATETIME"].ToString());
			            if(ds.Tables[0].Rows[0]["IP"] != null )
                _param.IP =ds.Tables[0].Rows[0]["IP"].ToString();
			            // A NULL PARENT_RID maps to 0, the same value an empty counter gets.
			            if (!ds.Tables[0].Rows[0]["PARENT_RID"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["PARENT_RID"].ToString().Equals(""))
            {
                _param.ParentRid = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["PARENT_RID"].ToString());
            }
            else
            {
                _param.ParentRid = 0;
            }
			            // SUPPORT, OPPOSED and NEUTRAL each become 0 when NULL, so a row with all
			            // three NULL reads as three zeros.
			            if (!ds.Tables[0].Rows[0]["SUPPORT"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["SUPPORT"].ToString().Equals(""))
            {
                _param.SUPPORT = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["SUPPORT"].ToString());
            }
            else
            {
                _param.SUPPORT = 0;
            }
			            if (!ds.Tables[0].Rows[0]["OPPOSED"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["OPPOSED"].ToString().Equals(""))
            {
                _param.OPPOSED = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["OPPOSED"].ToString());
            }
            else
            {
                _param.OPPOSED = 0;
            }
			            if (!ds.Tables[0].Rows[0]["NEUTRAL"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["NEUTRAL"].ToString().Equals(""))
            {
                _param.NEUTRAL = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["NEUTRAL"].ToString());
            }
            else
            {
                _param.NEUTRAL = 0;
            }
 
			
            // Each call returns a new object built from the current row.
            return _param;
        }
		
	}
}
