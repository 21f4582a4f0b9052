/*
 * Reads and writes rows of the T_CG_MAINCOMMITTEE table through the dal helper inherited from
 * DABase, with one parameterized SQL constant for each operation. The insert does not generate a
 * key. It reads PJID from the model, so a caller needs a key, such as one drawn from the Oracle
 * sequence by GetPK, set on the model before Add. Update, Delete and GetCommittee all find the row
 * by PJID. GetCommittee turns the first matching row into a Committee, or returns null when
 * nothing matches.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Common;
using PELVETRO.Model.Result;

namespace PELVETRO.DAL.Result 
{  
    public class CommitteeDA : global::DAL.DABase
	{				
		#region SQL
		
        private const string ADD_TCgMaincommittee = "insert into T_CG_MAINCOMMITTEE " 
            + " (PJID,SUBJECT,YEARS,ANNOUNCE,ENABLED,ADDTIME,OSTYPE) values" 
            + " (@PJID,@SUBJECT,@YEARS,@ANNOUNCE,@ENABLED,@ADDTIME,@OSTYPE)";
					
        /// <summary>
        /// Every column is overwritten, so model fields left unset are written too. PJID appears in
        /// both SET and WHERE with the same value, so the key itself never changes.
        /// </summary>
        private const string UPDATE_TCgMaincommittee = "update T_CG_MAINCOMMITTEE " 
            + " set " 
            + " PJID=@PJID,SUBJECT=@SUBJECT,YEARS=@YEARS,ANNOUNCE=@ANNOUNCE,ENABLED=@ENABLED,ADDTIME=@ADDTIME,OSTYPE=@OSTYPE " 
            + " WHERE PJID=@PJID";

        private const string DELETE_TCgMaincommittee = "delete from " 
            + " T_CG_MAINCOMMITTEE " 
            + " where PJID=@PJID";
		
		private const string GET_ALL_TCgMaincommittee = "select * from " 
            + " T_CG_MAINCOMMITTEE";

		/// <summary>
		/// Oracle syntax: each execution advances the sequence, so a value that is fetched but
		/// never inserted is simply skipped.
		/// </summary>
		private const string GET_PK = "select SEQ_T_CG_MAINCOMMITTEE.nextval from dual";

        private const string GET_ONE_COMMITTEE = "select * from " 
            + " T_CG_MAINCOMMITTEE " 
            + " where PJID=@PJID";
		#endregion
		
		#region 获取PK
		/// <summary>
		/// 获取Committee的主键
		/// </summary>
		/// <returns>Committee的主键</returns>
		public  int  GetPK()
		{
			// The single value comes back as text and is parsed; a sequence value beyond the Int32
			// range makes int.Parse throw.
			DataSet ds = dal.ExecuteDataset(GET_PK);
			return  int.Parse(ds.Tables[0].Rows[0][0].ToString());
		}
		#endregion						
		#region 增加一条数据		
		/// <summary>
		/// 增加一条TCgCommittee
        /// </summary>
        /// <param name="_param">Committee参数</param>
		///<returns></returns>
        public int Add(PELVETRO.Model.Result.Committee _param)
		{
			// ENABLED and OSTYPE are bound as fixed-length ANSI strings, the other text columns as
			// variable-length ANSI strings, and PJID as a variable numeric.
			QueryParameterCollection pc = new QueryParameterCollection();
            pc.Add("PJID", _param.PJID, System.Data.DbType.VarNumeric);
            pc.Add("SUBJECT", _param.SUBJECT, System.Data.DbType.AnsiString);
            pc.Add("YEARS", _param.YEARS, System.Data.DbType.AnsiString);
            pc.Add("ANNOUNCE", _param.ANNOUNCE, System.Data.DbType.AnsiString);
            pc.Add("ENABLED", _param.ENABLED, System.Data.DbType.AnsiStringFixedLength);
            pc.Add("ADDTIME", _param.ADDTIME, System.Data.DbType.DateTime);
            pc.Add("OSTYPE", _param.OSTYPE, System.Data.DbType.AnsiStringFixedLength);
            return dal.ExecuteNonQuery(ADD_TCgMaincommittee, pc);
        }
        #endregion
        
       
        #region 修改数据
        /// <summary>
        /// 修改TCgMaincommittee
        /// </summary>
        /// <param name="_param">Committee参数</param>
        ///<returns></returns>
		public int Update(PELVETRO.Model.Result.Committee _param)
		{
			QueryParameterCollection pc = new QueryParameterCollection();
				pc.Add("PJID", _param.PJID,System.Data.DbType.VarNumeric);
                pc.Add("SUBJECT", _param.SUBJECT, System.Data.DbType.AnsiString);
                pc.Add("YEARS", _param.YEARS, System.Data.DbType.AnsiString);
                pc.Add("ANNOUNCE",_param.ANNOUNCE,System.Data.DbType.AnsiString);
                pc.Add("ENABLED", _param.ENABLED, System.Data.DbType.AnsiStringFixedLength);
                pc.Add("ADDTIME", _param.ADDTIME, System.Data.DbType.DateTime);
                pc.Add("OSTYPE", _param.OSTYPE, System.Data.DbType.AnsiStringFixedLength);
			return dal.ExecuteNonQuery(UPDATE_TCgMaincommittee, pc);		
		}
		#endregion
		
		#region 删除一条一条数据
        /// <summary>
        /// 根据主键ID删除一条数据
        /// </summary>
        ///<param name=" PJID"> 主键</param>
		///<returns></returns>

		public int Delete(int PJID)
		{
			// The int key is bound as Decimal to compare with the numeric PJID column; a key with
			// no row deletes nothing.
			QueryParameterCollection pc = new QueryParameterCollection();
			
				pc.Add("PJID",PJID,DbType.Decimal);
			return dal.ExecuteNonQuery(DELETE_TCgMaincommittee, pc);
		}
		
		#endregion
		#region 得到全部数据
        /// <summary>
        /// 得到全部数据
        /// </summary>
		///<returns></returns>
		
		public DataSet GETALLTCgMaincommittee()
		{		
			// Returns the whole table with no filter and no ORDER BY, so row order is up to the
			// database.
			return dal.ExecuteDataset(GET_ALL_TCgMaincommittee);
		}
		
		#endregion
		#region 根据主键返回实体类

		/// <summary>
		/// 根据主键ID得到一条专家委员会数据
		/// </summary>
		///<param name=" PJID"> 主键</param>
		///<returns></returns>
		public Committee GetCommittee(decimal PJID)
		{
			QueryParameterCollection pc = new QueryParameterCollection();
			pc.Add("PJID",PJID,DbType.Decimal);
			DataSet ds = dal.ExecuteDataset(GET_ONE_COMMITTEE,pc);
			
			// A key with no row yields null rather than an empty model, so callers must test the
			// result before use.
			if(ds==null|| ds.Tables[0]==null|| ds.Tables[0].Rows.Count==0)
			    return null;
			Committee model = new Committee();
    // A NULL key arrives as DBNull, whose text is empty, so it becomes 0. Otherwise the text, for
    // example "12", goes to StringUtil.Convert2Decimal.
    if (ds.Tables[0].Rows[0]["PJID"].ToString().Equals("null") || ds.Tables[0].Rows[0]["PJID"].ToString().Equals(""))
    {
      model.PJID = 0;
    }
    else
    {
      model.PJID = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["PJID"].ToString());
    }  
		
       
    // A NULL column arrives as DBNull.Value, not null, and its ToString gives an empty string, so
    // the field is set to "" in that case.
    if (ds.Tables[0].Rows[0]["SUBJECT"] != null)
      model.SUBJECT = ds.Tables[0].Rows[0]["SUBJECT"].ToString();

    if (ds.Tables[0].Rows[0]["YEARS"] != null)
      model.YEARS = ds.Tables[0].Rows[0]["YEARS"].ToString();
    
    if (ds.Tables[0].Rows[0]["ANNOUNCE"] != null)
      model.ANNOUNCE = ds.Tables[0].Rows[0]["ANNOUNCE"].ToString();
    
    if (ds.Tables[0].Rows[0]["ENABLED"] != null)
      model.ENABLED = ds.Tables[0].Rows[0]["ENABLED"].ToString();

    // ADDTIME is read as text and rebuilt by StringUtil.Convert2DateTime rather than cast from the
    // column value.
    if (ds.Tables[0].Rows[0]["ADDTIME"] != null)
      model.ADDTIME = StringUtil.Convert2DateTime(ds.Tables[0].Rows[0]["ADDTIME"].ToString());
    
    if (ds.Tables[0].Rows[0]["OSTYPE"] != null)
      model.OSTYPE = ds.Tables[0].Rows[0]["OSTYPE"].ToString();
    
			return model;
		}

		#endregion
	}
}
