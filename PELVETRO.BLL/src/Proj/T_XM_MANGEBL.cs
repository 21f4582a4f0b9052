using System.Data;
using System.Data.SqlClient;
using PELVETRO.Model.Proj;
using PELVETRO.DAL.Proj;


namespace PELVETRO.BLL.Proj
{
	/// <summary>
	/// T_XM_MANGEBL 的摘要说明。
	/// </summary>
	public class T_XM_MANGEBL
	{
		/// <summary>
		/// Holds no state; each call creates a new T_XM_MANGEDA and returns its result unchanged,
		/// so DA exceptions reach the caller.
		/// </summary>
		public T_XM_MANGEBL()
		{
		}		

		///<summary>
		///增加T_XM_MANGE的一条记录。
		///</summary>		
		///<returns>int</returns>
		public int Add(T_XM_MANGE _param)
		{
			T_XM_MANGEDA db = new T_XM_MANGEDA();
			return db.Add(_param);
		}

		///<summary>
		///修改T_XM_MANGE的一条记录。
		///</summary>		
		///<returns>int</returns>
		public int Update(T_XM_MANGE _param)
		{
			T_XM_MANGEDA db = new T_XM_MANGEDA();
			return db.Update( _param);
		}
		

		///<summary>
		///删除T_XM_MANGE的一条记录。
		///</summary>
		///<returns>int </returns>
		public int Delete(int ManageId)
		{
			T_XM_MANGEDA db = new T_XM_MANGEDA();
			return db.Delete(ManageId);
		}
		
				
		///<summary>
		///得到T_XM_MANGE所有数据。
		///</summary>
		///<returns>DataSet</returns>
		public DataSet GETALLTXmMange(int SID)
		{
			T_XM_MANGEDA db = new T_XM_MANGEDA();
			return db.GETALLTXmMange(SID);
		}
		/// <summary>
		/// 得到项目单位设计的数据
		/// </summary>
		/// <param name="orgsid">单位</param>
		/// <returns>DataSet</returns>
		public DataSet GETALLTXmMange_unit(int orgsid)
		{
			T_XM_MANGEDA db = new T_XM_MANGEDA();
			return db.GETALLTXmMange_unit(orgsid);
		}
		/// <summary>
		/// 得到相关项目
		/// </summary>
		/// <param name="orgsid">单位</param>
		/// <param name="findstr">查询字符串</param>
		/// <returns>DataSet</returns>
		public DataSet GETALLTXmMange_unit_find(int orgsid,string findstr)
		{
			T_XM_MANGEDA db = new T_XM_MANGEDA();
			return db.GETALLTXmMange_unit_find(orgsid,findstr);
		}
		

		///<summary>
		///得到指定ID的T_XM_MANGE。
		///</summary>
		///<param name="SID">SID</param>
		///<returns></returns>
		public DataSet GETMANGE(int projid)
		{
			T_XM_MANGEDA db = new T_XM_MANGEDA();
			return db.GETMANGE(projid);
		}
		///<summary>
		///得到指定ID的项目管理
		///</summary>
		///<param name="SID">SID</param>
		///<returns></returns>
		public DataRow GETMANGEsingle(int projid)
		{
			T_XM_MANGEDA db = new T_XM_MANGEDA();
			return db.GETMANGEsingle(projid);
		}
	}
}
