/*
 * Counts a hit on a site record in T_CMS_SITE_INFO. It increments the total and today counters,
 * rereads the row, and moves today's count into yesterday when the stored hit date is before
 * today.
 */
using System;
using HFFramework.Data;
using PELVETRO.Model.Content;
using PELVETRO.DAL.Content;

namespace PELVETRO.DAL.Content.Ext
{
	/// <summary>
	/// SiteInfoExtDA 的摘要说明。
	/// </summary>
	public class SiteInfoExtDA : SiteInfoDA
	{
		/// <summary>
		/// 根据栏目SID更新点击数
		/// </summary>
		/// <param name="SID">栏目的SID</param>
		/// <returns>总点击数</returns>
		public string HitSiteInfo(decimal SID)
		{
			if(SID>0)
			{
				HFFramework.Data.QueryParameterCollection Parameters1 = new HFFramework.Data.QueryParameterCollection();
				Parameters1.Add("SID",SID,System.Data.DbType.VarNumeric );
				string strSql1 = "update T_CMS_SITE_INFO set SITE_TOTAL_HITS=SITE_TOTAL_HITS+1,SITE_TODAY_HITS=SITE_TODAY_HITS+1 where SID=@SID";

				HFFramework.Data.DataAccess _dataAccess=dal;
				_dataAccess.ExecuteNonQuery(strSql1, Parameters1 );

				SiteInfoDA _siteInfoDA=new SiteInfoDA();
				// The row is read after the increment, so the returned total already includes this
				// hit.
				SiteInfo _siteInfo=_siteInfoDA.GetSiteInfo(SID);
				if(null!=_siteInfo)
				{
					if(_siteInfo.SiteHitsDate<DateTime.Today)
					{
						HFFramework.Data.QueryParameterCollection Parameters2 = new HFFramework.Data.QueryParameterCollection();
						Parameters2.Add("SID",SID,System.Data.DbType.VarNumeric );
						Parameters2.Add("SiteHitsDate",DateTime.Now,System.Data.DbType.DateTime);
						// Today's count was already incremented for this hit, so subtracting 1
						// leaves the previous day's hits. For example, 57 becomes yesterday 56 and
						// today restarts at 1.
						string strSql2="update T_CMS_SITE_INFO set SITE_YESTERDAY_HITS=SITE_TODAY_HITS-1,SITE_TODAY_HITS=1,SITE_HITS_DATE=@SiteHitsDate where SID=@SID";
						HFFramework.Data.DataAccess _dataAccess2=dal;
						_dataAccess2.ExecuteNonQuery(strSql2, Parameters2 );
					}
					return _siteInfo.SiteTotalHits.ToString();
				}
				else
				{
					return "0";
				}
			}
			else
			{
				// A zero or negative SID runs no SQL and reports "0".
				return "0";
			}
		}
	}
}
