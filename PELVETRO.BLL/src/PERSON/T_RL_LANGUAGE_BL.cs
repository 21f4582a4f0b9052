/*
 * Passes add, update, delete and list calls for language records straight to a T_RL_LANGUAGE_DA
 * created on each call, and returns its results unchanged.
 */
using System.Data;
using PELVETRO.Model.PERSON;
using PELVETRO.DAL.PERSON;

namespace PELVETRO.BLL.PERSON
{
	public class T_RL_LANGUAGE_BL
	{

		#region 增删改
		#region 添加
		public int Add(T_RL_LANGUAGE _param)
		{
			T_RL_LANGUAGE_DA da = new T_RL_LANGUAGE_DA();
			int rst = 0;
			rst		= da.Add(_param);
			return rst;
		}
		#endregion

		#region  修改
		public int Update(T_RL_LANGUAGE _param)
		{
			T_RL_LANGUAGE_DA da = new T_RL_LANGUAGE_DA();
			int rst = 0;
			rst		= da.Update(_param);
			return rst;
		}
		#endregion

		#region  删除
		public int Delete(int SID)
		{
			T_RL_LANGUAGE_DA da = new T_RL_LANGUAGE_DA();
			int rst = 0;
			rst		= da.Delete(SID);
			return rst;
		}
		#endregion
		#endregion

		#region 添加方面信息
			public DataSet  GETALLTRlLanguage(int SID)
		{
			T_RL_LANGUAGE_DA GETALLTRLLANGUAGE = new T_RL_LANGUAGE_DA();
			// Passes SID unchanged to the data layer's query of the same name.
			return(GETALLTRLLANGUAGE.GETALLTRlLanguage( SID));
			}
			#endregion	
	}
}
