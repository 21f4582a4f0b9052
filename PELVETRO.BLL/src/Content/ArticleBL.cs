/*
 * Exposes article operations by passing each call straight to a data-access object created for
 * that call: single-record work (key, add, get, update, delete) goes to ArticleDA, and list
 * queries and flag changes go to ArticleExtDA. Instances hold no state, so the methods can be
 * called in any order. Only the static list methods read the shared static field.
 */
using System.Data;
using System.Data.SqlClient;
using PELVETRO.Model.Content;
using PELVETRO.DAL.Content;
using PELVETRO.DAL.Content.Ext;

namespace PELVETRO.BLL.Content
{
	/// <summary>
	/// ArticleBL 的摘要说明。
	/// </summary>
	public class ArticleBL
	{
		public ArticleBL()
		{
		}

		/// <summary>
		/// Shared by every caller in the process. GETALLTCmsArticles returns it only when it is
		/// non-null and no reload is asked for.
		/// </summary>
		private static DataSet articles = null;

		public static DataSet GetAllArticles()
		{
			return GETALLTCmsArticles(false);
		}

		/// <summary>
		/// Get all data from T_CMS_ARTICLE for drop down lists.
		/// </summary>
		/// <returns></returns>
		public static DataSet GETALLTCmsArticles(bool reload)
		{
			// While articles is null, which is how it starts, this branch runs on every call and
			// queries through ArticleDA. The DataSet returned is the one that call produces.
			if(articles == null || reload)
			{
				ArticleDA tcmsarticle = new ArticleDA();
				return tcmsarticle.GETALLTCmsArticle();
			}
			return articles;
		}
		
		///<summary>
		///得到最新Cms对象的主键
		///</summary>
		///<returns>结果集</returns>
		public int GetPK()
		{
			ArticleDA tcmsarticle = new ArticleDA();
			return tcmsarticle.GetPK();
		}
		
		///<summary>
		///增加T_CMS_ARTICLE的一条记录。
		///</summary>
		///<param name="TCmsArticle">T_CMS_ARTICLE实体类</param>
		///<returns>int</returns>
		public int Add(Article article)
		{
			ArticleDA tcmsarticle = new ArticleDA();
			return tcmsarticle.Add(article);
		}
		
		///<summary>
		///得到指定ID的T_CMS_ARTICLE。
		///</summary>
		///<param name="id">ID</param>
		///<returns>T_CMS_ARTICLE</returns>
		public Article GetArticle(decimal FID)
		{
			ArticleDA tcmsarticle = new ArticleDA();
			return tcmsarticle.GetArticle(FID);
		}
		
		///<summary>
		///修改T_CMS_ARTICLE的一条记录。
		///</summary>
		///<param name="TCmsArticle">T_CMS_ARTICLE实体类</param>
		///<returns>int</returns>
		public int UpdateArticle(Article article)
		{
			ArticleDA tcmsarticle = new ArticleDA();
			return tcmsarticle.Update(article);
		}
		
		///<summary>
		///删除T_CMS_ARTICLE的一条记录。
		///</summary>
		///<param name="ID">T_CMS_ARTICLE的ID</param>
		///<returns>int 0：删除失败 >1：删除成功</returns>
		public int DeleteArticle(decimal FID)
		{
			ArticleDA tcmsarticle = new ArticleDA();
			// The decimal key reaches an int by way of its text, so 42 becomes "42" and then 42. A
			// value whose text has a decimal point, such as 42.5, makes int.Parse throw a
			// FormatException, and a value past the int range throws an OverflowException.
			return tcmsarticle.Delete(int.Parse(FID.ToString()));
		}
		
		public int AddExtArticle(Article _param)
		{
			ArticleExtDA tcmsarticle = new ArticleExtDA();
			return tcmsarticle.AddExtArticle(_param);
		}

		public int UpdateExtArticle(Article _param)
		{
			ArticleExtDA tcmsarticle = new ArticleExtDA();
			return tcmsarticle.UpdateExtArticle(_param);
		}

		public DataSet GetArticleListBySID(decimal SID)
		{
			ArticleExtDA tcmsarticle = new ArticleExtDA();
			return tcmsarticle.GetArticleListBySID(SID);
		}

		public DataSet GetArticleListByCID(decimal CID)
		{
			ArticleExtDA tcmsarticle = new ArticleExtDA();
			return tcmsarticle.GetArticleListByCID(CID);
		}
		
		/// <summary>
		/// All eleven arguments go to ArticleExtDA unchanged and in the same order. Any filtering
		/// or ordering they imply happens there, not here.
		/// </summary>
		public DataSet GetTopArticleList(string SID, string CID,string columnEnglishName, decimal topNum, string isImageNews, string isCommend , string isTops, string orders, int indays, string searchType, string keywords)
		{
			ArticleExtDA tcmsarticle = new ArticleExtDA();
			return tcmsarticle.GetTopArticleList(SID,CID,columnEnglishName,topNum,isImageNews,isCommend,isTops,orders,indays,searchType,keywords);
		}

		public string HitArticle(decimal FID)
		{
			ArticleExtDA tcmsarticle = new ArticleExtDA();
			return tcmsarticle.HitArticle(FID);			
		}

		public int CommendArticle(decimal FID, string commend)
		{
			ArticleExtDA tcmsarticle = new ArticleExtDA();
			return tcmsarticle.CommendArticle(FID,commend);	
		}

		public int TopsArticle(decimal FID, string tops)
		{
			ArticleExtDA tcmsarticle = new ArticleExtDA();
			return tcmsarticle.TopsArticle(FID,tops);		
		}

		public int StateArticle(decimal FID, string state)
		{
			ArticleExtDA tcmsarticle = new ArticleExtDA();
			return tcmsarticle.StateArticle(FID,state);
		}
	}
}
