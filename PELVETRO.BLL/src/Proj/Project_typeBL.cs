/*
 * Keeps the project type list in a static DataSet. It is loaded through Project_typeDA on the
 * first request and reused until a caller passes reload as true.
 */
using System.Data;
using System.Data.SqlClient;
using PELVETRO.Model.Proj;
using PELVETRO.DAL.Proj;
namespace PELVETRO.BLL.Proj
{
	/// <summary>
	/// Project_typeBL 的摘要说明。
	/// </summary>
	public class Project_typeBL
	{
		public Project_typeBL()
		{
		}
		private static DataSet projecttype = null;
		public static DataSet GetAllprojecttype()
		{
			return GetAllprojecttype(false);
		}
		public static DataSet GetAllprojecttype(bool reload)
		{
			if(projecttype == null || reload)
			{
				Project_typeDA db = new Project_typeDA();//表的DA对象
				projecttype = db.GetAllType();//调用检索所有对象方法。
			}
			return projecttype;
		}
	}
}
