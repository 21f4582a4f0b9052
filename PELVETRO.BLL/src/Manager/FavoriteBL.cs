/*
 * Passes favorite lookups, edits and searches to a FavoriteDA created fresh on each call, so no
 * data-layer state is kept between calls. The two search methods catch every exception and return
 * null, while the others let exceptions reach the caller.
 */
using System.Data;
using PELVETRO.DAL.Manager;
using PELVETRO.Model.Manager;

namespace PELVETRO.BLL.Manager
{
	/// <summary>
	/// FavoriteBL 的摘要说明。
	/// </summary>
	public class FavoriteBL
	{
		public DataSet GetFavoriteByUserSID(decimal user_sid)
		{
			return new FavoriteDA().GetFavoriteByUserSID(user_sid);
		}

		public Favorite GetFavoriteSID(decimal sid)
		{
			return new FavoriteDA().GetFavoriteSID(sid);
		}

		public int Add(Favorite obj)
		{
			return new FavoriteDA().Add(obj);
		}

		public int Update(Favorite obj)
		{
			return new FavoriteDA().Update(obj);
		}

		public int Delete(int sid)
		{
			return new FavoriteDA().Delete(sid);
		}

		public DataSet SearchMyFavorite(decimal user_sid, string keyword)
		{
			FavoriteDA da=new FavoriteDA();
			// Any exception from the query is swallowed here, so a null result means the search
			// failed, not that it found nothing.
			try
			{
				return da.SearchMyFavorite(user_sid, keyword);
			}
			catch
			{
				return null;
			}
		}
		/// <summary>
		/// 获取当前用户收藏的项目
		/// </summary>
		/// <param name="user_sid"></param>
		/// <returns></returns>
		public DataSet GetMyProjects(decimal user_sid)
		{
			FavoriteDA da=new FavoriteDA();
			try
			{
				return da.GetTopMyProjects(user_sid);
			}
			catch
			{
				return null;
			}
		}
		
	}
}
