using System;

namespace PELVETRO.Model.RssFeed
{
    /// <summary>
    /// RSS条目实体
    /// </summary>
    public class RssItem
    {
        /// <summary>
        /// 条目标识
        /// </summary>
        private decimal itemid;
        /// <summary>
        /// 条目标识
        /// </summary>
        public decimal ITEMID
        {
            get { return itemid; }
            set { itemid = value; }
        }
        /// <summary>
        /// Rss标识
        /// </summary>
        private decimal feedid;
        /// <summary>
        /// Rss标识
        /// </summary>
        public decimal FEEDID
        {
            // FEEDID ties this item to its source feed and defaults to 0.
            get { return feedid; }
            set { feedid = value; }
        }
        /// <summary>
        /// 标题
        /// </summary>
        private string title;
        /// <summary>
        /// 标题
        /// </summary>
        public string TITLE
        {
            get { return title; }
            set { title = value; }
        }
        /// <summary>
        /// 链接
        /// </summary>
        private string link;
        /// <summary>
        /// 链接
        /// </summary>
        public string LINK
        {
            // The link, comments and enclosure values are plain strings, not validated URLs.
            get { return link; }
            set { link = value; }
        }
        /// <summary>
        /// 描述
        /// </summary>
        private object description;
        /// <summary>
        /// 描述
        /// </summary>
        public object DESCRIPTION
        {
            // The description is object-typed and needs a cast to text.
            get { return description; }
            set { description = value; }
        }
        /// <summary>
        /// 作者
        /// </summary>
        private string author;
        /// <summary>
        /// 作者
        /// </summary>
        public string AUTHOR
        {
            get { return author; }
            set { author = value; }
        }
        /// <summary>
        /// 分类
        /// </summary>
        private string category;
        /// <summary>
        /// 分类
        /// </summary>
        public string CATEGORY
        {
            get { return category; }
            set { category = value; }
        }
        /// <summary>
        /// 评论
        /// </summary>
        private string comments;
        /// <summary>
        /// 评论
        /// </summary>
        public string COMMENTS
        {
            get { return comments; }
            set { comments = value; }
        }
        /// <summary>
        /// 附件
        /// </summary>
        private string enclosure;
        /// <summary>
        /// 附件
        /// </summary>
        public string ENCLOSURE
        {
            get { return enclosure; }
            set { enclosure = value; }
        }
        /// <summary>
        /// GUID
        /// </summary>
        private string guid;
        /// <summary>
        /// GUID
        /// </summary>
        public string GUID
        {
            // The GUID is kept as a string, so it is not checked as a real GUID format.
            get { return guid; }
            set { guid = value; }
        }
        /// <summary>
        /// 发布日期
        /// </summary>
        private string pubdate;
        /// <summary>
        ///发布日期
        /// </summary>
        public string PUBDATE
        {
            // The publish date stays as a raw string from the feed and is not parsed. GATDATE is a
            // real DateTime holding when the item was collected.
            get { return pubdate; }
            set { pubdate = value; }
        }
        /// <summary>
        /// 来源
        /// </summary>
        private string source;
        /// <summary>
        /// 来源
        /// </summary>
        public string SOURCE
        {
            get { return source; }
            set { source = value; }
        }
        /// <summary>
        /// 收集日期
        /// </summary>
        private DateTime gatdate;
        /// <summary>
        /// 收集日期
        /// </summary>
        public DateTime GATDATE
        {
            get { return gatdate; }
            set { gatdate = value; }
        }
    }
}
