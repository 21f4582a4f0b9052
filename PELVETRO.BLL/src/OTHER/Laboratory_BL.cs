/*
 * Hands every laboratory request straight to a new Laboratory_DA and returns its DataSet or int
 * result unchanged. No state is kept between calls, so the methods can be called in any order.
 */
using System.Data;
using PELVETRO.Model.OTHER;
using PELVETRO.DAL.OTHER;

namespace PELVETRO.BLL.OTHER
{
	/// <summary>
	/// Pass-through business class for laboratory records.
	/// </summary>
	public class Laboratory_BL
	{


		#region 添加方面信息
		public DataSet  get_all(int id)
		{
			Laboratory_DA da = new Laboratory_DA();
			return(da.get_all(id));
		}
		#endregion

		#region 增删改
		#region 添加
		public int Add(Laboratory _param)
		{
			Laboratory_DA da = new Laboratory_DA();
			// rst starts at 0 but is always replaced by what da.Add returns.
			int rst = 0;
			rst		= da.Add(_param);
			return rst;
		}
		#endregion

		#region  修改
		public int Update(Laboratory _param)
		{
			Laboratory_DA da = new Laboratory_DA();
			int rst = 0;
			rst		= da.Update(_param);
			return rst;
		}
		#endregion

		#region  删除
		public int Delete(int SID)
		{
			Laboratory_DA da = new Laboratory_DA();
			int rst = 0;
			rst		= da.Delete(SID);
			return rst;
		}
		#endregion
		#endregion

		#region 添加方面信息
		/// <summary>
		/// Like get_all, this takes an int and returns a DataSet, but it calls a different
		/// data-access method.
		/// </summary>
		public DataSet  GETALL(int SID)
		{
			Laboratory_DA GETALLTLaboratory = new Laboratory_DA();
			return(GETALLTLaboratory.GETALL( SID));
		}
		#endregion

		#region 选择
		/// <summary>
		/// Filters laboratories by the unit text passed in str1.
		/// </summary>
		public DataSet  GETALL_unit(string str1)
		{
			// str1 is forwarded as given, with no null check or trimming here.
			Laboratory_DA GETALLTLaboratory = new Laboratory_DA();
			return(GETALLTLaboratory.GETALL_unit( str1));
		}
		#endregion

		#region 获得负责人
			public DataSet get_all_manager()
		{
			// This call takes no filter argument.
			Laboratory_DA da = new Laboratory_DA();
			return da.get_all_manager();
		}
		#endregion
	}
}
