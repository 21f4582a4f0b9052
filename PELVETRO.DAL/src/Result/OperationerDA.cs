/*
 * Reads and writes rows of T_CG_OPERATION through the inherited dal, binding Operationer fields to
 * named SQL parameters. Keys come from the SEQ_T_CG_OPERATION sequence through GetPK, and Add
 * inserts whatever OpId the model already holds. Update and Delete find their row by OP_ID.
 * GetOperationer rebuilds a model from one row and turns empty or NULL numeric columns into 0.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Model.Result;
using PELVETRO.Common;

namespace PELVETRO.DAL.Result
{
	// <summary>
	/// (table,view,procedure) "T_CG_OPERATION" use of in DAL
	/// </summary>
	public class OperationerDA:global::DAL.DABase
	{
		#region method
		#region void method
		#region string sql
        private const string ADD_TCgOperation = "insert into T_CG_OPERATION  (OP_ID,REPORT_ID,OPRATION_ID,OPRATION_NAME,STATE,ADD_DATE) values (@OpId,@ReportId,@OprationId,@OprationName,@STATE,@AddDate)";        
        /// <summary>
        /// OP_ID is set to its own value; the row is located by the same OpId.
        /// </summary>
        private const string UPDATE_TCgOperation = "update T_CG_OPERATION  set  OP_ID=@OpId,REPORT_ID=@ReportId,OPRATION_ID=@OprationId,OPRATION_NAME=@OprationName,STATE=@STATE,ADD_DATE=@AddDate  WHERE OP_ID=@OpId";
        private const string DELETE_TCgOperation = "delete from  T_CG_OPERATION  where OP_ID=@OpId";
        /// <summary>
        /// There is no WHERE and no ORDER BY, so this returns every row in whatever order the
        /// database gives.
        /// </summary>
        private const string GET_ALL_TCgOperation = "select * from  T_CG_OPERATION" ;

        private const string GET_PK = "select SEQ_T_CG_OPERATION.nextval from dual";

        private const string GET_ONE_OPERATIONER = "select * from  T_CG_OPERATION  where OP_ID=@OpId";
        #endregion
        /// <summary>
        /// Returns the next sequence value; Add does not call this, so the caller must set OpId
        /// from it first.
        /// </summary>
        public int GetPK()
        {
            DataSet ds = this.dal.ExecuteDataset(GET_PK);
            // The value is parsed from its text form, so a sequence value beyond the int range
            // makes int.Parse throw an OverflowException.
            return int.Parse(ds.Tables[0].Rows[0][0].ToString());
        }
		/// <summary>
		/// 增加一条数据
		/// </summary>
        public int Add(PELVETRO.Model.Result.Operationer _param)
		{
            QueryParameterCollection querys = new QueryParameterCollection();
            // Each name added here must match a placeholder in ADD_TCgOperation once the @ sign is
            // dropped. A mismatch leaves that placeholder unbound.
            querys.Add("OpId", _param.OpId, DbType.VarNumeric);
            querys.Add("ReportId", _param.ReportId, DbType.VarNumeric);
            querys.Add("OprationId", _param.OprationId, DbType.VarNumeric);
            querys.Add("OprationName", _param.OprationName, DbType.AnsiString);
            querys.Add("STATE", _param.STATE, DbType.VarNumeric);
            querys.Add("AddDate", _param.AddDate, DbType.DateTime);

			return this.dal.ExecuteNonQuery(ADD_TCgOperation,querys);
		}	
		/// <summary>
		/// 修改一条数据
		/// </summary>
        public int Update(PELVETRO.Model.Result.Operationer _param)
		{
            QueryParameterCollection querys = new QueryParameterCollection();
            // Every column is overwritten from _param. Fields the caller did not fill are written
            // as the model holds them; they are not left unchanged.
            querys.Add("OpId", _param.OpId, DbType.VarNumeric);
            querys.Add("ReportId", _param.ReportId, DbType.VarNumeric);
            querys.Add("OprationId", _param.OprationId, DbType.VarNumeric);
            querys.Add("OprationName", _param.OprationName, DbType.AnsiString);
            querys.Add("STATE", _param.STATE, DbType.VarNumeric);
            querys.Add("AddDate", _param.AddDate, DbType.DateTime);
           
			return this.dal.ExecuteNonQuery(UPDATE_TCgOperation,querys);
		}	
		/// <summary>
		/// 删除一条数据
		/// </summary>
        ///--操作表ID
        public int Delete(int OpId)
		{
			QueryParameterCollection querys=new QueryParameterCollection();
			// The key is bound as Decimal, matching the decimal key that GetOperationer takes.
			querys.Add("OpId", OpId, DbType.Decimal);
			return this.dal.ExecuteNonQuery(DELETE_TCgOperation,querys);
		}
		#endregion
		#region DataSet method
		/// <summary>
		/// 根据所有数据
		/// </summary>
        public DataSet GETALLTCgOperation()
		{
            return this.dal.ExecuteDataset(GET_ALL_TCgOperation);
		}

        #endregion
        #endregion

       /// <summary>
       /// Maps one operation row to an Operationer, or returns null when no row matches.
       /// </summary>
       public PELVETRO.Model.Result.Operationer GetOperationer(decimal OpId)
        {
            Operationer op = null;
            QueryParameterCollection querys = new QueryParameterCollection();
            querys.Add("OpId", OpId, DbType.Decimal);
            DataSet ds = this.dal.ExecuteDataset(GET_ONE_OPERATIONER,querys);
            // Each of these cases means no matching row, and the caller gets null instead of an
            // empty Operationer.
            if (ds == null || ds.Tables[0] == null || ds.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            else
            {
                op = new Operationer();

                // A database NULL turns into "" through ToString, so NULL and the text "null" both
                // give 0.
                if (ds.Tables[0].Rows[0]["OP_ID"].ToString().Equals("null") || ds.Tables[0].Rows[0]["OP_ID"].ToString().Equals(""))
                {
                    op.OpId = 0;
                }
                else
                {
                    // This branch runs only for non-empty text other than "null". The conversion
                    // is left to StringUtil.Convert2Decimal.
                    op.OpId = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["OP_ID"].ToString());
                }

                // Same rule as for OP_ID: an empty or "null" REPORT_ID becomes 0.
                if (ds.Tables[0].Rows[0]["REPORT_ID"].ToString().Equals("null") || ds.Tables[0].Rows[0]["REPORT_ID"].ToString().Equals(""))
                {
                    op.ReportId = 0;
                }
                else
                {
                    op.ReportId = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["REPORT_ID"].ToString());
                }

                if (ds.Tables[0].Rows[0]["OPRATION_ID"].ToString().Equals("null") || ds.Tables[0].Rows[0]["OPRATION_ID"].ToString().Equals(""))
                {
                    op.OprationId = 0;
                }
                else
                {
                    op.OprationId = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["OPRATION_ID"].ToString());
                }

                // DBNull is not null, so a NULL name becomes an empty string.
                if (ds.Tables[0].Rows[0]["OPRATION_NAME"] != null)
                    op.OprationName = ds.Tables[0].Rows[0]["OPRATION_NAME"].ToString();

                // STATE follows the same rule, so a stored 0 and a NULL state look the same once
                // mapped.
                if (ds.Tables[0].Rows[0]["STATE"].ToString().Equals("null") || ds.Tables[0].Rows[0]["STATE"].ToString().Equals(""))
                {
                    op.STATE = 0;
                }
                else
                {
                    op.STATE = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["STATE"].ToString());
                }

                // A NULL date reaches Convert2DateTime as an empty string.
                if (ds.Tables[0].Rows[0]["ADD_DATE"] != null)
                    op.AddDate = StringUtil.Convert2DateTime(ds.Tables[0].Rows[0]["ADD_DATE"].ToString());


                

                // Both guarded assignments above always run, because a DataRow cell holds DBNull
                // rather than null.
                return op;
            }
        }
	}
}
