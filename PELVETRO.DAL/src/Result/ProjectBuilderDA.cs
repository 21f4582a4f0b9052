/*
 * Stores and loads rows of T_CG_BUILDER, keyed by SID, through the inherited dal object. GetPK
 * takes the next value from the Oracle sequence SEQ_T_CG_BUILDER, and Add writes SID as the model
 * holds it, so the key must be set before the insert. Add and Update bind fifteen named parameters
 * from the model, Delete and GetProjectBuilder bind only SID, and the reader copies the first
 * matching row into a new model. Parameter names for columns with underscores use camel case, so
 * the SQL text and the p.Add calls must be changed together.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using PELVETRO.Common;
using HFFramework.Data;

namespace PELVETRO.DAL.Result{
    public class ProjectBuilderDA:global::DAL.DABase{
		
		  #region SQL语句定义
        private const string ADD_TCgBuilder=
			"insert into T_CG_BUILDER " +
			" (SID,SOURCE,PROJECT_CODE,STATE_INVESTED,SECTOR,PROVINCIAL,LOCAL,COUNTY,LOCAL_TOTAL,FUND,OWN_FUNDS,BANK_LOANS,FOREIGN_CAPITAL,OTHER,ACTUAL_TOTAL) values " +
			"(@SID,@SOURCE,@ProjectCode,@StateInvested,@SECTOR,@PROVINCIAL,@LOCAL,@COUNTY,@LocalTotal,@FUND,@OwnFunds,@BankLoans,@ForeignCapital,@OTHER,@ActualTotal)";
			
		/// <summary>
		/// The row is picked by SID, which is also set to itself. The other fourteen columns are
		/// all replaced with the model's values.
		/// </summary>
		private const string UPDATE_TCgBuilder =
			"update T_CG_BUILDER " +
			" set " +
			" SID=@SID,SOURCE=@SOURCE,PROJECT_CODE=@ProjectCode,STATE_INVESTED=@StateInvested,SECTOR=@SECTOR,PROVINCIAL=@PROVINCIAL,LOCAL=@LOCAL,COUNTY=@COUNTY,LOCAL_TOTAL=@LocalTotal,FUND=@FUND,OWN_FUNDS=@OwnFunds,BANK_LOANS=@BankLoans,FOREIGN_CAPITAL=@ForeignCapital,OTHER=@OTHER,ACTUAL_TOTAL=@ActualTotal " +
			" WHERE SID=@SID";
		private const string DELETE_TCgBuilder="delete from " +
			" T_CG_BUILDER " +
			" where SID=@SID";
		private const string GET_ALL_TCgBuilder=
			"select * from " +
			" T_CG_BUILDER";
		/// <summary>
		/// Each nextval call advances the Oracle sequence, so every GetPK call uses up one key
		/// whether or not it is ever inserted.
		/// </summary>
		private const string GET_PK="select SEQ_T_CG_BUILDER.nextval from dual";
		private const string GET_ONE_PROJECTBUILDER=
			"select * from " +
			" T_CG_BUILDER " +
			" where SID=@SID";							
		#endregion

		
		/// <summary>
		/// 获取主键
		/// </summary>
		/// <returns></returns>
		public int GetPK()
		{
			DataSet ds = dal.ExecuteDataset(GET_PK);
			// Takes the first cell of the first table through its string form; int.Parse throws if
			// the value does not fit in an int.
			return int.Parse(ds.Tables[0].Rows[0][0].ToString());
		}
		
		/// <summary>
        /// 添加项目建设投入
        /// </summary>
		/// <param name="_param">项目建设投入对象.</param>
		/// <returns>Int.</returns>
		public int Add(PELVETRO.Model.Result.ProjectBuilder _param)
        {
           HFFramework.Data.QueryParameterCollection p = new HFFramework.Data.QueryParameterCollection();
		   // SID is inserted as given, so obtain it from GetPK first when a new key is needed.
		   // SOURCE and ProjectCode are bound as AnsiString, and the other thirteen values, SID
		   // included, are bound as VarNumeric.
		   p.Add("SID", _param.SID, DbType.VarNumeric);
			p.Add("SOURCE", _param.SOURCE, DbType.AnsiString);
			p.Add("ProjectCode", _param.ProjectCode, DbType.AnsiString);
			p.Add("StateInvested", _param.StateInvested, DbType.VarNumeric);
			p.Add("SECTOR", _param.SECTOR, DbType.VarNumeric);
			p.Add("PROVINCIAL", _param.PROVINCIAL, DbType.VarNumeric);
			p.Add("LOCAL", _param.LOCAL, DbType.VarNumeric);
			p.Add("COUNTY", _param.COUNTY, DbType.VarNumeric);
			// LocalTotal and ActualTotal are stored exactly as the model holds them; nothing in
			// this class computes them from other fields.
			p.Add("LocalTotal", _param.LocalTotal, DbType.VarNumeric);
			p.Add("FUND", _param.FUND, DbType.VarNumeric);
			p.Add("OwnFunds", _param.OwnFunds, DbType.VarNumeric);
			p.Add("BankLoans", _param.BankLoans, DbType.VarNumeric);
			p.Add("ForeignCapital", _param.ForeignCapital, DbType.VarNumeric);
			p.Add("OTHER", _param.OTHER, DbType.VarNumeric);
			p.Add("ActualTotal", _param.ActualTotal, DbType.VarNumeric);

            return dal.ExecuteNonQuery (ADD_TCgBuilder, p);
        }		
        		
		/// <summary>
        /// 更新项目建设投入
        /// </summary>
		/// <param name="_param">要更新的项目建设投入对象.</param>
		/// <returns>Int.</returns>
		public int Update(PELVETRO.Model.Result.ProjectBuilder _param)
        {
			
			  HFFramework.Data.QueryParameterCollection p = new HFFramework.Data.QueryParameterCollection();
			// The names here must stay identical to those in Add, because UPDATE_TCgBuilder uses
			// the same @ names, for example @OwnFunds for OWN_FUNDS.
			p.Add("SID", _param.SID, DbType.VarNumeric);
			p.Add("SOURCE", _param.SOURCE, DbType.AnsiString);
			p.Add("ProjectCode", _param.ProjectCode, DbType.AnsiString);
			p.Add("StateInvested", _param.StateInvested, DbType.VarNumeric);
			p.Add("SECTOR", _param.SECTOR, DbType.VarNumeric);
			p.Add("PROVINCIAL", _param.PROVINCIAL, DbType.VarNumeric);
			p.Add("LOCAL", _param.LOCAL, DbType.VarNumeric);
			p.Add("COUNTY", _param.COUNTY, DbType.VarNumeric);
			p.Add("LocalTotal", _param.LocalTotal, DbType.VarNumeric);
			p.Add("FUND", _param.FUND, DbType.VarNumeric);
			p.Add("OwnFunds", _param.OwnFunds, DbType.VarNumeric);
			p.Add("BankLoans", _param.BankLoans, DbType.VarNumeric);
			p.Add("ForeignCapital", _param.ForeignCapital, DbType.VarNumeric);
			p.Add("OTHER", _param.OTHER, DbType.VarNumeric);
			p.Add("ActualTotal", _param.ActualTotal, DbType.VarNumeric);

            return dal.ExecuteNonQuery (UPDATE_TCgBuilder, p);
        }
		    
        /// <summary>
        /// 删除项目建设投入
        /// </summary>
		/// <param name="SID">要删除的项目建设投入的主键.</param>
		/// <returns>Int.</returns>
		public int Delete(int SID)
        {
			 HFFramework.Data.QueryParameterCollection p = new HFFramework.Data.QueryParameterCollection();
			// The int key is bound as Decimal, matching the decimal SID taken by
			// GetProjectBuilder.
			p.Add("SID", SID, DbType.Decimal);
            return dal.ExecuteNonQuery (DELETE_TCgBuilder, p);
        }
		
		/// <summary>
        /// 获取项目建设投入(表)
        /// </summary>
		/// <returns>DataSet.</returns>
		public DataSet GETALLTCgBuilder()
        {
             return dal.ExecuteDataset (GET_ALL_TCgBuilder);
        }
        /// <summary>
        /// Returns a model filled from the first row matching SID, or null when the query returns
        /// no rows.
        /// </summary>
        public PELVETRO.Model.Result.ProjectBuilder GetProjectBuilder(decimal SID)
        { 
            
            #region 参数设置
            HFFramework.Data.QueryParameterCollection p = new HFFramework.Data.QueryParameterCollection();
            p.Add("SID", SID, DbType.Decimal);
            #endregion
            
            DataSet ds = dal.ExecuteDataset(GET_ONE_PROJECTBUILDER, p);
            
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count>0)
            {
                #region Model赋值
                PELVETRO.Model.Result.ProjectBuilder model = new PELVETRO.Model.Result.ProjectBuilder();
				
                // For example, a NULL SID is read as DBNull, whose ToString is the empty string,
                // so model.SID is set to 0. The text "null" also maps to 0.
                if (!ds.Tables[0].Rows[0]["SID"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["SID"].ToString().Equals("")) {
					model.SID= StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["SID"].ToString());
				} else {
					model.SID=0;
				}
				
                // DBNull.Value is not null, so for a NULL SOURCE this branch still runs and stores
                // the empty string. PROJECT_CODE below behaves the same way.
                if(ds.Tables[0].Rows[0]["SOURCE"] != null)
                {
                model.SOURCE=ds.Tables[0].Rows[0]["SOURCE"].ToString();
                }
				
                if(ds.Tables[0].Rows[0]["PROJECT_CODE"] != null)
                {
                model.ProjectCode=ds.Tables[0].Rows[0]["PROJECT_CODE"].ToString();
                }
				
                // Each amount column from here on follows the SID pattern. A NULL OWN_FUNDS, for
                // instance, sets model.OwnFunds to 0 without calling Convert2Decimal.
                if (!ds.Tables[0].Rows[0]["STATE_INVESTED"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["STATE_INVESTED"].ToString().Equals("")) {
					model.StateInvested= StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["STATE_INVESTED"].ToString());
				} else {
					model.StateInvested=0;
				}
				
                if (!ds.Tables[0].Rows[0]["SECTOR"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["SECTOR"].ToString().Equals("")) {
					model.SECTOR= StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["SECTOR"].ToString());
				} else {
					model.SECTOR=0;
				}
				
                if (!ds.Tables[0].Rows[0]["PROVINCIAL"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["PROVINCIAL"].ToString().Equals("")) {
					model.PROVINCIAL= StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["PROVINCIAL"].ToString());
				} else {
					model.PROVINCIAL=0;
				}
				
                if (!ds.Tables[0].Rows[0]["LOCAL"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["LOCAL"].ToString().Equals("")) {
					model.LOCAL= StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["LOCAL"].ToString());
				} else {
					model.LOCAL=0;
				}
				
                if (!ds.Tables[0].Rows[0]["COUNTY"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["COUNTY"].ToString().Equals("")) {
					model.COUNTY= StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["COUNTY"].ToString());
				} else {
					model.COUNTY=0;
				}
				
                // LOCAL_TOTAL is read back as stored, like every other column here, and is not
                // recomputed.
                if (!ds.Tables[0].Rows[0]["LOCAL_TOTAL"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["LOCAL_TOTAL"].ToString().Equals("")) {
					model.LocalTotal= StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["LOCAL_TOTAL"].ToString());
				} else {
					model.LocalTotal=0;
				}
				
                if (!ds.Tables[0].Rows[0]["FUND"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["FUND"].ToString().Equals("")) {
					model.FUND= StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["FUND"].ToString());
				} else {
					model.FUND=0;
				}
				
                if (!ds.Tables[0].Rows[0]["OWN_FUNDS"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["OWN_FUNDS"].ToString().Equals("")) {
					model.OwnFunds= StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["OWN_FUNDS"].ToString());
				} else {
					model.OwnFunds=0;
				}
				
                if (!ds.Tables[0].Rows[0]["BANK_LOANS"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["BANK_LOANS"].ToString().Equals("")) {
					model.BankLoans= StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["BANK_LOANS"].ToString());
				} else {
					model.BankLoans=0;
				}
				
                if (!ds.Tables[0].Rows[0]["FOREIGN_CAPITAL"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["FOREIGN_CAPITAL"].ToString().Equals("")) {
					model.ForeignCapital= StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["FOREIGN_CAPITAL"].ToString());
				} else {
					model.ForeignCapital=0;
				}
				
                if (!ds.Tables[0].Rows[0]["OTHER"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["OTHER"].ToString().Equals("")) {
					model.OTHER= StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["OTHER"].ToString());
				} else {
					model.OTHER=0;
				}
				
                if (!ds.Tables[0].Rows[0]["ACTUAL_TOTAL"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["ACTUAL_TOTAL"].ToString().Equals("")) {
					model.ActualTotal= StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["ACTUAL_TOTAL"].ToString());
				} else {
					model.ActualTotal=0;
				}
				
                #endregion
                
                // The model is returned only when at least one row came back; otherwise the caller
                // gets null and must check for it before use.
                return model;
            }
            else
                return null;
                
    	}  		
    }
}
