using System.Data;
using System.Data.SqlClient;
using PELVETRO.Model.ResultZH;
using PELVETRO.DAL.ResultZH;
using PELVETRO.DAL.ResultZH.Ext;
namespace PELVETRO.BLL.ResultZH
{
	/// <summary>
	/// DockingViewJionBL 的摘要说明。
	/// </summary>
	public class DockingViewJionBL
	{
		public DockingViewJionBL()
		{
		}

		/// <summary>
		/// One DataSet shared by every caller in the process; GETALLTCgzhDjgzs returns it when it
		/// is set and reload is false.
		/// </summary>
		private static DataSet dockingviewjions = null;

		public static DataSet GetAllDockingViewJions()
		{
			return GETALLTCgzhDjgzs(false);
		}

		/// <summary>
		/// Get all data from T_CGZH_DJGZ for drop down lists.
		/// </summary>
		/// <returns></returns>
		public static DataSet GETALLTCgzhDjgzs(bool reload)
		{
			// When dockingviewjions is null or reload is true, a new DockingViewJionDA is asked
			// for the data and its DataSet is returned directly.
			if(dockingviewjions == null || reload)
			{
				DockingViewJionDA tcgzhdjgz = new DockingViewJionDA();
				return tcgzhdjgz.GETALLTCgzhDjgz();
			}
			return dockingviewjions;
		}
		
		///<summary>
		///得到最新个政会感知对象的主键
		///</summary>
		///<returns>结果集</returns>
		public int GetPK()
		{
			DockingViewJionDA tcgzhdjgz = new DockingViewJionDA();
			return tcgzhdjgz.GetPK();
		}
		
		///<summary>
		///增加T_CGZH_DJGZ的一条记录。
		///</summary>
		///<param name="TCgzhDjgz">T_CGZH_DJGZ实体类</param>
		///<returns>int</returns>
		public int Add(DockingViewJion dockingviewjion)
		{
			DockingViewJionDA tcgzhdjgz = new DockingViewJionDA();
			return tcgzhdjgz.Add(dockingviewjion);
		}
		
		///<summary>
		///得到指定ID的T_CGZH_DJGZ。
		///</summary>
		///<param name="id">ID</param>
		///<returns>T_CGZH_DJGZ</returns>
		public DockingViewJion GetDockingViewJion(decimal VIEW_ID)
		{
			DockingViewJionDA tcgzhdjgz = new DockingViewJionDA();
			return tcgzhdjgz.GetDockingViewJion(VIEW_ID);
		}
		
		///<summary>
		///修改T_CGZH_DJGZ的一条记录。
		///</summary>
		///<param name="TCgzhDjgz">T_CGZH_DJGZ实体类</param>
		///<returns>int</returns>
		public int UpdateDockingViewJion(DockingViewJion dockingviewjion)
		{
			DockingViewJionDA tcgzhdjgz = new DockingViewJionDA();
			return tcgzhdjgz.Update(dockingviewjion);
		}
		
		///<summary>
		///删除T_CGZH_DJGZ的一条记录。
		///</summary>
		///<param name="ID">T_CGZH_DJGZ的ID</param>
		///<returns>int 0：删除失败 >1：删除成功</returns>
		public int DeleteDockingViewJion(decimal VIEW_ID)
		{
			DockingViewJionDA tcgzhdjgz = new DockingViewJionDA();
			// VIEW_ID must be a whole number within int range: 3 becomes 3, while 3.5, 3.0
			// (printed "3.0") or a value above 2147483647 makes int.Parse throw.
			return tcgzhdjgz.Delete(int.Parse(VIEW_ID.ToString()));
		}
		
		/// <summary>
		/// itemid and itemtype go to DockingViewJionExtDA together and unchanged.
		/// </summary>
		public DataSet GetDockingViewListByItemIdAndItemType(decimal itemid,string itemtype)
		{
			DockingViewJionExtDA extDa = new DockingViewJionExtDA();
			return extDa.GetDockingViewListByItemIdAndItemType(itemid , itemtype);
		}
	}
}
