using System;

namespace PELVETRO.BLL.RssFeed.Common
{
    /// <summary>
    /// Structure to hold the items of a feed
    /// </summary>
    [Serializable]
    public struct RssItem
    {
        /// <summary>The title of the feed item</summary>
        public string Title;

        /// <summary>The description/contents of the feed item</summary>
        public string Description;

        /// <summary>The link to the feed item</summary>
        public string Link;

        /// <summary>The author of the feed item</summary>
        public string Author;

        /// <summary>Comments for this feed item</summary>
        public string Comments;

        /// <summary>The Pubdate of the feed item</summary>
        public string Pubdate;

        /// <summary>The guid of the rss item</summary>
        public string Guid;
    }

    /// <summary>
    /// Structure to hold the entire feed
    /// </summary>
    [Serializable]
    public struct RssFeed
    {
        /// <summary>The title of the feed</summary>
        public string Title;

        /// <summary>The description/contents of the feed</summary>
        public string Description;

        /// <summary>The link to the feed</summary>
        public string Link;

        /// <summary>The language of the feed</summary>
        public string Language;

        /// <summary>The Copyright of the feed</summary>
        public string Copyright;

        /// <summary>The Webmaster of the feed</summary>
        public string Webmaster;

        /// <summary>The PubDate of the feed</summary>
        public string PubDate;

        /// <summary>The LastBuildDate of the feed</summary>
        public string LastBuildDate;

        /// <summary>The category of the feed</summary>
        public string Category;

        /// <summary>The generator for the feed</summary>
        public string Generator;

        /// <summary>The TTL of the feed</summary>
        public string Ttl;

        /// <summary>The Rating of the feed</summary>
        public string Rating;

        /// <summary>The Skiphours of the feed</summary>
        public string Skiphours;

        /// <summary>The Skipdays of the feed</summary>
        public string Skipdays;

        /// <summary>The ManagingEditor of the feed</summary>
        public string ManagingEditor;

        /// <summary>The URL to the documentation of the feed</summary>
        public string Docs;

        /// <summary>An arraylist of RssItems</summary>
        public RssItems Items;

        /// <summary>
        /// Holds an error text for the feed rather than feed content, so a failed read can still
        /// come back as an RssFeed value.
        /// </summary>
        public string ErrorMessage;

        /// <summary>
        /// Not part of the feed data; it holds a user name alongside it.
        /// </summary>
        public string UserName;
    }
}
