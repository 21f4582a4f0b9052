/*
 * Adds one query to CommitteeDA and inherits all of its single-row operations. It lists every
 * T_CG_MAINCOMMITTEE row whose OSTYPE equals a given character, with the highest PJID first.
 */
using System.Data;

using HFFramework.Data;

using PELVETRO.Common;
using PELVETRO.Model.Result;
using PELVETRO.DAL.Result;

namespace PELVETRO.DAL.Result.Ext
{
  public class CommitteeExtDA : CommitteeDA
	{
    #region SQL

		/// <summary>
		/// 通过Ostype得到专家委员会次序列表
		/// </summary>
		private const string GET_Maincommittee_By_Ostype = "select * from " 
							+ " T_CG_MAINCOMMITTEE where OSTYPE=@OSTYPE Order by PJID desc";
		#endregion
		#region GetMaincommitteeByOstype 通过Ostype得到专家委员会次序列表
		/// <summary>
		/// 通过Ostype得到专家委员会次序列表
		/// </summary>
		/// <param name="ostype">类型</param>
		/// <returns>专家委员会列表</returns>
		public DataSet GetMaincommitteeByOstype(char ostype)
		{           
			QueryParameterCollection pc = new QueryParameterCollection();
				// The char is bound as a fixed-length ANSI string, the same type Add uses when
				// writing OSTYPE.
				pc.Add("OSTYPE",ostype ,System.Data.DbType.AnsiStringFixedLength);
      return dal.ExecuteDataset(GET_Maincommittee_By_Ostype, pc);
		}
		#endregion
  }
}
