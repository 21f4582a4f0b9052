using System.Data;
using System.Data.SqlClient;
using PELVETRO.Model.Proj;
using PELVETRO.DAL.Proj;


namespace PELVETRO.BLL.Proj
{
	/// <summary>
	/// App_PeopleBL 的摘要说明。
	/// </summary>
	public class App_PeopleBL
	{
		/// <summary>
		/// Holds no state; each call creates a new App_PeopleDA.
		/// </summary>
		public App_PeopleBL()
		{
		}
		///<summary>
		///添加项目参与人
		///</summary>
		///<params>项目ID</param>
		///<params>姓名</param>
		///<params>单位</param>
		///<params>职务</param>
		///<returns>int</returns>
		public int add(int PROJECT_ID,string NAME,string UNIT,string DUTY)
		{
			App_PeopleDA db = new App_PeopleDA();
			return db.add(PROJECT_ID,NAME,UNIT,DUTY);
		}


		///<summary>
		///删除项目参与人
		///</summary>
		///<params>项目ID</param>
		///<params>姓名</param>
		///<returns>int</returns>
		public int delsub(int PROJECT_ID,string NAME)
		{
			App_PeopleDA db = new App_PeopleDA();
			return db.delsub(PROJECT_ID,NAME);
		}


		///<summary>
		///得到最新项目的所有项目参与人结果集
		///</summary>
		///<params>项目ID</param>
		///<returns>结果集</returns>
		public DataSet selsub(int PROJECT_ID)
		{
			App_PeopleDA db = new App_PeopleDA();
			return db.selsub(PROJECT_ID);
		}

	}
}
