/*
 * Maps T_RSS_FEED rows, keyed by FEEDID, to and from RssFeeds entities through the dal inherited
 * from DABase. SQL lives in constants with named parameters. GetPK reads the next value of an
 * Oracle sequence, Add and Update bind all seventeen columns from the entity, and Delete removes a
 * row by key. GetRssFeeds turns the first matching row back into an entity, reading null numbers
 * as 0 and null text as empty strings.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Common;
using DAL;

namespace PELVETRO.DAL.RssFeed
{
    /// <summary>
    /// TRssFeed 的摘要说明
    /// </summary>
    public class RssFeedsDA:DABase
    {
		/// <summary>
		/// 新增的SQL
		/// </summary>
		private const string ADD_TRssFeed ="insert into T_RSS_FEED  (FEEDID,TITLE,LINK,DESCRIPTION,LANGUAGE,COPYRIGHT,MANAGINGEDITOR,WEBMASTER,PUBDATE,LASTBUILDDATE,CATEGORY,DOCS,GENERATE,GATDATE,TOTALNUM,GATNUM,USERNAME) values (@FEEDID,@TITLE,@LINK,@DESCRIPTION,@LANGUAGE,@COPYRIGHT,@MANAGINGEDITOR,@WEBMASTER,@PUBDATE,@LASTBUILDDATE,@CATEGORY,@DOCS,@GENERATE,@GATDATE,@TOTALNUM,@GATNUM,@USERNAME)";

		/// <summary>
		/// 修改的SQL
		/// </summary>
		private const string UPDATE_TRssFeed ="update T_RSS_FEED  set  FEEDID=@FEEDID,TITLE=@TITLE,LINK=@LINK,DESCRIPTION=@DESCRIPTION,LANGUAGE=@LANGUAGE,COPYRIGHT=@COPYRIGHT,MANAGINGEDITOR=@MANAGINGEDITOR,WEBMASTER=@WEBMASTER,PUBDATE=@PUBDATE,LASTBUILDDATE=@LASTBUILDDATE,CATEGORY=@CATEGORY,DOCS=@DOCS,GENERATE=@GENERATE,GATDATE=@GATDATE,TOTALNUM=@TOTALNUM,GATNUM=@GATNUM,USERNAME=@USERNAME  WHERE FEEDID=@FEEDID";


		/// <summary>
		/// 删除一个对象
		/// </summary>
		private const string DELETE_TRssFeed = "delete from  T_RSS_FEED  where FEEDID=@FEEDID";

		/// <summary>
		/// 返回所有的数据集合的SQL
		/// </summary>
		private const string GET_ALL_TRssFeed = "select * from  T_RSS_FEED";

		/// <summary>
		/// 获取主键
		/// </summary>
		private const string GET_PK = "select SEQ_T_RSS_FEED.nextval from dual";

		/// <summary>
		/// Selects the rows for one FEEDID; GetRssFeeds reads only the first of them.
		/// </summary>
		private const string GET_ONE_RSSFEEDS="select * from  T_RSS_FEED  where FEEDID=@FEEDID";

		/// <summary>
		/// 创建新的实例
		/// </summary>
		public RssFeedsDA()
		{
		}

		#region Method
		/// <summary>
		/// 获取主键
		/// </summary>
		/// <returns></returns>
		public int GetPK()
		{
			// Each call consumes one value of SEQ_T_RSS_FEED through Oracle's dual table, and a
			// drawn value is never reused even if no insert follows; int.Parse throws once the
			// sequence exceeds int's range.
			DataSet ds = dal.ExecuteDataset(RssFeedsDA.GET_PK);
			return int.Parse(ds.Tables[0].Rows[0][0].ToString());
		}
		#endregion

		#region "DataBase Access Communication Private Method"
		
		/// <summary>
		/// 在数据尾部添加数据操作。
		/// </summary>
		/// <param name="_param">entity object</param>
		/// <returns>Entity class.</returns>
		public int Add(PELVETRO.Model.RssFeed.RssFeeds _param)
		{
			QueryParameterCollection param = new QueryParameterCollection();
			// Add writes whatever FEEDID the entity holds and generates none; GetPK is the
			// sequence-backed key source in this class.
			param.Add("FEEDID",_param.FEEDID, DbType.VarNumeric);
			param.Add("TITLE",_param.TITLE, DbType.String);
			param.Add("LINK",_param.LINK, DbType.String);
			// DESCRIPTION is bound as ANSI text, while the other text columns are bound as Unicode
			// strings.
			param.Add("DESCRIPTION",_param.DESCRIPTION, DbType.AnsiString);
			param.Add("LANGUAGE",_param.LANGUAGE, DbType.String);
			param.Add("COPYRIGHT",_param.COPYRIGHT, DbType.String);
			param.Add("MANAGINGEDITOR",_param.MANAGINGEDITOR, DbType.String);
			param.Add("WEBMASTER",_param.WEBMASTER, DbType.String);
			// PUBDATE and LASTBUILDDATE are stored as the text received; only GATDATE is bound as
			// a date.
			param.Add("PUBDATE",_param.PUBDATE, DbType.String);
			param.Add("LASTBUILDDATE",_param.LASTBUILDDATE, DbType.String);
			param.Add("CATEGORY",_param.CATEGORY, DbType.String);
			param.Add("DOCS",_param.DOCS, DbType.String);
			param.Add("GENERATE",_param.GENERATE, DbType.String);
			param.Add("GATDATE",_param.GATDATE, DbType.DateTime);
			// TOTALNUM and GATNUM are the counters that RssFeedsExtDA later adjusts in SQL through
			// AddRssFeedTotalnum and DeleteRssFeedTotalnum.
			param.Add("TOTALNUM",_param.TOTALNUM, DbType.VarNumeric);
			param.Add("GATNUM",_param.GATNUM, DbType.VarNumeric);
			param.Add("USERNAME",_param.USERNAME, DbType.String);
			 return dal.ExecuteNonQuery(RssFeedsDA.ADD_TRssFeed, param);
		}
		

		/// <summary>
		/// create by the codeSmith
		/// </summary>
		/// <param name="_param"></param>
		/// <returns></returns>
		public int Update(PELVETRO.Model.RssFeed.RssFeeds _param)
		{
			QueryParameterCollection param = new QueryParameterCollection();
			// All seventeen columns are rewritten from the entity, so properties left unset
			// overwrite the stored row. A TOTALNUM read earlier also replaces any count added
			// since then, so loading the row with GetRssFeeds just before updating keeps the other
			// fields current.
			param.Add("FEEDID",_param.FEEDID, DbType.VarNumeric);
			param.Add("TITLE",_param.TITLE, DbType.String);
			param.Add("LINK",_param.LINK, DbType.String);
			param.Add("DESCRIPTION",_param.DESCRIPTION, DbType.AnsiString);
			param.Add("LANGUAGE",_param.LANGUAGE, DbType.String);
			param.Add("COPYRIGHT",_param.COPYRIGHT, DbType.String);
			param.Add("MANAGINGEDITOR",_param.MANAGINGEDITOR, DbType.String);
			param.Add("WEBMASTER",_param.WEBMASTER, DbType.String);
			param.Add("PUBDATE",_param.PUBDATE, DbType.String);
			param.Add("LASTBUILDDATE",_param.LASTBUILDDATE, DbType.String);
			param.Add("CATEGORY",_param.CATEGORY, DbType.String);
			param.Add("DOCS",_param.DOCS, DbType.String);
			param.Add("GENERATE",_param.GENERATE, DbType.String);
			param.Add("GATDATE",_param.GATDATE, DbType.DateTime);
			param.Add("TOTALNUM",_param.TOTALNUM, DbType.VarNumeric);
			param.Add("GATNUM",_param.GATNUM, DbType.VarNumeric);
			param.Add("USERNAME",_param.USERNAME, DbType.String);
			 return dal.ExecuteNonQuery(RssFeedsDA.UPDATE_TRssFeed, param );
		}

		/// <summary>
		/// create by the codeSmith
		/// </summary>
		/// <param name="FEEDID"></param>
		/// <returns></returns>
		public int Delete(int FEEDID)
		{
			QueryParameterCollection param = new QueryParameterCollection();
			// Returns the number of rows deleted, 0 for an unknown FEEDID.
			param.Add("FEEDID", FEEDID, DbType.Decimal);			
            return dal.ExecuteNonQuery(RssFeedsDA.DELETE_TRssFeed, param);
		}
		#endregion

		#region "DataBase Access Communication Public Method"


		/// <summary>
		/// 重载，返回数据集相应的实体类
		/// </summary>
		/// <returns></returns>
		public DataSet GETALLTRssFeed()
		{
			// Returns every subscription of every user, with no filter or ordering.
			return dal.ExecuteDataset(RssFeedsDA.GET_ALL_TRssFeed);
		}

        /// <summary>
        /// 根据FEEDID返回一个订阅信息
        /// </summary>
        /// <param name="FEEDID"></param>
        /// <returns>Entity class.</returns>
        public PELVETRO.Model.RssFeed.RssFeeds GetRssFeeds(decimal FEEDID)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("FEEDID", FEEDID, DbType.Decimal);
            DataSet ds = dal.ExecuteDataset(RssFeedsDA.GET_ONE_RSSFEEDS, param);
            // Returns null when no row matches; if several rows match, only the first is read.
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count != 0)
            {
                PELVETRO.Model.RssFeed.RssFeeds _param = new PELVETRO.Model.RssFeed.RssFeeds();

                // A null FEEDID reaches this test as "" through DBNull's ToString and becomes 0;
                // the literal text "null" is treated the same way.
                if (ds.Tables[0].Rows[0]["FEEDID"].ToString().Equals("null") ||
                    ds.Tables[0].Rows[0]["FEEDID"].ToString().Equals(""))
                {
                    _param.FEEDID = (decimal)0;
                }
                else
                {
                    _param.FEEDID = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["FEEDID"].ToString());
                }
                // The text columns are copied with ToString, so a database null becomes an empty
                // string rather than null.
                if (ds.Tables[0].Rows[0]["TITLE"] != null)
                    _param.TITLE = ds.Tables[0].Rows[0]["TITLE"].ToString();
                if (ds.Tables[0].Rows[0]["LINK"] != null)
                    _param.LINK = ds.Tables[0].Rows[0]["LINK"].ToString();
                if (ds.Tables[0].Rows[0]["DESCRIPTION"] != null)
                    _param.DESCRIPTION = (System.String)ds.Tables[0].Rows[0]["DESCRIPTION"].ToString();
                if (ds.Tables[0].Rows[0]["LANGUAGE"] != null)
                    _param.LANGUAGE = ds.Tables[0].Rows[0]["LANGUAGE"].ToString();
                if (ds.Tables[0].Rows[0]["COPYRIGHT"] != null)
                    _param.COPYRIGHT = ds.Tables[0].Rows[0]["COPYRIGHT"].ToString();
                if (ds.Tables[0].Rows[0]["MANAGINGEDITOR"] != null)
                    _param.MANAGINGEDITOR = ds.Tables[0].Rows[0]["MANAGINGEDITOR"].ToString();
                if (ds.Tables[0].Rows[0]["WEBMASTER"] != null)
                    _param.WEBMASTER = ds.Tables[0].Rows[0]["WEBMASTER"].ToString();
                if (ds.Tables[0].Rows[0]["PUBDATE"] != null)
                    _param.PUBDATE = ds.Tables[0].Rows[0]["PUBDATE"].ToString();
                if (ds.Tables[0].Rows[0]["LASTBUILDDATE"] != null)
                    _param.LASTBUILDDATE = ds.Tables[0].Rows[0]["LASTBUILDDATE"].ToString();
                if (ds.Tables[0].Rows[0]["CATEGORY"] != null)
                    _param.CATEGORY = ds.Tables[0].Rows[0]["CATEGORY"].ToString();
                if (ds.Tables[0].Rows[0]["DOCS"] != null)
                    _param.DOCS = ds.Tables[0].Rows[0]["DOCS"].ToString();
                if (ds.Tables[0].Rows[0]["GENERATE"] != null)
                    _param.GENERATE = ds.Tables[0].Rows[0]["GENERATE"].ToString();
                // GATDATE is passed to Convert2DateTime as text, which is an empty string when the
                // column is null.
                if (ds.Tables[0].Rows[0]["GATDATE"] != null)
                    _param.GATDATE = StringUtil.Convert2DateTime(ds.Tables[0].Rows[0]["GATDATE"].ToString());
                // TOTALNUM and GATNUM follow the same null-or-empty-to-0 rule as the key.
                if (ds.Tables[0].Rows[0]["TOTALNUM"].ToString().Equals("null") ||
                    ds.Tables[0].Rows[0]["TOTALNUM"].ToString().Equals(""))
                {
                    _param.TOTALNUM = (decimal)0;
                }
                else
                {
                    _param.TOTALNUM = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["TOTALNUM"].ToString());
                }
                if (ds.Tables[0].Rows[0]["GATNUM"].ToString().Equals("null") ||
                    ds.Tables[0].Rows[0]["GATNUM"].ToString().Equals(""))
                {
                    _param.GATNUM = (decimal)0;
                }
                else
                {
                    _param.GATNUM = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["GATNUM"].ToString());
                }
                // USERNAME is the owner that GetRssFeedsByUserName and
                // IsExitRssFeedsByLinkAndUserName filter on.
                if (ds.Tables[0].Rows[0]["USERNAME"] != null)
                    _param.USERNAME = ds.Tables[0].Rows[0]["USERNAME"].ToString();

                return _param;
            }
            else
                return null;
        }


		#endregion
    }
}
