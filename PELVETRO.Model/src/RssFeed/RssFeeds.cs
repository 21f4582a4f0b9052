/*
 * Holds the channel-level fields of an RSS feed plus extra data: a decimal FEEDID, a DateTime
 * GATDATE, two decimal counts and a user name. Every property stores its value unchanged with no
 * validation.
 */
using System;

namespace PELVETRO.Model.RssFeed
{
    public  class RssFeeds
    {		
        decimal feedId;
		public decimal FEEDID
		{
			set{ feedId = value;}
			get{return feedId;}
		}
		string title;
		public string TITLE
		{
			set{ title = value;}
			get{return title;}
		}
		string link;
		public string LINK
		{
			set{ link = value;}
			get{return link;}
		}
		/// <summary>
		/// DESCRIPTION is object rather than string, so it can carry non-text content. Callers must
		/// cast it before use.
		/// </summary>
		object description;
		public object DESCRIPTION
		{
			set{ description = value;}
			get{return description;}
		}
		string language;
		public string LANGUAGE
		{
			set{ language = value;}
			get{return language;}
		}
		string copyright;
		public string COPYRIGHT
		{
			set{ copyright = value;}
			get{return copyright;}
		}
		string managingEditor;
		public string MANAGINGEDITOR
		{
			set{ managingEditor = value;}
			get{return managingEditor;}
		}
		string webMaster;
		public string WEBMASTER
		{
			set{ webMaster = value;}
			get{return webMaster;}
		}
		/// <summary>
		/// PUBDATE and LASTBUILDDATE are strings, so the feed's date text is kept as given and
		/// never parsed here. GATDATE is a real DateTime, which reads DateTime.MinValue until set.
		/// </summary>
		string pubDate;
		public string PUBDATE
		{
			set{ pubDate = value;}
			get{return pubDate;}
		}
		string lastBuildDate;
		public string LASTBUILDDATE
		{
			set{ lastBuildDate = value;}
			get{return lastBuildDate;}
		}
		string category;
		public string CATEGORY
		{
			set{ category = value;}
			get{return category;}
		}
		string docs;
		public string DOCS
		{
			set{ docs = value;}
			get{return docs;}
		}
		string generate;
		public string GENERATE
		{
			set{ generate = value;}
			get{return generate;}
		}
		DateTime gatDate;
		public DateTime GATDATE
		{
			set{ gatDate = value;}
			get{return gatDate;}
		}
		/// <summary>
		/// TOTALNUM and GATNUM are independent decimals, and nothing here keeps GATNUM within
		/// TOTALNUM or updates either one.
		/// </summary>
		decimal totalNum;
		public decimal TOTALNUM
		{
			set{ totalNum = value;}
			get{return totalNum;}
		}
		decimal gatNum;
		public decimal GATNUM
		{
			set{ gatNum = value;}
			get{return gatNum;}
		}
		string userName;
		public string USERNAME
		{
			set{ userName = value;}
			get{return userName;}
		}

    }
}
