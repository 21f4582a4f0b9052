using System.Data;
using System.Data.SqlClient;
using PELVETRO.DAL.PERSON;
using PELVETRO.Model.PERSON;

namespace PELVETRO.BLL.PERSON
{
	/// <summary>
	/// T_RL_PATENT_BL 的摘要说明。
	/// </summary>
	public class T_RL_PATENT_BL
	{
		/// <summary>
		/// Holds no state; every call builds a new T_RL_PATENT_DA and returns its result as is.
		/// </summary>
		public T_RL_PATENT_BL()
		{
		}		

		///<summary>
		///增加T_RL_PATENT的一条记录。
		///</summary>		
		///<returns>int</returns>
		public int Add(T_RL_PATENT _param)
		{
			T_RL_PATENT_DA db = new T_RL_PATENT_DA();
			return db.Add(_param);
		}

		///<returns>int</returns>
		public int Update(T_RL_PATENT _param)
		{
			T_RL_PATENT_DA db = new T_RL_PATENT_DA();
			return db.Update( _param);
		}
		

		///<summary>
		///删除T_RL_PATENT的一条记录。
		///</summary>
		///<returns>int </returns>
		public int Delete(int ID)
		{
			T_RL_PATENT_DA db = new T_RL_PATENT_DA();
			return db.Delete(ID);
		}
		

				
		///<summary>
		///得到T_RL_PATENT所有数据。
		///</summary>
		///<returns>DataSet</returns>
		public DataSet GETALLTRlPatent(int SID)
		{
			T_RL_PATENT_DA db = new T_RL_PATENT_DA();
			return db.GETALLTRlPatent(SID);
		}
		

		///<summary>
		///得到指定ID的T_RL_PATENT。
		///</summary>
		///<param name="SID">SID</param>
		///<returns></returns>
		public DataRow GETTRlPatent(int ID)
		{
			T_RL_PATENT_DA db = new T_RL_PATENT_DA();
			return db.GETTRlPatent(ID);
		}
		
	}
}
