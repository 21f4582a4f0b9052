/*
 * Reads t_xm_project for display. show_project lists the id, name and unit of rows whose state is
 * '04', newest submit_date first. get_project returns one project's details under display column
 * headings.
 */
using System.Data;
using DAL;
using HFFramework.Data;

namespace PELVETRO.DAL.Proj
{
	/// <summary>
	/// Project_ShowDA 的摘要说明。
	/// </summary>
	public class Project_ShowDA : DABase
	{
		#region Sql

		const string showproject="select project_id,project_name,unit_name from t_xm_project where state='04' order by submit_date desc";
		const string showproject_id="select  project_id  as 编号,project_name as 项目名称,unit_name as 承担单位,PROJECT_SUMMARY as 项目概述,MAIN_CONTENT as 主要研究内容,INNOVATIVE as 创新点,CHECK_POINT as 考核目标 from t_xm_project where project_id=@projectid";
        #endregion

		#region Functions

		/// <summary>
		/// 获取项目基本信息
		/// </summary>
		/// <returns>返回数据集</returns>
		public System.Data.DataSet show_project()
		{
			System.Data.DataSet ds=null;
			ds=dal.ExecuteDataset(showproject);
			return ds;
		
		}

		/// <summary>
		/// 获取项目详细信息
		/// </summary>
		/// <param name="projectid">项目ID</param>
		/// <returns>返回项目表</returns>
		public System.Data.DataTable get_project(int projectid)
		{
			
			QueryParameterCollection parameters = new QueryParameterCollection();
			// The name must match @projectid. The result is null only when the helper returns no
			// DataSet; otherwise it is the first table, empty when no project has that id.
			parameters.Add("projectid",projectid,DbType.VarNumeric);
			System.Data.DataSet ds=dal.ExecuteDataset(showproject_id,parameters);
			System.Data.DataTable datatable=null;
			if(ds!=null)
				datatable=ds.Tables[0];
			return datatable;
		}
		#endregion
	}
}
