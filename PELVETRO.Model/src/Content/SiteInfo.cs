/*
 * Carries one site record in eleven backing fields behind get/set properties that store and return
 * values without checks. The three hit counters and SiteHitsDate are independent: setting one
 * never changes another, so nothing here moves today's count into yesterday's or adds it to the
 * total.
 */
using System;

namespace PELVETRO.Model.Content
{
   /// <summary>
   /// SiteInfo:实体类(属性说明自动提取数据库字段的描述信息)
   /// </summary>
   public class SiteInfo
    {
       #region 字段
        private decimal _sid;
		/// <summary>
		/// ParentSid is only a decimal, not a reference to another SiteInfo; a fresh instance has
		/// both SID and ParentSid at 0, so the two compare equal until one is assigned.
		/// </summary>
		private decimal _parentsid;
		private string _sitename;
		private string _sitecategory;
		private string _sitedomain;
		private string _siteattacategory;
		private string _sitestate;
		/// <summary>
		/// The counters are decimal rather than an integer type, so they accept fractional or
		/// negative values such as -3 or 2.5 without complaint.
		/// </summary>
		private decimal _sitetotalhits;
		private decimal _sitetodayhits;
		private decimal _siteyesterdayhits;
		private DateTime _sitehitsdate;
		public decimal SID
		{
			set{ _sid=value;}
			get{return _sid;}
		}
		public decimal ParentSid
		{
			set{ _parentsid=value;}
			get{return _parentsid;}
		}
		public string SiteName
		{
			set{ _sitename=value;}
			get{return _sitename;}
		}
		public string SiteCategory
		{
			set{ _sitecategory=value;}
			get{return _sitecategory;}
		}
		public string SiteDomain
		{
			set{ _sitedomain=value;}
			get{return _sitedomain;}
		}
		public string SiteAttaCategory
		{
			set{ _siteattacategory=value;}
			get{return _siteattacategory;}
		}
		public string SiteState
		{
			set{ _sitestate=value;}
			get{return _sitestate;}
		}
		public decimal SiteTotalHits
		{
			set{ _sitetotalhits=value;}
			get{return _sitetotalhits;}
		}
		public decimal SiteTodayHits
		{
			set{ _sitetodayhits=value;}
			get{return _sitetodayhits;}
		}
		public decimal SiteYesterdayHits
		{
			set{ _siteyesterdayhits=value;}
			get{return _siteyesterdayhits;}
		}
		public DateTime SiteHitsDate
		{
			set{ _sitehitsdate=value;}
			get{return _sitehitsdate;}
		}
		#endregion
   }
}
