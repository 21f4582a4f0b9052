/*
 * Fills a text template with the escaped fields of an RssFeed and builds the items section from
 * per-item prefix and suffix text. Along the way it saves the feed and each rendered item to the
 * database through Rss2DB. The feed is saved first so that its returned key can tag every item
 * saved after it. MaxItems limits how many items are rendered and saved, and zero means no limit.
 */
using System;
using System.Data.SqlClient;
using System.Security;
namespace PELVETRO.BLL.RssFeed.Common
{
	/// <summary>
	/// Builds HTML from an RssFeed by filling the placeholders of a template
	/// and saves the feed and its items to the database.
	/// </summary>
	public class RssHtmlMaker
	{
        private int maxItems = 0;

		#region Constructor
		public RssHtmlMaker()
        {
        }
		
		#endregion
		
		#region Getters/Setters
        public int MaxItems
        {
            get{return maxItems;}
            set{maxItems = value;}
        }
        #endregion

		#region Public methods
		public string GetHtmlContents(RssFeed Feed,string Template,string ItemPrefix, string ItemSuffix)
		{
			string HtmlText = Template;
			
			// Each value goes through SecurityElement.Escape, which turns <, >, &, quote and
			// apostrophe into entities, so those characters show up as text in the HTML.
			HtmlText = HtmlText.Replace("%Title%",SecurityElement.Escape(Feed.Title));
			HtmlText = HtmlText.Replace("%Description%",SecurityElement.Escape(Feed.Description));
			HtmlText = HtmlText.Replace("%Link%",SecurityElement.Escape(Feed.Link));
			HtmlText = HtmlText.Replace("%Language%",SecurityElement.Escape(Feed.Language));
			HtmlText = HtmlText.Replace("%Copyright%",SecurityElement.Escape(Feed.Copyright));
			HtmlText = HtmlText.Replace("%Webmaster%",SecurityElement.Escape(Feed.Webmaster));
			HtmlText = HtmlText.Replace("%PubDate%",SecurityElement.Escape(Feed.PubDate));
			HtmlText = HtmlText.Replace("%LastBuildDate%",SecurityElement.Escape(Feed.LastBuildDate));
			HtmlText = HtmlText.Replace("%Category%",SecurityElement.Escape(Feed.Category));
			HtmlText = HtmlText.Replace("%Generator%",SecurityElement.Escape(Feed.Generator));
			HtmlText = HtmlText.Replace("%Ttl%",SecurityElement.Escape(Feed.Ttl));
			HtmlText = HtmlText.Replace("%Rating%",SecurityElement.Escape(Feed.Rating));
			HtmlText = HtmlText.Replace("%Skiphours%",SecurityElement.Escape(Feed.Skiphours));
			HtmlText = HtmlText.Replace("%Skipdays%",SecurityElement.Escape(Feed.Skipdays));
			HtmlText = HtmlText.Replace("%ManagingEditor%",SecurityElement.Escape(Feed.ManagingEditor));

			Rss2DB a = new Rss2DB();
			decimal rssSid=a.RssFeedSave(Feed);

			string ItemsText = "";
			string ItemText="";

			int itemCount = maxItems;
			// With 12 items: MaxItems 0 gives 12, MaxItems 5 gives 5, and MaxItems 20 gives 12. A
			// negative MaxItems skips the loop, so no items are rendered or saved.
			if (itemCount == 0 || itemCount > Feed.Items.Count)
				itemCount=Feed.Items.Count;
			
			for (int i =0;i<itemCount;i++)
			{
				// ItemPrefix is the item template. Each item's placeholders are filled in a fresh
				// copy of it, and ItemSuffix is appended as is, without escaping.
				ItemText=ItemPrefix;
				ItemText = ItemText.Replace("%Title%",SecurityElement.Escape(Feed.Items[i].Title));
				ItemText = ItemText.Replace("%Description%",SecurityElement.Escape(Feed.Items[i].Description));
				ItemText = ItemText.Replace("%Link%",SecurityElement.Escape(Feed.Items[i].Link));
				ItemText = ItemText.Replace("%Author%",SecurityElement.Escape(Feed.Items[i].Author));
				ItemText = ItemText.Replace("%Comments%",SecurityElement.Escape(Feed.Items[i].Comments));
				ItemText = ItemText.Replace("%Pubdate%",SecurityElement.Escape(Feed.Items[i].Pubdate));
				ItemText = ItemText.Replace("%Guid%",SecurityElement.Escape(Feed.Items[i].Guid));
				ItemsText += ItemText + ItemSuffix;
				//将Item入库
				a.RssItemSave(Feed.Items[i],rssSid);
			}
			// The items block is inserted whole and unescaped, because its parts were already
			// escaped above. A template without %Items% leaves the items out.
			HtmlText = HtmlText.Replace("%Items%",ItemsText);
			return HtmlText;
		}
		#endregion
		
    }
}
