/*
 * Reads and writes rows of T_CG_COMMITTEE, where each row has its own COMMITTEE_SID key and
 * carries a PJID, the same key column used by the main committee table. All SQL goes through the
 * inherited dal helper with named parameters. GetPK draws the next value of the table's Oracle
 * sequence. Add inserts whatever CommitteeSid the model holds, so that key must be set first.
 * Update, Delete and GetCommitteePersion find a row by COMMITTEE_SID and never by PJID.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Common;
using PELVETRO.Model.Result;

namespace PELVETRO.DAL.Result 
{  
	public class CommitteePersionDA:global::DAL.DABase
	{				
		#region SQL
		
		private const string ADD_TCgCommittee = "insert into T_CG_COMMITTEE " 
					+ " (COMMITTEE_SID,PJID,DUTY,NAME,SEX,ID_NO,UNIT,PROFESSIONAL_STUIED,PROFESSIONAL_ENGAGED,TITLE,ORDERS,OSTYPE) values" 
					+ " (@CommitteeSid,@PJID,@DUTY,@NAME,@SEX,@IdNo,@UNIT,@ProfessionalStuied,@ProfessionalEngaged,@TITLE,@ORDERS,@OSTYPE)";
					
		/// <summary>
		/// COMMITTEE_SID is set to the same value it is matched on, so the key stays fixed while
		/// every other column, PJID included, is overwritten from the model.
		/// </summary>
		private const string UPDATE_TCgCommittee = "update T_CG_COMMITTEE " 
					+ " set " 
					+ " COMMITTEE_SID=@CommitteeSid,PJID=@PJID,DUTY=@DUTY,NAME=@NAME,SEX=@SEX,ID_NO=@IdNo,UNIT=@UNIT,PROFESSIONAL_STUIED=@ProfessionalStuied,PROFESSIONAL_ENGAGED=@ProfessionalEngaged,TITLE=@TITLE,ORDERS=@ORDERS,OSTYPE=@OSTYPE " 
					+ " WHERE COMMITTEE_SID=@CommitteeSid";

		private const string DELETE_TCgCommittee = "delete from " 
					+ " T_CG_COMMITTEE " 
					+ " where COMMITTEE_SID=@CommitteeSid";
		
		private const string GET_ALL_TCgCommittee = "select * from " 
					+ " T_CG_COMMITTEE";

		/// <summary>
		/// Each call consumes one sequence value whether or not an insert follows.
		/// </summary>
		private const string GET_PK = "select SEQ_T_CG_COMMITTEE.nextval from dual";
		
		private const string GET_ONE_COMMITTEEPERSION = "select * from " 
					+ " T_CG_COMMITTEE " 
					+ " where COMMITTEE_SID=@CommitteeSid";
		#endregion
		
		#region 获取PK
		/// <summary>
		/// 获取CommitteePersion的主键
		/// </summary>
		/// <returns>CommitteePersion的主键</returns>
		public  int  GetPK()
		{
			DataSet ds = dal.ExecuteDataset(GET_PK);
			// The sequence value is read as text and parsed as int; values beyond the Int32 range
			// throw here.
			return  int.Parse(ds.Tables[0].Rows[0][0].ToString());
		}
		#endregion						
		#region 增加一条数据		
		/// <summary>
		/// 增加一条TCgCommittee
    /// </summary>
    /// <param name="_param">CommitteePersion参数</param>
		///<returns></returns>
		public int Add(PELVETRO.Model.Result.CommitteePersion _param)
		{
			// Add and Update build the same twelve parameters, so a new column must be added to
			// both methods and to both SQL strings.
			QueryParameterCollection pc = new QueryParameterCollection();
				pc.Add("CommitteeSid", _param.CommitteeSid,System.Data.DbType.VarNumeric);
    		// PJID is stored as given; nothing here checks that a matching T_CG_MAINCOMMITTEE row
    		// exists.
    		pc.Add("PJID", _param.PJID,System.Data.DbType.VarNumeric);
    		pc.Add("DUTY", _param.DUTY,System.Data.DbType.AnsiString);
    		pc.Add("NAME", _param.NAME,System.Data.DbType.AnsiString);
    		pc.Add("SEX", _param.SEX,System.Data.DbType.AnsiString);
    		pc.Add("IdNo", _param.IdNo,System.Data.DbType.AnsiString);
    		pc.Add("UNIT", _param.UNIT,System.Data.DbType.AnsiString);
    		pc.Add("ProfessionalStuied", _param.ProfessionalStuied,System.Data.DbType.AnsiString);
    		pc.Add("ProfessionalEngaged", _param.ProfessionalEngaged,System.Data.DbType.AnsiString);
    		pc.Add("TITLE", _param.TITLE,System.Data.DbType.AnsiString);
    		// ORDERS is bound as a variable-length ANSI string, so it is sent as text rather than
    		// as a number.
    		pc.Add("ORDERS", _param.ORDERS,System.Data.DbType.AnsiString);
    		pc.Add("OSTYPE", _param.OSTYPE,System.Data.DbType.AnsiStringFixedLength);
			return dal.ExecuteNonQuery(ADD_TCgCommittee, pc);
        }
        #endregion
        
       
        #region 修改数据
        /// <summary>
        /// 修改TCgCommittee
        /// </summary>
        /// <param name="_param">CommitteePersion参数</param>
        ///<returns></returns>
		public int Update(PELVETRO.Model.Result.CommitteePersion _param)
		{
			QueryParameterCollection pc = new QueryParameterCollection();
				pc.Add("CommitteeSid", _param.CommitteeSid,System.Data.DbType.VarNumeric);
    		pc.Add("PJID", _param.PJID,System.Data.DbType.VarNumeric);
    		pc.Add("DUTY", _param.DUTY,System.Data.DbType.AnsiString);
    		pc.Add("NAME", _param.NAME,System.Data.DbType.AnsiString);
    		pc.Add("SEX", _param.SEX,System.Data.DbType.AnsiString);
    		pc.Add("IdNo", _param.IdNo,System.Data.DbType.AnsiString);
    		pc.Add("UNIT", _param.UNIT,System.Data.DbType.AnsiString);
    		pc.Add("ProfessionalStuied", _param.ProfessionalStuied,System.Data.DbType.AnsiString);
    		pc.Add("ProfessionalEngaged", _param.ProfessionalEngaged,System.Data.DbType.AnsiString);
    		pc.Add("TITLE", _param.TITLE,System.Data.DbType.AnsiString);
    		pc.Add("ORDERS", _param.ORDERS,System.Data.DbType.AnsiString);
    		pc.Add("OSTYPE", _param.OSTYPE,System.Data.DbType.AnsiStringFixedLength);
			return dal.ExecuteNonQuery(UPDATE_TCgCommittee, pc);		
		}
		#endregion
		
		#region 删除一条一条数据
        /// <summary>
        /// 根据主键ID删除一条数据
        /// </summary>
        ///<param name=" CommitteeSid"> 主键</param>
		///<returns></returns>

		public int Delete(int CommitteeSid)
		{
			QueryParameterCollection pc = new QueryParameterCollection();
			
				// The int key is bound as Decimal for the numeric column; a missing key deletes no
				// row.
				pc.Add("CommitteeSid",CommitteeSid,DbType.Decimal);
			return dal.ExecuteNonQuery(DELETE_TCgCommittee, pc);
		}
		
		#endregion
		#region 得到全部数据
        /// <summary>
        /// 得到全部数据
        /// </summary>
		///<returns></returns>
		
		public DataSet GETALLTCgCommittee()
		{		
			// Returns every member row of every committee, unfiltered and unordered.
			return dal.ExecuteDataset(GET_ALL_TCgCommittee);
		}
		
		#endregion
		#region 根据主键返回实体类

		/// <summary>
		/// 根据主键ID得到一条委员会成员数据
		/// </summary>
		///<param name=" CommitteeSid"> 主键</param>
		///<returns></returns>
		public CommitteePersion GetCommitteePersion(decimal CommitteeSid)
		{
			QueryParameterCollection pc = new QueryParameterCollection();
			pc.Add("CommitteeSid",CommitteeSid,DbType.Decimal);
			DataSet ds = dal.ExecuteDataset(GET_ONE_COMMITTEEPERSION,pc);
			
			// Returns null when no row has the key, so callers must check before reading fields.
			if(ds==null|| ds.Tables[0]==null|| ds.Tables[0].Rows.Count==0)
			    return null;
			CommitteePersion tmodel=new CommitteePersion();
    // DBNull text is empty, so a NULL key maps to 0. A value such as "7" is converted by
    // StringUtil.Convert2Decimal.
    if (ds.Tables[0].Rows[0]["COMMITTEE_SID"].ToString().Equals("null")||ds.Tables[0].Rows[0]["COMMITTEE_SID"].ToString().Equals(""))
    {
        tmodel.CommitteeSid = 0;
    }
    else
    {
        tmodel.CommitteeSid = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["COMMITTEE_SID"].ToString());
    }  
		
    // PJID follows the same rule: empty or "null" text gives 0, and anything else goes through
    // Convert2Decimal.
    if (ds.Tables[0].Rows[0]["PJID"].ToString().Equals("null")||ds.Tables[0].Rows[0]["PJID"].ToString().Equals(""))
    {
        tmodel.PJID = 0;
    }
    else
    {
        tmodel.PJID = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["PJID"].ToString());
    }  
		
    // Text columns come back as DBNull.Value when NULL, which passes this check, so the field is
    // set to an empty string.
    if (ds.Tables[0].Rows[0]["DUTY"] != null)
        tmodel.DUTY = ds.Tables[0].Rows[0]["DUTY"].ToString();
    
    if (ds.Tables[0].Rows[0]["NAME"] != null)
        tmodel.NAME = ds.Tables[0].Rows[0]["NAME"].ToString();
    
    if (ds.Tables[0].Rows[0]["SEX"] != null)
        tmodel.SEX = ds.Tables[0].Rows[0]["SEX"].ToString();
    
    if (ds.Tables[0].Rows[0]["ID_NO"] != null)
        tmodel.IdNo = ds.Tables[0].Rows[0]["ID_NO"].ToString();
    
    if (ds.Tables[0].Rows[0]["UNIT"] != null)
        tmodel.UNIT = ds.Tables[0].Rows[0]["UNIT"].ToString();
    
    if (ds.Tables[0].Rows[0]["PROFESSIONAL_STUIED"] != null)
        tmodel.ProfessionalStuied = ds.Tables[0].Rows[0]["PROFESSIONAL_STUIED"].ToString();
    
    if (ds.Tables[0].Rows[0]["PROFESSIONAL_ENGAGED"] != null)
        tmodel.ProfessionalEngaged = ds.Tables[0].Rows[0]["PROFESSIONAL_ENGAGED"].ToString();
    
    if (ds.Tables[0].Rows[0]["TITLE"] != null)
        tmodel.TITLE = ds.Tables[0].Rows[0]["TITLE"].ToString();
    
    if (ds.Tables[0].Rows[0]["ORDERS"] != null)
        tmodel.ORDERS = ds.Tables[0].Rows[0]["ORDERS"].ToString();
    
    if (ds.Tables[0].Rows[0]["OSTYPE"] != null)
        tmodel.OSTYPE = ds.Tables[0].Rows[0]["OSTYPE"].ToString();
    
			// The model holds the first row only; the lookup is by key, so at most one row is
			// expected.
			return tmodel;
		}

		#endregion
	}
}
