using System;

namespace PELVETRO.Model.Content
{
    /// <summary>
    /// 评论信息实体
    /// </summary>
    public class Review
    {
        /// <summary>
        /// 评论标识

        /// </summary>
        private decimal rid;
        /// <summary>
        /// 评论标识

        /// </summary>
        public decimal RID
        {
            // RID defaults to 0 when it is not assigned.
            get { return this.rid; }
            set { this.rid = value; }
        }
        /// <summary>
        /// 文章标识

        /// </summary>
        private decimal fid;
        /// <summary>
        /// 文章标识

        /// </summary>
        public decimal FID
        {
            // FID points to the article being commented on. TITLE copies that article's title.
            get { return this.fid; }
            set { this.fid = value; }
        }
        /// <summary>
        /// 文章标题

        /// </summary>
        private string title;
        /// <summary>
        /// 文章标题

        /// </summary>
        public string TITLE
        {
            get { return this.title; }
            set { this.title = value; }
        }
        /// <summary>
        /// 评论内容

        /// </summary>
        private string commentContent;
        /// <summary>
        /// 评论内容

        /// </summary>
        public string CommentContent
        {
            get { return this.commentContent; }
            set { this.commentContent = value; }
        }
        /// <summary>
        /// 评论人

        /// </summary>
        private string reviewer;
        /// <summary>
        /// 评论人

        /// </summary>
        public string REVIEWER
        {
            get { return this.reviewer; }
            set { this.reviewer = value; }
        }
        /// <summary>
        /// 评论时间

        /// </summary>
        private DateTime reviewDatetime;
        /// <summary>
        /// 评论时间

        /// </summary>
        public DateTime ReviewDatetime
        {
            // A comment time that is never set reads DateTime.MinValue.
            get { return this.reviewDatetime; }
            set { this.reviewDatetime = value; }
        }
        /// <summary>
        /// IP

        /// </summary>
        private string iP;
        /// <summary>
        /// IP

        /// </summary>
        public string IP
        {
            // The IP is a string, so it is not parsed or validated as an address.
            get { return this.iP; }
            set { this.iP = value; }
        }
        /// <summary>
        /// 树形结构父评论标识

        /// </summary>
        private decimal parentRid;
        /// <summary>
        /// 树形结构父评论标识

        /// </summary>
        public decimal ParentRid
        {
            // ParentRid links this comment to another comment's RID to form a thread. Because
            // decimal defaults to 0, a top-level comment and an unset value look the same.
            get { return this.parentRid; }
            set { this.parentRid = value; }
        }
        /// <summary>
        /// 赞成
        /// </summary>
        private decimal support;
        /// <summary>
        /// 赞成
        /// </summary>
        public decimal SUPPORT
        {
            // The support, oppose and neutral counts are separate decimals, each starting at 0. No
            // total is kept, so support 3 and oppose 1 give 4 votes in all.
            get { return this.support; }
            set { this.support = value; }
        }
        /// <summary>
        /// 反对
        /// </summary>
        private decimal opposed;
        /// <summary>
        /// 反对
        /// </summary>
        public decimal OPPOSED
        {
            get { return this.opposed; }
            set { this.opposed = value; }
        }
        /// <summary>
        /// 无意见
        /// </summary>
        private decimal netural;
        /// <summary>
        /// 无意见
        /// </summary>
        public decimal NEUTRAL
        {
            // The backing field's spelling differs from the property name NEUTRAL.
            get { return this.netural; }
            set { this.netural = value; }
        }
    }
}
