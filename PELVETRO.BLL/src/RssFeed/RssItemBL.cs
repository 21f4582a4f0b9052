/*
 * Handles RSS items. Plain create, read, update and delete use RssItemDA, while existence checks
 * and filtered listings by feed id, user name and key use RssItemExtDA, each created per call. The
 * static listing method checks a shared DataSet field before reaching the data layer, and GetPK is
 * exposed beside Add.
 */
using System.Data;
using PELVETRO.Model.RssFeed;
using PELVETRO.DAL.RssFeed;
using PELVETRO.DAL.RssFeed.Ext;

namespace PELVETRO.BLL.RssFeed
{
	public class RssItemBL
	{

		private static DataSet rssitems=null;
		public static DataSet GetAllRssItems()
		{
			return GETALLTRssItems(false);
		}
		public static DataSet GETALLTRssItems(bool reload)
		{
			// A null field or a true reload hands back the data layer's DataSet directly.
			if(rssitems==null || reload)
			{
				RssItemDA da = new RssItemDA();
				return(da.GETALLTRssItem());
			}
			else return rssitems;
		}

		#region 添加
		public int GetPK()
		{
			RssItemDA da=new RssItemDA();
			return da.GetPK();
		}
		public int Add(PELVETRO.Model.RssFeed.RssItem rssitem)
		{
			RssItemDA da = new RssItemDA();
			return da.Add(rssitem);
		}
		#endregion

		#region 修改
		public RssItem GetRssItem(decimal SID)
		{
			RssItemDA da = new RssItemDA();
			return da.GetRssItem(SID);
		}

		public int UpdateRssItem(RssItem rssitem)
		{
			RssItemDA da = new RssItemDA();
			return da.Update(rssitem);
		}
		#endregion

		#region 删除
		public int DeleteRssItem(decimal SID)
		{
			RssItemDA da = new RssItemDA();
			// SID passes through its text into an int, so it must print without a decimal point
			// and fit in an int: 7m works, 7.5m throws FormatException.
			return da.Delete(int.Parse(SID.ToString()));
		}
		#endregion

		#region  ext
			public decimal IsExitRssItemByLink(string link)
			{
				RssItemExtDA _Param = new RssItemExtDA();
				// Checks by link only; the next method also passes a feed id to narrow the same
				// check.
				return _Param.IsExitRssItemByLink(link);
			}
	
		public decimal IsExitRssItemByLinkAndFeedid(decimal feedid, string link)
		{
			RssItemExtDA _Param = new RssItemExtDA();
			return _Param.IsExitRssItemByLinkAndFeedid(feedid, link);
		}

		public DataSet GetRssListByFeedid(decimal feedid)
		{
			RssItemExtDA _Param = new RssItemExtDA();
			return _Param.GetRssListByFeedid(feedid);
		}

		public DataSet GetRssListByFeedidAndUserName(decimal feedid, string UserName)
		{
			RssItemExtDA _Param = new RssItemExtDA();
			return _Param.GetRssListByFeedidAndUserName(feedid,UserName);
		}

		public DataSet GetRssListByUserName(string UserName)
		{
			RssItemExtDA _Param = new RssItemExtDA();
			return _Param.GetRssListByUserName(UserName);
		}


		public int DeleteRssItemByFeedid(decimal feedid)
		{
			RssItemExtDA _Param = new RssItemExtDA();
			// Removes the items of a whole feed in one call and returns the data layer's count.
			return _Param.DeleteRssItemByFeedid(feedid);
		}

		public DataSet GetRssListByFeedidAndUserNameAndKey(decimal feedid,string username,string key)
		{
			RssItemExtDA _Param = new RssItemExtDA();
			// This and the two methods after it add a key to the same filters used above: feed and
			// user, user alone, or the key on its own. All arguments pass to the data layer
			// unchanged.
			return _Param.GetRssListByFeedidAndUserNameAndKey(feedid,username,key);
		}

		public DataSet GetRssListByUserNameAndKey(string username,string key)
		{
			RssItemExtDA _Param = new RssItemExtDA();
			return _Param.GetRssListByUserNameAndKey(username,key);
		}

		public DataSet GetRssListByKey(string key)
		{
			RssItemExtDA _Param = new RssItemExtDA();
			return _Param.GetRssListByKey(key);
		}
		#endregion


	}
}
