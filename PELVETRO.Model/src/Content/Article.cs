using System;

namespace PELVETRO.Model.Content
{
    /// <summary>
    /// 科技助手—知识库—文章转载—数据实体
    /// </summary>
    public class Article
    {
        /// <summary>
        /// 科技频道ID
        /// </summary>
        public decimal FID { set; get; }
        /// <summary>
        /// 二级频道ID
        /// </summary>
        public decimal SID { set; get; }
        /// <summary>
        /// 栏目ID
        /// </summary>
        public decimal CID { set; get; }
        /// <summary>
        /// 标题
        /// </summary>
        public string SUBJECT { set; get; }
        /// <summary>
        /// 关键字
        /// </summary>
        public string KEYWORDS { set; get; }
        /// <summary>
        /// 图片地址
        /// </summary>
        public string ImageUri { set; get; }
        /// <summary>
        /// 作者
        /// </summary>
        public string AUTHOR { set; get; }
        /// <summary>
        /// 是否推荐
        /// </summary>
        public string COMMEND { set; get; }
        /// <summary>
        /// 是否头条
        /// </summary>
        public string TOPS { set; get; }
        /// <summary>
        /// 是否显示颜色
        /// </summary>
        public string COLORS { set; get; }
        /// <summary>
        /// 是否显示其图标
        /// </summary>
        public string ICON { set; get; }
        /// <summary>
        /// 文章主要内容
        /// </summary>
        public Object CONTENT { set; get; }
        /// <summary>
        /// 本记录的状态，如草稿、发布、删除等。
        /// </summary>
        public string STATE { set; get; }
        /// <summary>
        /// 来自哪个部门的文章
        /// </summary>
        public string FromDept { set; get; }
        /// <summary>
        /// 文章备注
        /// </summary>
        public string ArticleComment { set; get; }
        /// <summary>
        /// 新文章类型(0:站点文章(默认)1:外部链接文章)
        /// </summary>
        public string JumpUrl { set; get; }
        /// <summary>
        /// 关联文件的Uri
        /// </summary>
        public string FileUrl { set; get; }
        /// <summary>
        /// 生成状态。
        /// </summary>
        public string GenerationState { set; get; }
        /// <summary>
        /// 发布时间
        /// </summary>
        public DateTime PubDatetime { set; get; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime ModDatetime { set; get; }
        /// <summary>
        /// 生成时间
        /// </summary>
        public DateTime GenerationTime { set; get; }
        /// <summary>
        /// 1:置顶操作;0:未置顶
        /// </summary>
        public string ORDERS { set; get; }
        /// <summary>
        /// 点击量
        /// </summary>
        public decimal HITS { set; get; }
        /// <summary>
        /// 用户ID
        /// </summary>
        public decimal USERID { set; get; }
        /// <summary>
        /// 录入人
        /// </summary>
        public string FROMER { set; get; }
    }
}
