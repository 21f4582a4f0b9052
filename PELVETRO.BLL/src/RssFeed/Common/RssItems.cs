using System;
using System.Data.SqlClient;

namespace PELVETRO.BLL.RssFeed.Common
{
	/// <summary>
	/// Collection class of RssFeed Items.
	/// </summary>
	[Serializable()] 
	public class RssItems : System.Collections.CollectionBase
	{
        
		/// <summary>
		/// Gets RssItem by index.
		/// </summary>
		public RssItem this[int item]
		{
			get
			{
				// No range check here; an invalid index throws from the underlying list.
				return ((RssItem)getItem(item));
			}
		}
        
		/// <summary>
		/// Add an RSSFeed Item.
		/// </summary>
		/// <param name="rssItem">RssItem Object</param>
		public void Add(RssItem rssItem)
		{
			List.Add(rssItem);
		}

		/// <summary>
		/// Remove RssItem
		/// </summary>
		/// <param name="index">Object Index</param>
		/// <returns>boolean</returns>
		public bool Remove(int index)
		{
			// An out-of-range index returns false instead of throwing: with Count 3, index 3 or -1
			// gives false.
			if (index > (this.Count - 1) || index < 0)
			{
			}
			else
			{
				List.RemoveAt(index);
				return true;
			}

			return false;
		}
        
		private RssItem getItem(int Index)
		{
			return ((RssItem)List[Index]);
		}
	}
}
