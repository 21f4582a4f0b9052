/*
 * Maps T_CG_SBSP rows, keyed by UPID, to and from SubmittedApproval entities. SQL text is held in
 * constants and bound with named parameters through the dal inherited from DABase. GetPK draws a
 * key from an Oracle sequence, and Add and Update write all nine columns from the entity.
 * GetSubmittedApproval rebuilds an entity from the first matching row, reading null numeric
 * columns as 0 and null text columns as empty strings.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Common;
using DAL;

namespace PELVETRO.DAL.Result
{
    /// <summary>
    /// TCgSbsp 的摘要说明
    /// </summary>
    public class SubmittedApprovalDA:DABase
    {
		/// <summary>
		/// 新增的SQL
		/// </summary>
		private const string ADD_TCgSbsp ="insert into T_CG_SBSP  (UPID,SID,ACCEPTID,REPORTEDID,REPORTEDTIME,APPROVALTIME,STATE,OPINION,EVAL_ORDER) values (@UPID,@SID,@ACCEPTID,@REPORTEDID,@REPORTEDTIME,@APPROVALTIME,@STATE,@OPINION,@EvalOrder)";

		/// <summary>
		/// 修改的SQL
		/// </summary>
		private const string UPDATE_TCgSbsp ="update T_CG_SBSP  set  UPID=@UPID,SID=@SID,ACCEPTID=@ACCEPTID,REPORTEDID=@REPORTEDID,REPORTEDTIME=@REPORTEDTIME,APPROVALTIME=@APPROVALTIME,STATE=@STATE,OPINION=@OPINION,EVAL_ORDER=@EvalOrder  WHERE UPID=@UPID";


		/// <summary>
		/// 删除一个对象
		/// </summary>
		private const string DELETE_TCgSbsp = "delete from  T_CG_SBSP  where UPID=@UPID";

		/// <summary>
		/// 返回所有的数据集合的SQL
		/// </summary>
		private const string GET_ALL_TCgSbsp = "select * from  T_CG_SBSP";

		/// <summary>
		/// 获取主键
		/// </summary>
		private const string GET_PK = "select SEQ_T_CG_SBSP.nextval from dual";

		/// <summary>
		/// Selects the rows for one UPID; GetSubmittedApproval reads only the first of them.
		/// </summary>
		private const string GET_ONE_SUBMITTEDAPPROVAL="select * from  T_CG_SBSP  where UPID=@UPID";

		/// <summary>
		/// 创建新的实例
		/// </summary>
		public SubmittedApprovalDA()
		{
		}

		#region Method
		/// <summary>
		/// 获取主键
		/// </summary>
		/// <returns></returns>
		public int GetPK()
		{
			// Each call advances the Oracle sequence, so a value drawn but never inserted is
			// skipped for good; the first column of the first row is parsed as int, which throws
			// once the sequence value exceeds int's range.
			DataSet ds = dal.ExecuteDataset(SubmittedApprovalDA.GET_PK);
			return int.Parse(ds.Tables[0].Rows[0][0].ToString());
		}
		#endregion

		#region "DataBase Access Communication Private Method"
		
		/// <summary>
		/// 在数据尾部添加数据操作。
		/// </summary>
		/// <param name="_param">entity object</param>
		/// <returns>Entity class.</returns>
		public int Add(PELVETRO.Model.Result.SubmittedApproval _param)
		{
			QueryParameterCollection param = new QueryParameterCollection();
			// Add writes whatever UPID the entity holds and generates none; GetPK is the
			// sequence-backed key source in this class.
			param.Add("UPID",_param.UPID, DbType.VarNumeric);
			param.Add("SID",_param.SID, DbType.VarNumeric);
			param.Add("ACCEPTID",_param.ACCEPTID, DbType.VarNumeric);
			param.Add("REPORTEDID",_param.REPORTEDID, DbType.VarNumeric);
			param.Add("REPORTEDTIME",_param.REPORTEDTIME, DbType.DateTime);
			param.Add("APPROVALTIME",_param.APPROVALTIME, DbType.DateTime);
			param.Add("STATE",_param.STATE, DbType.AnsiStringFixedLength);
			param.Add("OPINION",_param.OPINION, DbType.AnsiString);
			// The parameter name EvalOrder must match the @EvalOrder placeholder in the SQL, not
			// the column name EVAL_ORDER.
			param.Add("EvalOrder",_param.EvalOrder, DbType.VarNumeric);
			 return dal.ExecuteNonQuery(SubmittedApprovalDA.ADD_TCgSbsp, param);
		}
		

		/// <summary>
		/// create by the codeSmith
		/// </summary>
		/// <param name="_param"></param>
		/// <returns></returns>
		public int Update(PELVETRO.Model.Result.SubmittedApproval _param)
		{
			QueryParameterCollection param = new QueryParameterCollection();
			// Every column is rewritten from the entity, with UPID used in both SET and WHERE, so
			// fields left unset on the entity overwrite the stored values; the result is 0 when no
			// row has that UPID.
			param.Add("UPID",_param.UPID, DbType.VarNumeric);
			param.Add("SID",_param.SID, DbType.VarNumeric);
			param.Add("ACCEPTID",_param.ACCEPTID, DbType.VarNumeric);
			param.Add("REPORTEDID",_param.REPORTEDID, DbType.VarNumeric);
			param.Add("REPORTEDTIME",_param.REPORTEDTIME, DbType.DateTime);
			param.Add("APPROVALTIME",_param.APPROVALTIME, DbType.DateTime);
			param.Add("STATE",_param.STATE, DbType.AnsiStringFixedLength);
			param.Add("OPINION",_param.OPINION, DbType.AnsiString);
			param.Add("EvalOrder",_param.EvalOrder, DbType.VarNumeric);
			 return dal.ExecuteNonQuery(SubmittedApprovalDA.UPDATE_TCgSbsp, param );
		}

		/// <summary>
		/// create by the codeSmith
		/// </summary>
		/// <param name="UPID"></param>
		/// <returns></returns>
		public int Delete(int UPID)
		{
			QueryParameterCollection param = new QueryParameterCollection();
			// Returns the number of rows deleted, 0 when the UPID is absent.
			param.Add("UPID", UPID, DbType.Decimal);			
            return dal.ExecuteNonQuery(SubmittedApprovalDA.DELETE_TCgSbsp, param);
		}
		#endregion

		#region "DataBase Access Communication Public Method"


		/// <summary>
		/// 重载，返回数据集相应的实体类
		/// </summary>
		/// <returns></returns>
		public DataSet GETALLTCgSbsp()
		{
			// Returns the whole table with no filter or ordering.
			return dal.ExecuteDataset(SubmittedApprovalDA.GET_ALL_TCgSbsp);
		}

    /// <summary>
    /// 根据UPID返回一条上报审批信息
    /// </summary>
    /// <param name="UPID"></param>
    /// <returns>Entity class.</returns>
    public PELVETRO.Model.Result.SubmittedApproval GetSubmittedApproval(decimal UPID)
    {
        QueryParameterCollection param = new QueryParameterCollection();
        param.Add("UPID",UPID, DbType.Decimal);
        DataSet ds = dal.ExecuteDataset(SubmittedApprovalDA.GET_ONE_SUBMITTEDAPPROVAL, param);
        // An empty result yields null, so callers must test for null; if several rows match, only
        // the first is used.
        if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count != 0)
        {
            PELVETRO.Model.Result.SubmittedApproval _param = new PELVETRO.Model.Result.SubmittedApproval();

            // A database null reaches this test as "" because DBNull's ToString returns an empty
            // string, and it becomes 0; the literal text "null" is treated the same way.
            if(ds.Tables[0].Rows[0]["UPID"].ToString().Equals("null") ||
               ds.Tables[0].Rows[0]["UPID"].ToString().Equals(""))
            {
                _param.UPID=(decimal)0;
            }
            else
            {
           _param.UPID=StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["UPID"].ToString());
            }
            if(ds.Tables[0].Rows[0]["SID"].ToString().Equals("null") ||
               ds.Tables[0].Rows[0]["SID"].ToString().Equals(""))
            {
                _param.SID=(decimal)0;
            }
            else
            {
           _param.SID=StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["SID"].ToString());
            }
            if(ds.Tables[0].Rows[0]["ACCEPTID"].ToString().Equals("null") ||
               ds.Tables[0].Rows[0]["ACCEPTID"].ToString().Equals(""))
            {
                _param.ACCEPTID=(decimal)0;
            }
            else
            {
           _param.ACCEPTID=StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["ACCEPTID"].ToString());
            }
            if(ds.Tables[0].Rows[0]["REPORTEDID"].ToString().Equals("null") ||
               ds.Tables[0].Rows[0]["REPORTEDID"].ToString().Equals(""))
            {
                _param.REPORTEDID=(decimal)0;
            }
            else
            {
           _param.REPORTEDID=StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["REPORTEDID"].ToString());
            }
            // The date columns are passed to Convert2DateTime as text, so a null date reaches it
            // as an empty string.
            if(ds.Tables[0].Rows[0]["REPORTEDTIME"]!=null)
                _param.REPORTEDTIME=StringUtil.Convert2DateTime(ds.Tables[0].Rows[0]["REPORTEDTIME"].ToString());
            if(ds.Tables[0].Rows[0]["APPROVALTIME"]!=null)
                _param.APPROVALTIME=StringUtil.Convert2DateTime(ds.Tables[0].Rows[0]["APPROVALTIME"].ToString());
            // STATE and OPINION are copied as text, and a null column becomes an empty string.
            if(ds.Tables[0].Rows[0]["STATE"]!=null)
                _param.STATE=ds.Tables[0].Rows[0]["STATE"].ToString();
            if(ds.Tables[0].Rows[0]["OPINION"]!=null)
                _param.OPINION=ds.Tables[0].Rows[0]["OPINION"].ToString();
            // EVAL_ORDER follows the same null-or-empty-to-0 rule as the key columns and is stored
            // in the EvalOrder property.
            if(ds.Tables[0].Rows[0]["EVAL_ORDER"].ToString().Equals("null") ||
               ds.Tables[0].Rows[0]["EVAL_ORDER"].ToString().Equals(""))
            {
                _param.EvalOrder=(decimal)0;
            }
            else
            {
                _param.EvalOrder = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["EVAL_ORDER"].ToString());
            }

            return _param;
        }
        else
            return null;
          }


		#endregion
    }
}
