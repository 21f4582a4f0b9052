/*
 * Forwards add, update, delete and query calls for published records to T_RL_PUBLISHED_DA,
 * creating a new instance inside each method and returning its result unchanged. The class keeps
 * no state, so the calls need no set order.
 */
using System.Data;
using System.Data.SqlClient;
using PELVETRO.DAL.PERSON;
using PELVETRO.Model.PERSON;
namespace PELVETRO.BLL.PERSON
{
	/// <summary>
	/// T_RL_PUBLISHED_BL 的摘要说明。
	/// </summary>
	public class T_RL_PUBLISHED_BL
	{
		public T_RL_PUBLISHED_BL()
		{
		}		

		///<summary>
		///增加T_RL_PUBLISHED的一条记录。
		///</summary>		
		///<returns>int</returns>
		public int Add(T_RL_PUBLISHED _param)
		{
			T_RL_PUBLISHED_DA db = new T_RL_PUBLISHED_DA();
			return db.Add(_param);
		}

		///<returns>int</returns>
		public int Update(T_RL_PUBLISHED _param)
		{
			T_RL_PUBLISHED_DA db = new T_RL_PUBLISHED_DA();
			return db.Update( _param);
		}
		

		///<summary>
		///删除T_RL_PUBLISHED的一条记录。
		///</summary>
		///<returns>int </returns>
		public int Delete(int SID)
		{
			// The argument is named SID but is passed on as the key of the record to delete.
			// Nothing is checked here before the call.
			T_RL_PUBLISHED_DA db = new T_RL_PUBLISHED_DA();
			return db.Delete(SID);
		}
		

				
		///<summary>
		///得到T_RL_PUBLISHED所有数据。
		///</summary>
		///<returns>DataSet</returns>
		public DataSet GETALLTRlPublished(int sid)
		{
			T_RL_PUBLISHED_DA db = new T_RL_PUBLISHED_DA();
			return db. GETALLTRlPublished(sid);
		}
		

		///<summary>
		///得到指定ID的T_RL_PUBLISHED。
		///</summary>
		///<param name="SID">SID</param>
		///<returns></returns>
		public DataRow GETTRlPublished(int ID)
		{
			T_RL_PUBLISHED_DA db = new T_RL_PUBLISHED_DA();
			return db.GETTRlPublished(ID);
		}
		
	}
}
