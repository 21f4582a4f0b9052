/*
 * Reads and writes T_CG_RESULT_COMMITTEE link rows, each tying a SID to a PJID under its own RCID
 * key. GetPK draws the next RCID from SEQ_T_CG_RESULT_COMMITTEE, and Add and Update bind the three
 * columns. Delete and GetResultJoinCommittee work on one RCID, and each write returns whatever
 * dal.ExecuteNonQuery gives back.
 */
namespace PELVETRO.DAL.Result
{

	#region Imports

using System;
using System.Data;
using HFFramework.Data;
using System.Data.SqlClient;
using PELVETRO.Common;
using PELVETRO.Model.Result;
using global::DAL;

#endregion Imports

	/// <summary>
	/// ResultJoinCommitteeDA 的摘要说明
	/// </summary>
	public class ResultJoinCommitteeDA : DABase
	{
		const string ADD_TCgResultCommittee = "insert into T_CG_RESULT_COMMITTEE  (RCID," +
			"SID," +
			"PJID) values (@RCID," +
			"@SID," +
			"@PJID)";
		/// <summary>
		/// RCID is both set and used to find the row, so only SID and PJID can actually change.
		/// </summary>
		const string UPDATE_TCgResultCommittee = "update T_CG_RESULT_COMMITTEE " +
			" set " +
			" RCID=@RCID," +
			"SID=@SID," +
			"PJID=@PJID " +
			" WHERE RCID=@RCID";
		const string DELETE_TCgResultCommittee = "delete from " + " T_CG_RESULT_COMMITTEE " +
			" where RCID=@RCID";
		const string GET_ALL_TCgResultCommittee = "select * from " + " T_CG_RESULT_COMMITTEE";
		const string GET_PK = "select SEQ_T_CG_RESULT_COMMITTEE.nextval from dual";
		const string GET_ONE_RESULTJOINCOMMITTEE = "select * from " +
			" T_CG_RESULT_COMMITTEE " + " where RCID=@RCID";

		/// <summary>
		/// int.Parse on the sequence text turns "57" into 57, and throws once the value passes
		/// int.MaxValue.
		/// </summary>
		public int GetPK()
		{
			DataSet ds = dal.ExecuteDataset(GET_PK);
			return int.Parse(ds.Tables[0].Rows[0][0].ToString());
		}

		/**添加一个新信息
		 * _param 当前添加的信息
		 */
		public int Add(ResultJoinCommittee _param)
		{
			// RCID is inserted exactly as it is on the model, so it must already hold a key, such
			// as one drawn from GetPK.
			QueryParameterCollection parameters = new QueryParameterCollection();
			parameters.Add("RCID", _param.RCID, DbType.VarNumeric);
			parameters.Add("SID", _param.SID, DbType.VarNumeric);
			parameters.Add("PJID", _param.PJID, DbType.VarNumeric);
			return dal.ExecuteNonQuery(ADD_TCgResultCommittee, parameters);
		}

		/// <summary>
		/// 更新一个信息
		/// </summary>
		/// <param name="_param">当前更新信息</param>
		public int Update(ResultJoinCommittee _param)
		{
			QueryParameterCollection parameters = new QueryParameterCollection();
			parameters.Add("RCID", _param.RCID, DbType.VarNumeric);
			parameters.Add("SID", _param.SID, DbType.VarNumeric);
			parameters.Add("PJID", _param.PJID, DbType.VarNumeric);
			return dal.ExecuteNonQuery(UPDATE_TCgResultCommittee, parameters);
		}

		/// <summary>
		/// 删除一个信息
		/// </summary>
		/// <param name="RCID">RCID</param>
		public int Delete(int RCID)
		{
			QueryParameterCollection parameters = new QueryParameterCollection();
			// The int key is bound as Decimal, and other links for the same SID and PJID are
			// untouched, unlike DeleteBySidAndPjid, which matches on the pair.
			parameters.Add("RCID", RCID, DbType.Decimal);
			return dal.ExecuteNonQuery(DELETE_TCgResultCommittee, parameters);
		}

		/// <summary>
		/// 返回所有信息
		/// </summary>
		/// <returns></returns>
		public DataSet GETALLTCgResultCommittee()
		{
			return dal.ExecuteDataset(GET_ALL_TCgResultCommittee);
		}

        //根据ResultJoinCommittee_RCID获取ResultJoinCommittee
		public ResultJoinCommittee GetResultJoinCommittee(decimal RCID)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("RCID", RCID, DbType.Decimal);
			DataSet DABase = dal.ExecuteDataset(GET_ONE_RESULTJOINCOMMITTEE, parameters);
            // A null DataSet or no matching row returns null rather than an empty object.
            if (DABase == null || DABase.Tables[0] == null || DABase.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            else
            {
				ResultJoinCommittee _param = new ResultJoinCommittee();


                // Each of the three numeric columns maps a NULL, or the literal text null, to 0. A
                // NULL arrives as DBNull, whose ToString is empty. Any other value is converted
                // through StringUtil.Convert2Decimal, so a stored NULL PJID reads back as 0.
                if (DABase.Tables[0].Rows[0]["RCID"].ToString().Equals("null") || DABase.Tables[0].Rows[0]["RCID"].ToString().Equals(""))
                {
                    _param.RCID = 0;
                }
                else
                {

                    _param.RCID = StringUtil.Convert2Decimal(DABase.Tables[0].Rows[0]["RCID"].ToString());
                }
                if (DABase.Tables[0].Rows[0]["SID"].ToString().Equals("null") || DABase.Tables[0].Rows[0]["SID"].ToString().Equals(""))
                {
                    _param.SID = 0;
                }
                else
                {

                    _param.SID = StringUtil.Convert2Decimal(DABase.Tables[0].Rows[0]["SID"].ToString());
                }
                if (DABase.Tables[0].Rows[0]["PJID"].ToString().Equals("null") || DABase.Tables[0].Rows[0]["PJID"].ToString().Equals(""))
                {
                    _param.PJID = 0;
                }
                else
                {

                    _param.PJID = StringUtil.Convert2Decimal(DABase.Tables[0].Rows[0]["PJID"].ToString());
                }
                return _param;
            }
        }
	}
}
