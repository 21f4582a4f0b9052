/*
 * Stores and loads rows of table T_CG_JDSQSP through the inherited dal object, keyed by UPID.
 * GetPK draws the next value from the Oracle sequence SEQ_T_CG_JDSQSP, and the caller must place
 * that value in the model before calling Add, because the insert writes UPID exactly as given. Add
 * and Update bind the same nine named parameters from the model, while Delete and
 * GetIdentificationApproval bind only UPID. The reader copies the first returned row into a new
 * model, turning empty or NULL numeric columns into 0.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using PELVETRO.Common;
using HFFramework.Data;

namespace PELVETRO.DAL.Result{
    public class IdentificationApprovalDA:global::DAL.DABase{
		
		  #region SQL语句定义
        private const string ADD_TCgJdsqsp=
			"insert into T_CG_JDSQSP " +
			" (UPID,SID,ACCEPTID,REPORTEDID,REPORTEDTIME,APPROVALTIME,STATE,OPINION,IDENTICATION) values " +
			"(@UPID,@SID,@ACCEPTID,@REPORTEDID,@REPORTEDTIME,@APPROVALTIME,@STATE,@OPINION,@IDENTICATION)";
			
		/// <summary>
		/// UPID appears in both SET and WHERE, so the row is found by the model's UPID and that key
		/// is written back unchanged. The other eight columns are all overwritten with whatever the
		/// model holds.
		/// </summary>
		private const string UPDATE_TCgJdsqsp =
			"update T_CG_JDSQSP " +
			" set " +
			" UPID=@UPID,SID=@SID,ACCEPTID=@ACCEPTID,REPORTEDID=@REPORTEDID,REPORTEDTIME=@REPORTEDTIME,APPROVALTIME=@APPROVALTIME,STATE=@STATE,OPINION=@OPINION,IDENTICATION=@IDENTICATION " +
			" WHERE UPID=@UPID";
		private const string DELETE_TCgJdsqsp="delete from " +
			" T_CG_JDSQSP " +
			" where UPID=@UPID";
		private const string GET_ALL_TCgJdsqsp=
			"select * from " +
			" T_CG_JDSQSP";
		/// <summary>
		/// Oracle syntax: every call to nextval advances the sequence, so each GetPK call uses up
		/// one value even if no insert follows.
		/// </summary>
		private const string GET_PK="select SEQ_T_CG_JDSQSP.nextval from dual";
		private const string GET_ONE_IDENTIFICATIONAPPROVAL=
			"select * from " +
			" T_CG_JDSQSP " +
			" where UPID=@UPID";							
		#endregion

		
		/// <summary>
		/// 获取主键
		/// </summary>
		/// <returns></returns>
		public int GetPK()
		{
			// Reads the single value from the first cell of the first table, going through its
			// string form; int.Parse throws if the sequence value exceeds Int32.MaxValue.
			DataSet ds = dal.ExecuteDataset(GET_PK);
			return int.Parse(ds.Tables[0].Rows[0][0].ToString());
		}
		
		/// <summary>
        /// 添加认定审批对象
        /// </summary>
		/// <param name="_param">认定审批对象对象.</param>
		/// <returns>Int.</returns>
		public int Add(PELVETRO.Model.Result.IdentificationApproval _param)
        {
           HFFramework.Data.QueryParameterCollection p = new HFFramework.Data.QueryParameterCollection();
		   // UPID is not generated here, so set it first, for example from GetPK; otherwise the
		   // insert stores whatever UPID the model already holds.
		   p.Add("UPID", _param.UPID, DbType.VarNumeric);
			p.Add("SID", _param.SID, DbType.VarNumeric);
			p.Add("ACCEPTID", _param.ACCEPTID, DbType.VarNumeric);
			p.Add("REPORTEDID", _param.REPORTEDID, DbType.VarNumeric);
			p.Add("REPORTEDTIME", _param.REPORTEDTIME, DbType.DateTime);
			p.Add("APPROVALTIME", _param.APPROVALTIME, DbType.DateTime);
			p.Add("STATE", _param.STATE, DbType.AnsiStringFixedLength);
			p.Add("OPINION", _param.OPINION, DbType.AnsiString);
			p.Add("IDENTICATION", _param.IDENTICATION, DbType.VarNumeric);

            return dal.ExecuteNonQuery (ADD_TCgJdsqsp, p);
        }		
        		
		/// <summary>
        /// 更新认定审批对象
        /// </summary>
		/// <param name="_param">要更新的认定审批对象对象.</param>
		/// <returns>Int.</returns>
		public int Update(PELVETRO.Model.Result.IdentificationApproval _param)
        {
			
			  HFFramework.Data.QueryParameterCollection p = new HFFramework.Data.QueryParameterCollection();
			// These are the same nine bindings as in Add, and UPID also serves as the WHERE key.
			p.Add("UPID", _param.UPID, DbType.VarNumeric);
			p.Add("SID", _param.SID, DbType.VarNumeric);
			p.Add("ACCEPTID", _param.ACCEPTID, DbType.VarNumeric);
			p.Add("REPORTEDID", _param.REPORTEDID, DbType.VarNumeric);
			p.Add("REPORTEDTIME", _param.REPORTEDTIME, DbType.DateTime);
			p.Add("APPROVALTIME", _param.APPROVALTIME, DbType.DateTime);
			p.Add("STATE", _param.STATE, DbType.AnsiStringFixedLength);
			p.Add("OPINION", _param.OPINION, DbType.AnsiString);
			p.Add("IDENTICATION", _param.IDENTICATION, DbType.VarNumeric);

            return dal.ExecuteNonQuery (UPDATE_TCgJdsqsp, p);
        }
		    
        /// <summary>
        /// 删除认定审批对象
        /// </summary>
		/// <param name="UPID">要删除的认定审批对象的主键.</param>
		/// <returns>Int.</returns>
		public int Delete(int UPID)
        {
			 HFFramework.Data.QueryParameterCollection p = new HFFramework.Data.QueryParameterCollection();
			// The int key is bound as Decimal, which matches the decimal UPID taken by
			// GetIdentificationApproval.
			p.Add("UPID", UPID, DbType.Decimal);
            return dal.ExecuteNonQuery (DELETE_TCgJdsqsp, p);
        }
		
		/// <summary>
        /// 获取认定审批对象(表)
        /// </summary>
		/// <returns>DataSet.</returns>
		public DataSet GETALLTCgJdsqsp()
        {
             return dal.ExecuteDataset (GET_ALL_TCgJdsqsp);
        }
        /// <summary>
        /// Returns a model filled from the first row that matches UPID, or null when the query
        /// yields no rows.
        /// </summary>
        public PELVETRO.Model.Result.IdentificationApproval GetIdentificationApproval(decimal UPID)
        { 
            
            #region 参数设置
            HFFramework.Data.QueryParameterCollection p = new HFFramework.Data.QueryParameterCollection();
            p.Add("UPID", UPID, DbType.Decimal);
            #endregion
            
            DataSet ds = dal.ExecuteDataset(GET_ONE_IDENTIFICATIONAPPROVAL, p);
            
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count>0)
            {
                #region Model赋值
                PELVETRO.Model.Result.IdentificationApproval model = new PELVETRO.Model.Result.IdentificationApproval();
				
                // DBNull.ToString() gives an empty string, so a NULL UPID falls to the else branch
                // and becomes 0. The literal text "null" is handled the same way.
                if (!ds.Tables[0].Rows[0]["UPID"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["UPID"].ToString().Equals("")) {
					model.UPID= StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["UPID"].ToString());
				} else {
					model.UPID=0;
				}
				
                if (!ds.Tables[0].Rows[0]["SID"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["SID"].ToString().Equals("")) {
					model.SID= StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["SID"].ToString());
				} else {
					model.SID=0;
				}
				
                if (!ds.Tables[0].Rows[0]["ACCEPTID"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["ACCEPTID"].ToString().Equals("")) {
					model.ACCEPTID= StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["ACCEPTID"].ToString());
				} else {
					model.ACCEPTID=0;
				}
				
                if (!ds.Tables[0].Rows[0]["REPORTEDID"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["REPORTEDID"].ToString().Equals("")) {
					model.REPORTEDID= StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["REPORTEDID"].ToString());
				} else {
					model.REPORTEDID=0;
				}
				
                // A database NULL comes back as DBNull.Value, not null, so this test passes for it
                // and Convert2DateTime receives the empty string from ToString.
                if(ds.Tables[0].Rows[0]["REPORTEDTIME"] != null)
                {
                model.REPORTEDTIME=StringUtil.Convert2DateTime(ds.Tables[0].Rows[0]["REPORTEDTIME"].ToString());
                }
				
                if(ds.Tables[0].Rows[0]["APPROVALTIME"] != null)
                {
                model.APPROVALTIME=StringUtil.Convert2DateTime(ds.Tables[0].Rows[0]["APPROVALTIME"].ToString());
                }
				
                // By the same rule, a NULL STATE or OPINION is stored in the model as an empty
                // string.
                if(ds.Tables[0].Rows[0]["STATE"] != null)
                {
                model.STATE=ds.Tables[0].Rows[0]["STATE"].ToString();
                }
				
                if(ds.Tables[0].Rows[0]["OPINION"] != null)
                {
                model.OPINION=ds.Tables[0].Rows[0]["OPINION"].ToString();
                }
				
                if (!ds.Tables[0].Rows[0]["IDENTICATION"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["IDENTICATION"].ToString().Equals("")) {
					model.IDENTICATION= StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["IDENTICATION"].ToString());
				} else {
					model.IDENTICATION=0;
				}
				
                #endregion
                
                return model;
            }
            else
                return null;
                
    	}  		
    }
}
