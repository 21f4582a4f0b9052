using System.Data;
using System.Data.SqlClient;
using PELVETRO.DAL.OTHER;
using PELVETRO.Model.OTHER;

namespace PELVETRO.BLL.OTHER
{
	/// <summary>
	/// T_Paper_BL 的摘要说明。
	/// </summary>
	public class T_Paper_BL
	{

		/// <summary>
		/// Holds no state; each method creates its own T_paper_DA and returns its result unchanged,
		/// so any exception from the DA reaches the caller.
		/// </summary>
		public T_Paper_BL()
		{
		}
		
		///<summary>
		///增加T_Paper的一条记录。
		///</summary>		
		///<returns>int</returns>
		public int Add(T_Paper _para)
		{
			T_paper_DA db = new T_paper_DA();
			return db.Add(_para);
		}


		///<summary>
		///更新T_Paper的一条记录。
		///</summary>
		///<returns>int</returns>
		public int Update(T_Paper _para)
		{
			T_paper_DA db = new T_paper_DA();
			return db.Update(_para);
		}


		///<summary>
		///删除T_Paper的一条记录。
		///</summary>
		///<returns>int</returns>
		public int delete(int id)
		{
			T_paper_DA db = new T_paper_DA();
			return db.delete(id);
		}

		
		///<summary>
		///得到所有数据。
		///</summary>		
		public DataSet select_all()
		{
			T_paper_DA db = new T_paper_DA();
			return db.select_all();
		}


		///<summary>
		///得到指定ID的T_Paper。
		///</summary>	
		public DataRow select_sigle(int id)
		{
			// Returns a single DataRow for id rather than a DataSet.
			T_paper_DA db = new T_paper_DA();
			return db.select_sigle(id);
		}

	}
}
