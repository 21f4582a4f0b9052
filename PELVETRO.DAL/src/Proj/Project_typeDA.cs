/*
 * Returns every project_type row's sid, type name and type number, ordered by sid, as a DataSet
 * from the inherited dal helper.
 */
using System.Data;
using DAL;


namespace PELVETRO.DAL.Proj
{
	/// <summary>
	/// Project_typeDA 的摘要说明。
	/// </summary>
	public class Project_typeDA:DABase
	{
		#region Sql
		const string SHOWTYPE="select sid,type_name,type_no from project_type ORDER BY sid";
		
		
		#endregion

		#region Functions

		/// <summary>
		/// 得到所有项目类别
		/// </summary>
		/// <returns>返回类别集合集</returns>
		public System.Data.DataSet GetAllType()
		{
			return dal.ExecuteDataset(SHOWTYPE);
		}
		#endregion
	}
}
