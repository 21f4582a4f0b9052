/*
 * Reads and writes rows of T_CG_ZJCGGL. Each row has its own SYSID key and links a COMMITTEE_SID
 * to a SID, with a STATE flag. The pattern matches the other table classes: GetPK takes an Oracle
 * sequence value, Add inserts the SYSID already in the model, and Update, Delete and
 * GetExpertJoinResult locate the row by SYSID. The three numeric columns are read back with the
 * same empty-to-zero rule, and STATE is read as text.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Common;
using PELVETRO.Model.Result;

namespace PELVETRO.DAL.Result 
{  
	public class ExpertJoinResultDA:global::DAL.DABase
	{				
		#region SQL
		
		private const string ADD_TCgZjcggl = "insert into T_CG_ZJCGGL " 
					+ " (SYSID,COMMITTEE_SID,SID,STATE) values" 
					+ " (@SYSID,@CommitteeSid,@SID,@STATE)";
					
		/// <summary>
		/// SYSID is both set and matched with one value, so only COMMITTEE_SID, SID and STATE
		/// actually change.
		/// </summary>
		private const string UPDATE_TCgZjcggl = "update T_CG_ZJCGGL " 
					+ " set " 
					+ " SYSID=@SYSID,COMMITTEE_SID=@CommitteeSid,SID=@SID,STATE=@STATE " 
					+ " WHERE SYSID=@SYSID";

		private const string DELETE_TCgZjcggl = "delete from " 
					+ " T_CG_ZJCGGL " 
					+ " where SYSID=@SYSID";
		
		private const string GET_ALL_TCgZjcggl = "select * from " 
					+ " T_CG_ZJCGGL";

		/// <summary>
		/// Each call advances the sequence by one, whether or not the value is later inserted.
		/// </summary>
		private const string GET_PK = "select SEQ_T_CG_ZJCGGL.nextval from dual";
		
		private const string GET_ONE_EXPERTJOINRESULT = "select * from " 
					+ " T_CG_ZJCGGL " 
					+ " where SYSID=@SYSID";
		#endregion
		
		#region 获取PK
		/// <summary>
		/// 获取ExpertJoinResult的主键
		/// </summary>
		/// <returns>ExpertJoinResult的主键</returns>
		public  int  GetPK()
		{
			DataSet ds = dal.ExecuteDataset(GET_PK);
			// The sequence value is parsed as int, so values past Int32.MaxValue throw.
			return  int.Parse(ds.Tables[0].Rows[0][0].ToString());
		}
		#endregion						
		#region 增加一条数据		
		/// <summary>
		/// 增加一条TCgZjcggl
    /// </summary>
    /// <param name="_param">ExpertJoinResult参数</param>
		///<returns></returns>
		public int Add(PELVETRO.Model.Result.ExpertJoinResult _param)
		{
			// All three keys are bound as variable numerics and STATE as a fixed-length ANSI
			// string. No lookup confirms that the referenced COMMITTEE_SID or SID exists.
			QueryParameterCollection pc = new QueryParameterCollection();
				pc.Add("SYSID", _param.SYSID,System.Data.DbType.VarNumeric);
    		pc.Add("CommitteeSid", _param.CommitteeSid,System.Data.DbType.VarNumeric);
    		pc.Add("SID", _param.SID,System.Data.DbType.VarNumeric);
    		pc.Add("STATE", _param.STATE,System.Data.DbType.AnsiStringFixedLength);
			return dal.ExecuteNonQuery(ADD_TCgZjcggl, pc);
        }
        #endregion
        
       
        #region 修改数据
        /// <summary>
        /// 修改TCgZjcggl
        /// </summary>
        /// <param name="_param">ExpertJoinResult参数</param>
        ///<returns></returns>
		public int Update(PELVETRO.Model.Result.ExpertJoinResult _param)
		{
			QueryParameterCollection pc = new QueryParameterCollection();
				pc.Add("SYSID", _param.SYSID,System.Data.DbType.VarNumeric);
    		pc.Add("CommitteeSid", _param.CommitteeSid,System.Data.DbType.VarNumeric);
    		pc.Add("SID", _param.SID,System.Data.DbType.VarNumeric);
    		pc.Add("STATE", _param.STATE,System.Data.DbType.AnsiStringFixedLength);
			return dal.ExecuteNonQuery(UPDATE_TCgZjcggl, pc);		
		}
		#endregion
		
		#region 删除一条一条数据
        /// <summary>
        /// 根据主键ID删除一条数据
        /// </summary>
        ///<param name=" SYSID"> 主键</param>
		///<returns></returns>

		public int Delete(int SYSID)
		{
			QueryParameterCollection pc = new QueryParameterCollection();
			
				// The int key is bound as Decimal; an absent SYSID removes nothing.
				pc.Add("SYSID",SYSID,DbType.Decimal);
			return dal.ExecuteNonQuery(DELETE_TCgZjcggl, pc);
		}
		
		#endregion
		#region 得到全部数据
        /// <summary>
        /// 得到全部数据
        /// </summary>
		///<returns></returns>
		
		public DataSet GETALLTCgZjcggl()
		{		
			// Returns all link rows for every committee, unfiltered.
			return dal.ExecuteDataset(GET_ALL_TCgZjcggl);
		}
		
		#endregion
		#region 根据主键返回实体类

		/// <summary>
		/// 根据主键ID得到一条专家成果关联数据
		/// </summary>
		///<param name=" SYSID"> 主键</param>
		///<returns></returns>
		public ExpertJoinResult GetExpertJoinResult(decimal SYSID)
		{
			QueryParameterCollection pc = new QueryParameterCollection();
			pc.Add("SYSID",SYSID,DbType.Decimal);
			DataSet ds = dal.ExecuteDataset(GET_ONE_EXPERTJOINRESULT,pc);
			
			// No matching row gives null instead of an empty model.
			if(ds==null|| ds.Tables[0]==null|| ds.Tables[0].Rows.Count==0)
			    return null;
			ExpertJoinResult tmodel=new ExpertJoinResult();
    // Each numeric column maps DBNull, whose text is empty, to 0; otherwise text such as "3" is
    // converted with StringUtil.Convert2Decimal.
    if (ds.Tables[0].Rows[0]["SYSID"].ToString().Equals("null")||ds.Tables[0].Rows[0]["SYSID"].ToString().Equals(""))
    {
        tmodel.SYSID = 0;
    }
    else
    {
        tmodel.SYSID = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["SYSID"].ToString());
    }  
		
    if (ds.Tables[0].Rows[0]["COMMITTEE_SID"].ToString().Equals("null")||ds.Tables[0].Rows[0]["COMMITTEE_SID"].ToString().Equals(""))
    {
        tmodel.CommitteeSid = 0;
    }
    else
    {
        tmodel.CommitteeSid = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["COMMITTEE_SID"].ToString());
    }  
		
    if (ds.Tables[0].Rows[0]["SID"].ToString().Equals("null")||ds.Tables[0].Rows[0]["SID"].ToString().Equals(""))
    {
        tmodel.SID = 0;
    }
    else
    {
        tmodel.SID = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["SID"].ToString());
    }  
       
    // A NULL STATE comes back as DBNull.Value and becomes an empty string.
    if (ds.Tables[0].Rows[0]["STATE"] != null)
        tmodel.STATE = ds.Tables[0].Rows[0]["STATE"].ToString();
    
			return tmodel;
		}

		#endregion
	}
}
