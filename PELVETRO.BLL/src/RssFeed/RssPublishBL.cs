/*
 * Business layer for RSS publishing that forwards record and lookup calls to RssPublishDA and
 * RssPublishExtDA and can copy one feed item into the site's article store. SaveRssItem2Site is
 * the only method with logic of its own. It checks by link whether the item already exists under
 * the given SID and CID, and only if it does not, builds an Article and adds it through ArticleBL.
 * It returns the item's ITEMID on success and 0 in every other case.
 */
using System.Data;
using PELVETRO.Common;
using PELVETRO.DAL.RssFeed;
using PELVETRO.DAL.RssFeed.Ext;
using PELVETRO.Model.RssFeed;
using PELVETRO.Model.Content;
using PELVETRO.BLL.Content;
namespace PELVETRO.BLL.RssFeed{
	/// <summary>
	/// RssPublishBLM 的摘要说明。
	/// </summary>
	public class RssPublishBL
	{
		/// <summary>
		/// Static DataSet shared by all instances. GETALLTRssPublishs returns it only when it is
		/// non-null and reload is false, and otherwise returns a fresh query without storing it.
		/// </summary>
		private static DataSet rsspublishs = null;
	
		public static DataSet GetAllRssPublishs()
		{
			return GETALLTRssPublishs(false);
		}
		
		public static DataSet GETALLTRssPublishs(bool reload)
		{
			if(rsspublishs==null || reload)
			{	
				RssPublishDA _da = new RssPublishDA();
				return _da.GETALLTRssPublish();
			}
			else
				return rsspublishs;
		}
		
		
		
		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetPK()
		{			
			RssPublishDA _rsspublish = new RssPublishDA();
			return _rsspublish.GetPK();			
		}
		
		#region 公共方法
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(RssPublish rsspublish)
		{
			RssPublishDA _rsspublish = new RssPublishDA();
			return _rsspublish.Add(rsspublish);
		}
		
		/// <summary>
		/// 取Model实体
		/// </summary>
		public RssPublish GetRssPublish(decimal ID)
		{
			RssPublishDA _rsspublish = new RssPublishDA();
			return _rsspublish.GetRssPublish(ID);
		}
		

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int UpdateRssPublish(RssPublish rsspublish)
		{
			RssPublishDA _rsspublish = new RssPublishDA();
			return _rsspublish.Update(rsspublish);			
		}
		
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int DeleteRssPublish(decimal ID)
		{
			RssPublishDA _rsspublish = new RssPublishDA();
			// ID becomes an int through its string, so 9m becomes 9, and a fractional or
			// out-of-range value throws before the delete.
			return _rsspublish.Delete(int.Parse(ID.ToString()));
		}
		
		public DataSet GetPublishRssSite()
		{
			RssPublishExtDA _rsspublishext = new RssPublishExtDA();
			return _rsspublishext.GetPublishRssSite();
		}
		public int UpdatePublishMaxItemid(decimal id, decimal maxitemid)
		{
			RssPublishExtDA _rsspublishext = new RssPublishExtDA();
			return _rsspublishext.UpdatePublishMaxItemid(id, maxitemid);
		}
		
		/// <summary>
		/// Returns a decimal from RssPublishExtDA. SaveRssItem2Site treats only 0 as "link not
		/// present" and any other value as an existing link.
		/// </summary>
		public decimal IsExitSiteLinkByLink(decimal sid, decimal cid, string link)
		{
			RssPublishExtDA _rsspublishext = new RssPublishExtDA();
			return _rsspublishext.IsExitSiteLinkByLink(sid, cid, link);
		}
		
		public DataSet GetRssItemPublishByFeedid(decimal feedid)
		{
			RssPublishExtDA _rssPublish = new RssPublishExtDA();
			return _rssPublish.GetRssItemPublishByFeedid(feedid);	
		}
		
		public int SaveRssItem2Site(RssItem rssItem, decimal sid, decimal cid, decimal usersid)
		{
			RssItemBL _rssitembl = new RssItemBL();
			// A null item skips every lookup and write and yields 0. A duplicate link or a failed
			// insert also yields 0, so callers cannot tell these cases apart from the result.
			if(rssItem != null)
			{
				RssPublishExtDA _rsspublishext = new RssPublishExtDA();
				// Duplicate guard: the item is copied only when no article with this LINK exists
				// for this sid and cid, and a nonzero answer returns 0 without writing anything.
				if(_rsspublishext.IsExitSiteLinkByLink(sid, cid, rssItem.LINK)==0)
				{
					ArticleBL _articlebl = new ArticleBL();
					Article _article = new Article();
					// The new article's FID comes from ArticleBL.GetPK, converted to decimal
					// through its string form, and is fetched before the article is added.
					decimal _fid = decimal.Parse(_articlebl.GetPK().ToString());
					_article.USERID = usersid;
					_article.FID = _fid;
					_article.SID = sid;                               //分类ID 
					_article.CID = cid;                               //专家ID
					_article.SUBJECT = rssItem.TITLE;                  //标题
					_article.KEYWORDS = "";              //关键字
					_article.FROMER = "";                //信息来源
					_article.ImageUri = "";
					_article.AUTHOR = rssItem.AUTHOR;                  //作者
					_article.COMMEND = "0";                  //推荐
					_article.TOPS = "0";                     //置顶
					_article.COLORS = "";                     //颜色 
					_article.ICON = "";                       //头条显示的图片
					// CONTENT stays empty and the feed link goes into FileUrl, so the stored
					// article holds only the title, author, publish date and link taken from the
					// item.
					_article.CONTENT = "";                       //正文
					_article.STATE = "1";                     //状态
					_article.FromDept = "";    //来源单位
					_article.ArticleComment = "0";            //评论
					_article.JumpUrl = "1";                   //跳转
					_article.FileUrl = rssItem.LINK;            //文件URL
					// PUBDATE is converted by StringUtil.Convert2DateTime; how an unparseable date
					// is handled is up to that helper.
					_article.PubDatetime = StringUtil.Convert2DateTime(rssItem.PUBDATE);    //发布日期  
					_article.ORDERS = "1";                    //排序
					_article.HITS = 0;
					
					// Any AddExtArticle result above 0 counts as success. The item's ITEMID is
					// then returned as an int through its string form, so an ITEMID of 128 returns
					// 128.
					if(_articlebl.AddExtArticle(_article) >0)
					{
						return int.Parse(rssItem.ITEMID.ToString());
					}
					else
					{
						return 0;
					}

				}
				else
				{
						return 0;
				}
			}
			else
			{
				return 0;
			}
		}
		
		/// <summary>
		/// Checks for an existing publish entry for this feed and CID and returns the data layer's
		/// decimal unchanged.
		/// </summary>
		public decimal IsExitRssPublish(decimal feedid, decimal cid)
		{
			RssPublishExtDA _rsspublishext = new RssPublishExtDA();
			return _rsspublishext.IsExitRssPublish(feedid, cid);
		}
		
		public DataSet GetAllRssPublishList()
		{
			RssPublishExtDA _rsspublishext = new RssPublishExtDA();
			return _rsspublishext.GetAllRssPublishList();
		}
		#endregion
	}
}
