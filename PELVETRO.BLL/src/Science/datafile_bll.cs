using System.Data;
using System.Data.SqlClient;
using PELVETRO.DAL.Science;
using PELVETRO.Model.Science;


namespace PELVETRO.BLL.Science
{
	/// <summary>
	/// datafile_bll 的摘要说明。
	/// </summary>
	public class datafile_bll
	{
		/// <summary>
		/// Holds no state; each call creates a new datafile_dal and returns its result unchanged.
		/// </summary>
		public datafile_bll()
		{
		}
		///<summary>
		///添加材料
		///</summary>
		///<param name="INFORMATION">材料信息</param>
		///<returns>int</returns>
		public int addfile(datafile_mod param)
		{
			datafile_dal db = new datafile_dal();
			return db.addfile(param);
		}

		///<summary>
		///通过关联SID显示数据
		///</summary>
		///<params>SID</param>
		///<returns>结果集</returns>
		public DataSet getfile(decimal sid)
		{
			datafile_dal db = new datafile_dal();
			return db.getfile(sid);
		}

		///<summary>
		///统计条数
		///</summary>
		///<params>SID</param>
		///<returns>一行数据</returns>
		public DataRow countfile(decimal sid)
		{
			datafile_dal db = new datafile_dal();
			return db.countfile(sid);
		}

		///<summary>
		///通过材料Fileid删除数据
		///</summary>
		///<params>材料FILEID</param>
		///<returns>一行数据</returns>
		public int deletefile(decimal fileid)
		{
			datafile_dal db = new datafile_dal();
			return db.deletefile(fileid);
		}

		///<summary>
		///通过项目ID删除数据
		///</summary>
		///<params>项目ID</param>
		///<returns>int</returns>
		public int delete(decimal project_id)
		{
			datafile_dal db = new datafile_dal();
			return db.delete(project_id);
		}

		
		///<summary>
		///实现下载
		///</summary>
		///<params>FILEID</param>
		///<returns>结果集</returns>
		public DataRow downloadfile(decimal fileid)
		{
			datafile_dal db = new datafile_dal();
			return db.downloadfile(fileid);
		}

		///<summary>
		///通过项目ID显示数据
		///</summary>
		///<params>项目ID</param>
		///<returns>一行数据</returns>
		public DataRow projectid_file(decimal projectid)
		{
			datafile_dal db = new datafile_dal();
			return db.projectid_file(projectid);
		}
}
}
