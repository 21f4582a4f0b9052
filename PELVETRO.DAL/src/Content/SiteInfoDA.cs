/*
 * Reads and writes T_CMS_SITE_INFO rows through the inherited dal helper, with each statement held
 * as a constant and every value bound as a named parameter. Add inserts whatever SID the entity
 * already carries, so a caller needing a fresh key draws one with GetPK and sets SID before
 * calling Add. Update and Delete find the row by SID, GETALLTCmsSiteInfo returns the whole table,
 * and GetSiteInfo maps one row back into a SiteInfo entity. When mapping, numeric columns that
 * read as empty text become 0.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Model.Content;
using DAL;
using PELVETRO.Common;
namespace PELVETRO.DAL.Content
{
	/// <summary>
	///T_CMS_SITE_INFO站点信息-数据访问类
	/// </summary>
	public class SiteInfoDA:DABase
	{
		#region Sql
		/// <summary>
		/// Columns and the values list must stay in the same order, and each @ name must match a
		/// name passed to parameters.Add in Add.
		/// </summary>
		const string ADD_TCmsSiteInfo = "insert into T_CMS_SITE_INFO  (SID,PARENT_SID,SITE_NAME,SITE_CATEGORY,SITE_DOMAIN,SITE_ATTA_CATEGORY,SITE_STATE,SITE_TOTAL_HITS,SITE_TODAY_HITS,SITE_YESTERDAY_HITS,SITE_HITS_DATE) values (@SID,@ParentSid,@SiteName,@SiteCategory,@SiteDomain,@SiteAttaCategory,@SiteState,@SiteTotalHits,@SiteTodayHits,@SiteYesterdayHits,@SiteHitsDate)";
		/// <summary>
		/// SID is both set to its own value and used as the WHERE key, so an update never moves a
		/// row to another key, and a SID with no row affects 0 rows.
		/// </summary>
		const string UPDATE_TCmsSiteInfo = "update T_CMS_SITE_INFO  set  SID=@SID,PARENT_SID=@ParentSid,SITE_NAME=@SiteName,SITE_CATEGORY=@SiteCategory,SITE_DOMAIN=@SiteDomain,SITE_ATTA_CATEGORY=@SiteAttaCategory,SITE_STATE=@SiteState,SITE_TOTAL_HITS=@SiteTotalHits,SITE_TODAY_HITS=@SiteTodayHits,SITE_YESTERDAY_HITS=@SiteYesterdayHits,SITE_HITS_DATE=@SiteHitsDate  WHERE SID=@SID";
		const string DELETE_TCmsSiteInfo = "delete from  T_CMS_SITE_INFO  where SID=@SID";
		const string GET_ALL_TCmsSiteInfo = "select * from  T_CMS_SITE_INFO";
		/// <summary>
		/// Each call advances the sequence, so a value drawn but never inserted is simply skipped.
		/// </summary>
		const string GET_PK="select SEQ_T_CMS_SITE_INFO.nextval from dual";
		/// <summary>
		/// Keyed select used by GetSiteInfo; it returns at most the rows sharing one SID, and only
		/// the first is mapped.
		/// </summary>
		const string GET_ONE_SITEINFO = "select * from  T_CMS_SITE_INFO  where SID=@SID";
		#endregion

		#region Functions

		/// <summary>
		/// 获取SID的主键
		/// </summary>
		/// <returns>返回主键值</returns>
		public int GetPK()
		{
			System.Data.DataSet ds=dal.ExecuteDataset(GET_PK);
			// Takes the first cell of the first row as text and parses it, so an empty result
			// throws rather than giving a default, and a value above int.MaxValue makes int.Parse
			// throw OverflowException.
			return int.Parse(ds.Tables[0].Rows[0][0].ToString());
		}

		/// <summary>
		/// 添加一条站点信息
		/// </summary>
		/// <param name="_param">对象为SiteInfo的实体</param>
		/// <returns>返回表示影响行数的整数值</returns>
		public int Add(PELVETRO.Model.Content.SiteInfo _param)
		{
			QueryParameterCollection parameters = new QueryParameterCollection();
			
            // SID comes from the entity and is not generated here, so it must already hold a key,
            // for example one from GetPK.
            parameters.Add("SID",_param.SID,DbType.VarNumeric);
            parameters.Add("ParentSid",_param.ParentSid,DbType.VarNumeric);
            parameters.Add("SiteName",_param.SiteName,DbType.AnsiString);
            parameters.Add("SiteCategory",_param.SiteCategory,DbType.AnsiString);
            parameters.Add("SiteDomain",_param.SiteDomain,DbType.AnsiString);
            parameters.Add("SiteAttaCategory",_param.SiteAttaCategory,DbType.AnsiString);
            parameters.Add("SiteState",_param.SiteState,DbType.AnsiString);
            parameters.Add("SiteTotalHits",_param.SiteTotalHits,DbType.VarNumeric);
            parameters.Add("SiteTodayHits",_param.SiteTodayHits,DbType.VarNumeric);
            parameters.Add("SiteYesterdayHits",_param.SiteYesterdayHits,DbType.VarNumeric);
			parameters.Add("SiteHitsDate",_param.SiteHitsDate,DbType.DateTime);

			// Returns the affected-row count from the helper, 1 for a single inserted row.
			return dal.ExecuteNonQuery(ADD_TCmsSiteInfo,parameters);
		}

		/// <summary>
		/// 更新站点信息
		/// </summary>
		/// <param name="_param">对象为SiteInfo的实体</param>
		/// <returns>返回表示影响行数的整数值</returns>
		public int Update(PELVETRO.Model.Content.SiteInfo _param)
		{
			QueryParameterCollection parameters = new QueryParameterCollection();
			
            // All eleven columns are rewritten from the entity, so any field the caller left unset
            // overwrites the stored value.
            parameters.Add("SID",_param.SID,DbType.VarNumeric);
            parameters.Add("ParentSid",_param.ParentSid,DbType.VarNumeric);
            parameters.Add("SiteName",_param.SiteName,DbType.AnsiString);
            parameters.Add("SiteCategory",_param.SiteCategory,DbType.AnsiString);
            parameters.Add("SiteDomain",_param.SiteDomain,DbType.AnsiString);
            parameters.Add("SiteAttaCategory",_param.SiteAttaCategory,DbType.AnsiString);
            parameters.Add("SiteState",_param.SiteState,DbType.AnsiString);
            parameters.Add("SiteTotalHits",_param.SiteTotalHits,DbType.VarNumeric);
            parameters.Add("SiteTodayHits",_param.SiteTodayHits,DbType.VarNumeric);
            parameters.Add("SiteYesterdayHits",_param.SiteYesterdayHits,DbType.VarNumeric);
			parameters.Add("SiteHitsDate",_param.SiteHitsDate,DbType.DateTime);

			return dal.ExecuteNonQuery(UPDATE_TCmsSiteInfo,parameters);
		}

		/// <summary>
		/// 按照站点SID删除一条站点信息
		/// </summary>
		/// <param name="SID">站点ID</param>
		/// <returns>返回删除的记录数</returns>
		public int Delete(int SID)
		{
			QueryParameterCollection parameters = new QueryParameterCollection();
			
			// The int key is bound as Decimal for the numeric column; the result is the
			// deleted-row count, 0 when no row has that SID.
			parameters.Add("SID",SID,DbType.Decimal);

			return dal.ExecuteNonQuery(DELETE_TCmsSiteInfo,parameters);
		}

		
		/// <summary>
		/// 获得所有的站点信息
		/// </summary>
		/// <returns>返回DataSet值</returns>
		public DataSet GETALLTCmsSiteInfo()
		{
			// No filter or ORDER BY, so row order is whatever the database returns.
			return dal.ExecuteDataset(GET_ALL_TCmsSiteInfo);
		}
		/// <summary>
		/// 按照某个站点ID查询站点信息
		/// </summary>
		/// <param name="SID">站点ID</param>
		/// <returns>站点Model</returns>
        public SiteInfo GetSiteInfo(decimal SID)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("SID", SID, DbType.Decimal);

            DataSet resultDataSet = dal.ExecuteDataset(GET_ONE_SITEINFO, parameters);

            // No DataSet, no table or no row all give null, so callers must check before using the
            // result.
            if ((resultDataSet == null) || (resultDataSet.Tables[0] == null) || (resultDataSet.Tables[0].Rows.Count == 0))
            {
                return null;
            }

            SiteInfo info = new SiteInfo();
            // A database null reads as empty text through ToString, and the literal text null is
            // also caught; both set 0. Other text goes through StringUtil.Convert2Decimal, so "12"
            // gives 12.
            if ((resultDataSet.Tables[0].Rows[0]["SID"].ToString().Equals("null")) || (resultDataSet.Tables[0].Rows[0]["SID"].ToString().Equals("")))
            {
                info.SID = 0;
            }
            else
            {
                info.SID = StringUtil.Convert2Decimal(resultDataSet.Tables[0].Rows[0]["SID"].ToString());
            }
            if ((resultDataSet.Tables[0].Rows[0]["PARENT_SID"].ToString().Equals("null")) || (resultDataSet.Tables[0].Rows[0]["PARENT_SID"].ToString().Equals("")))
            {
                info.ParentSid = 0;
            }
            else
            {
                info.ParentSid = StringUtil.Convert2Decimal(resultDataSet.Tables[0].Rows[0]["PARENT_SID"].ToString());
            }

            // DataRow gives DBNull, not null, for an empty column, so this test passes and the
            // field receives empty text.
            if (resultDataSet.Tables[0].Rows[0]["SITE_NAME"] != null)
                info.SiteName = resultDataSet.Tables[0].Rows[0]["SITE_NAME"].ToString();
            if (resultDataSet.Tables[0].Rows[0]["SITE_CATEGORY"] != null)
                info.SiteCategory = resultDataSet.Tables[0].Rows[0]["SITE_CATEGORY"].ToString();
            if (resultDataSet.Tables[0].Rows[0]["SITE_DOMAIN"] != null)
                info.SiteDomain = resultDataSet.Tables[0].Rows[0]["SITE_DOMAIN"].ToString();
            if (resultDataSet.Tables[0].Rows[0]["SITE_ATTA_CATEGORY"] != null)
                info.SiteAttaCategory = resultDataSet.Tables[0].Rows[0]["SITE_ATTA_CATEGORY"].ToString();
            if (resultDataSet.Tables[0].Rows[0]["SITE_STATE"] != null)
                info.SiteState = resultDataSet.Tables[0].Rows[0]["SITE_STATE"].ToString();
            // Hit counters follow the same rule as SID: empty or "null" text becomes 0, anything
            // else is converted.
            if ((resultDataSet.Tables[0].Rows[0]["SITE_TOTAL_HITS"].ToString().Equals("null")) || (resultDataSet.Tables[0].Rows[0]["SITE_TOTAL_HITS"].ToString().Equals("")))
            {
                info.SiteTotalHits = 0;
            }
            else
            {
                info.SiteTotalHits = StringUtil.Convert2Decimal(resultDataSet.Tables[0].Rows[0]["SITE_TOTAL_HITS"].ToString());
            }
            if ((resultDataSet.Tables[0].Rows[0]["SITE_TODAY_HITS"].ToString().Equals("null")) || (resultDataSet.Tables[0].Rows[0]["SITE_TODAY_HITS"].ToString().Equals("")))
            {
                info.SiteTodayHits = 0;
            }
            else
            {
                info.SiteTodayHits = StringUtil.Convert2Decimal(resultDataSet.Tables[0].Rows[0]["SITE_TODAY_HITS"].ToString());
            }
            if ((resultDataSet.Tables[0].Rows[0]["SITE_YESTERDAY_HITS"].ToString().Equals("null")) || (resultDataSet.Tables[0].Rows[0]["SITE_YESTERDAY_HITS"].ToString().Equals("")))
            {
                info.SiteYesterdayHits = 0;
            }
            else
            {
                info.SiteYesterdayHits = StringUtil.Convert2Decimal(resultDataSet.Tables[0].Rows[0]["SITE_YESTERDAY_HITS"].ToString());
            }
            // The date travels through its text form and is parsed by StringUtil.Convert2DateTime;
            // a database null reaches it as empty text.
            if (resultDataSet.Tables[0].Rows[0]["SITE_HITS_DATE"] != null)
                info.SiteHitsDate = StringUtil.Convert2DateTime(resultDataSet.Tables[0].Rows[0]["SITE_HITS_DATE"].ToString());

            return info;
        }
		#endregion

	}
}
