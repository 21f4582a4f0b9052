/*
 * Maps T_RSS_ITEM rows to and from RssItem objects through the inherited dal. New keys come from
 * an Oracle sequence via GetPK. Add and Update bind all thirteen columns by name, and Update and
 * Delete find the row through a separate @SID parameter. GetRssItem converts the first row found
 * for an item id into an entity.
 */
using System;
using System.Data;
using System.Data.Common;
using HFFramework.Data;
using PELVETRO.Common;
using PELVETRO.Model.RssFeed;
namespace PELVETRO.DAL.RssFeed
{
	/// <summary>
	/// 数据访问类:RssItemDA
	/// </summary>
	public class RssItemDA:global::DAL.DABase
    {
		#region SQL
		/// <summary>
		/// The columns and @ placeholders must stay in matching order, and each placeholder is
		/// bound by name in Add.
		/// </summary>
		private const string ADD_TRssItem = "insert into T_RSS_ITEM " +
				" (ITEMID,FEEDID,TITLE,LINK,DESCRIPTION,AUTHOR,CATEGORY,COMMENTS,ENCLOSURE,GUID,PUBDATE,SOURCE,GATDATE) "+
		        " values (@ITEMID,@FEEDID,@TITLE,@LINK,@DESCRIPTION,@AUTHOR,@CATEGORY,@COMMENTS,@ENCLOSURE,@GUID,@PUBDATE,@SOURCE,@GATDATE)";

        private const string UPDATE_TRssItem = "update T_RSS_ITEM " +
                " set  ITEMID=@ITEMID,FEEDID=@FEEDID,TITLE=@TITLE,LINK=@LINK,DESCRIPTION=@DESCRIPTION,AUTHOR=@AUTHOR,CATEGORY=@CATEGORY,COMMENTS=@COMMENTS,ENCLOSURE=@ENCLOSURE,GUID=@GUID,PUBDATE=@PUBDATE,SOURCE=@SOURCE,GATDATE=@GATDATE "+
		        " WHERE ITEMID=@SID";

        private const string DELETE_TRssItem = "delete from  T_RSS_ITEM  where ITEMID=@SID";

        private const string GET_ALL_TRssItem = "select * from  T_RSS_ITEM";

		/// <summary>
		/// Each call advances the sequence, so a fetched key is used up even if no insert follows.
		/// </summary>
		private const string GET_PK = "select SEQ_T_RSS_ITEM.nextval from dual";

        private const string GET_ONE_RSSITEM = "select * from  T_RSS_ITEM  where itemid=@SID";
		#endregion

		#region 获取新主键
		
		/// <summary>
		/// 从序列中获取新ID
		/// </summary>
		/// <returns></returns>
		public int GetPK()
		{
			DataSet ds= dal.ExecuteDataset(GET_PK);           
			// Takes the first cell of the single result row; int.Parse throws if the value exceeds
			// the int range.
			return int.Parse(ds.Tables[0].Rows[0][0].ToString());
		}
		
		#endregion

		#region 插入
		/// <summary>
		/// 插入一个实体类
		/// </summary>
		/// <param name="_param">RssItem实体类</param>
		/// <returns></returns>
		public  int  Add(RssItem _param)
		{
			QueryParameterCollection  parms=new QueryParameterCollection ();
			// ITEMID is inserted as given, so the caller supplies the key before Add.
			parms.Add("ITEMID", _param.ITEMID, DbType.VarNumeric); 
			parms.Add("FEEDID", _param.FEEDID, DbType.VarNumeric); 
			parms.Add("TITLE", _param.TITLE, DbType.String); 
			parms.Add("LINK", _param.LINK, DbType.String); 
			parms.Add("DESCRIPTION", _param.DESCRIPTION, DbType.AnsiString); 
			parms.Add("AUTHOR", _param.AUTHOR, DbType.String); 
			parms.Add("CATEGORY", _param.CATEGORY, DbType.String); 
			parms.Add("COMMENTS", _param.COMMENTS, DbType.String); 
			parms.Add("ENCLOSURE", _param.ENCLOSURE, DbType.String); 
			parms.Add("GUID", _param.GUID, DbType.String); 
			// PUBDATE is bound as a string, unlike GATDATE, so the publication date is stored in
			// whatever text form the entity holds.
			parms.Add("PUBDATE", _param.PUBDATE, DbType.String); 
			parms.Add("SOURCE", _param.SOURCE, DbType.String); 
			parms.Add("GATDATE", _param.GATDATE, DbType.DateTime); 
            return dal.ExecuteNonQuery(ADD_TRssItem,  parms);
		}
		#endregion


		#region 更新
		/// <summary>
		/// 更新一个实体类
		/// </summary>
		/// <param name="_param">RssItem实体类</param>
		/// <returns></returns>
		public  int  Update(RssItem _param)
		{
			QueryParameterCollection  parms=new QueryParameterCollection ();
			parms.Add("ITEMID", _param.ITEMID, DbType.VarNumeric); 
			parms.Add("FEEDID", _param.FEEDID, DbType.VarNumeric); 
			parms.Add("TITLE", _param.TITLE, DbType.String); 
			parms.Add("LINK", _param.LINK, DbType.String); 
			parms.Add("DESCRIPTION", _param.DESCRIPTION, DbType.AnsiString); 
			parms.Add("AUTHOR", _param.AUTHOR, DbType.String); 
			parms.Add("CATEGORY", _param.CATEGORY, DbType.String); 
			parms.Add("COMMENTS", _param.COMMENTS, DbType.String); 
			parms.Add("ENCLOSURE", _param.ENCLOSURE, DbType.String); 
			parms.Add("GUID", _param.GUID, DbType.String); 
			parms.Add("PUBDATE", _param.PUBDATE, DbType.String); 
			parms.Add("SOURCE", _param.SOURCE, DbType.String); 
			parms.Add("GATDATE", _param.GATDATE, DbType.DateTime); 
			// SID fills the WHERE clause and repeats ITEMID, so an entity whose ITEMID matches no
			// row updates nothing.
			parms.Add("SID", _param.ITEMID, DbType.Decimal); 

            return dal.ExecuteNonQuery(UPDATE_TRssItem ,parms);
		}
		
		#endregion

		#region 删除
		/// <summary>
		/// 依据RssItem实体类(键：ID)删除一条RssItem
		/// </summary>
		/// <param name="SID">RssItem实体类中的ID参数，唯一标识值</param>
		/// <returns></returns>
		public  int Delete(int SID)
		{
		    QueryParameterCollection parms=new QueryParameterCollection();
            // The int key is bound as Decimal for the ITEMID comparison.
            parms.Add("SID", SID, DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_TRssItem, parms);
		}
		#endregion


		#region 取得所有，一般用做加载时绑定数据
		
		
		/// <summary>
		/// 取得所有RssItem，返回DataSet
		/// </summary>	
		/// <returns></returns>
		public DataSet GETALLTRssItem()
		{
            return dal.ExecuteDataset(GET_ALL_TRssItem);           	
		}
						
		#endregion

        #region 根据 ItemId 返回 RssItem model
        
        /// <summary>
        /// 根据 ItemId 返回 RssItem model
        /// </summary>
        /// <param name="SID">ItemId</param>
        /// <returns></returns>
        public RssItem GetRssItem(decimal SID)
        {
            QueryParameterCollection parms = new QueryParameterCollection();
            parms.Add("SID", SID, DbType.Decimal);
            DataSet ds = dal.ExecuteDataset(GET_ONE_RSSITEM, parms);
            // Returns null when no row has this item id.
            if (ds == null || ds.Tables[0] == null || ds.Tables[0].Rows.Count == 0)
                return null;
            RssItem ret = new RssItem();

            // A NULL column reads as an empty string via DBNull.ToString, so NULL and the literal
            // text null both give 0.
            if (ds.Tables[0].Rows[0]["ITEMID"].ToString().Equals("null") || ds.Tables[0].Rows[0]["ITEMID"].ToString().Equals(""))
            {
                ret.ITEMID = new decimal(0);
            }
            else
            {
                ret.ITEMID = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["ITEMID"].ToString());
            }
            if (ds.Tables[0].Rows[0]["FEEDID"].ToString().Equals("null") || ds.Tables[0].Rows[0]["FEEDID"].ToString().Equals(""))
            {
                ret.FEEDID = new decimal(0);
            }
            else
            {
                ret.FEEDID = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["FEEDID"].ToString());
            }
            // The DataRow indexer yields DBNull.Value rather than null, so these checks always
            // pass and NULL text columns become empty strings.
            if (ds.Tables[0].Rows[0]["TITLE"] != null)
                ret.TITLE = ds.Tables[0].Rows[0]["TITLE"].ToString();
            if (ds.Tables[0].Rows[0]["LINK"] != null)
                ret.LINK = ds.Tables[0].Rows[0]["LINK"].ToString();
            if (ds.Tables[0].Rows[0]["DESCRIPTION"] != null)
                ret.DESCRIPTION = ds.Tables[0].Rows[0]["DESCRIPTION"].ToString();
            if (ds.Tables[0].Rows[0]["AUTHOR"] != null)
                ret.AUTHOR = ds.Tables[0].Rows[0]["AUTHOR"].ToString();
            if (ds.Tables[0].Rows[0]["CATEGORY"] != null)
                ret.CATEGORY = ds.Tables[0].Rows[0]["CATEGORY"].ToString();
            if (ds.Tables[0].Rows[0]["COMMENTS"] != null)
                ret.COMMENTS = ds.Tables[0].Rows[0]["COMMENTS"].ToString();
            if (ds.Tables[0].Rows[0]["ENCLOSURE"] != null)
                ret.ENCLOSURE = ds.Tables[0].Rows[0]["ENCLOSURE"].ToString();
            if (ds.Tables[0].Rows[0]["GUID"] != null)
                ret.GUID = ds.Tables[0].Rows[0]["GUID"].ToString();
            // PUBDATE is copied as text, with no date conversion.
            if (ds.Tables[0].Rows[0]["PUBDATE"] != null)
                ret.PUBDATE = ds.Tables[0].Rows[0]["PUBDATE"].ToString();
            if (ds.Tables[0].Rows[0]["SOURCE"] != null)
                ret.SOURCE = ds.Tables[0].Rows[0]["SOURCE"].ToString();
            // Only GATDATE is parsed; a NULL reaches Convert2DateTime as an empty string.
            if (ds.Tables[0].Rows[0]["GATDATE"] != null)
                ret.GATDATE = StringUtil.Convert2DateTime(ds.Tables[0].Rows[0]["GATDATE"].ToString());
            return ret;
        }
        #endregion

    }
}
