/*
 * Deletes every T_CG_RESULT_COMMITTEE link tying a given SID to a given PJID, whatever its RCID,
 * so duplicate links for one pair are removed together, using the dal inherited through
 * ResultJoinCommitteeDA.
 */
namespace PELVETRO.DAL.Result.Ext
{
    #region Imports

    using System.Data;
    using System.Data.SqlClient;
    using HFFramework.Data;
    using PELVETRO.Common;
    using PELVETRO.Model.Result;

    #endregion Imports


    /// <summary>
	/// ResultJoinCommitteeExtDA 的摘要说明
	/// </summary>
	public class ResultJoinCommitteeExtDA : ResultJoinCommitteeDA
    {
        const string delete_by_SID_PJID_sql = "delete from T_CG_RESULT_COMMITTEE where SID=@SID and PJID=@PJID";

        public int DeleteBySidAndPjid(decimal SID, decimal PJID)
        {
            QueryParameterCollection collection = new QueryParameterCollection();
            collection.Add("SID", SID, DbType.VarNumeric);
            collection.Add("PJID", PJID, DbType.VarNumeric);
            return dal.ExecuteNonQuery(delete_by_SID_PJID_sql,collection);
        }
    }
}
