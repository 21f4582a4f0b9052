using System.Data;
using System.Data.SqlClient;
using PELVETRO.Model.Proj;
using PELVETRO.DAL.Proj;


namespace PELVETRO.BLL.Proj
{
	/// <summary>
	/// Project_ShowBL 的摘要说明。
	/// </summary>
	public class Project_ShowBL
	{
		/// <summary>
		/// Holds no state; each call creates a new Project_ShowDA.
		/// </summary>
		public Project_ShowBL()
		{
		}
		///<summary>
		///查询该人可查看的项目
		///</summary>
		///<returns>结果集</returns>
		public DataSet show_project()
		{
			Project_ShowDA db = new Project_ShowDA();
			return db.show_project();
		}


		///<summary>
		///查询项目具体信息
		///</summary>
		///<params>项目ID</param>
		///<returns>结果集</returns>
		public DataTable get_project(int projectid)
		{
			Project_ShowDA db = new Project_ShowDA();
			return db.get_project(projectid);
		}

	}
}
