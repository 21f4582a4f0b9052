using System.Data;
using System.Data.SqlClient;
using PELVETRO.DAL.OTHER;
using PELVETRO.Model.OTHER;

namespace PELVETRO.BLL.OTHER
{
	/// <summary>
	/// T_STANDARD_BL 的摘要说明。
	/// </summary>
	public class T_STANDARD_BL
	{

		/// <summary>
		/// Holds no state; each method creates its own T_STANDARD_DA and passes its argument
		/// through unchanged.
		/// </summary>
		public T_STANDARD_BL()
		{
		}

		///<summary>
		///得到所有数据。
		///</summary>		
		public DataSet get_all(int id)
		{
			T_STANDARD_DA db = new T_STANDARD_DA();
			return db.get_all(id);
		}
		
		///<summary>
		///添加一条数据。
		///</summary>
		///<returns>int</returns>
		public int Add(t_standard _param)
		{
			T_STANDARD_DA db = new T_STANDARD_DA();
			return db.Add(_param);
		}


		///<summary>
		///修改一条数据。
		///</summary>
		///<returns>int</returns>
		public int Update(t_standard _param)
		{
			T_STANDARD_DA db = new T_STANDARD_DA();
			return db.Update(_param);
		}
		

		///<summary>
		///删除一条数据。.
		///</summary>
		///<returns>int</returns>
		public int Delete(int ID)
		{
			T_STANDARD_DA db = new T_STANDARD_DA();
			return db.Delete(ID);
		}
		

				
		///<summary>
		///得到T所有数据。
		///</summary>
		///<returns>DataSet</returns>
		public DataSet GETALL(int ID)
		{
			T_STANDARD_DA db = new T_STANDARD_DA();
			return db. GETALL(ID);
		}

		///<summary>
		///得到T所有数据。
		///</summary>
		///<returns>DataSet</returns>
		public DataSet GETALL(string str1)
		{
			T_STANDARD_DA db = new T_STANDARD_DA();
			return db. GETALL(str1);
		}
		
	}
}
