/*
 * Reads and writes rows of T_CG_KNOWLEDGE_PATENT. Each row has a PID key and a KID, and
 * KnowledgePatentExtDA uses KID to list all patents of one item. All statements run through the
 * inherited dal helper. GetPK draws the next Oracle sequence value, and Add inserts the PID
 * already set on the model. Update, Delete and GetKnowledgePatent locate a row by PID.
 * GetKnowledgePatent maps empty numeric columns to 0.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Common;
using PELVETRO.Model.Result;

namespace PELVETRO.DAL.Result 
{  
	public class KnowledgePatentDA:global::DAL.DABase
	{				
		#region SQL
		
		private const string ADD_TCgKnowledgePatent = "insert into T_CG_KNOWLEDGE_PATENT " 
					+ " (PID,KID,PATENT_NUMBER,PATENT_NAME) values" 
					+ " (@PID,@KID,@PatentNumber,@PatentName)";
					
		/// <summary>
		/// PID is set to the value it is matched on, so only KID and the two patent fields can
		/// change, and all of them are overwritten.
		/// </summary>
		private const string UPDATE_TCgKnowledgePatent = "update T_CG_KNOWLEDGE_PATENT " 
					+ " set " 
					+ " PID=@PID,KID=@KID,PATENT_NUMBER=@PatentNumber,PATENT_NAME=@PatentName " 
					+ " WHERE PID=@PID";

		private const string DELETE_TCgKnowledgePatent = "delete from " 
					+ " T_CG_KNOWLEDGE_PATENT " 
					+ " where PID=@PID";
		
		private const string GET_ALL_TCgKnowledgePatent = "select * from " 
					+ " T_CG_KNOWLEDGE_PATENT";

		/// <summary>
		/// Each call consumes one sequence value, whether or not it is later inserted.
		/// </summary>
		private const string GET_PK = "select SEQ_T_CG_KNOWLEDGE_PATENT.nextval from dual";
		
		private const string GET_ONE_KNOWLEDGEPATENT = "select * from " 
					+ " T_CG_KNOWLEDGE_PATENT " 
					+ " where PID=@PID";
		#endregion
		
		#region 获取PK
		/// <summary>
		/// 获取KnowledgePatent的主键
		/// </summary>
		/// <returns>KnowledgePatent的主键</returns>
		public  int  GetPK()
		{
			DataSet ds = dal.ExecuteDataset(GET_PK);
			// The value is parsed as int; anything beyond the Int32 range throws.
			return  int.Parse(ds.Tables[0].Rows[0][0].ToString());
		}
		#endregion						
		#region 增加一条数据		
		/// <summary>
		/// 增加一条TCgKnowledgePatent
    /// </summary>
    /// <param name="_param">KnowledgePatent参数</param>
		///<returns></returns>
		public int Add(PELVETRO.Model.Result.KnowledgePatent _param)
		{
			QueryParameterCollection pc = new QueryParameterCollection();
				// PID and KID are bound as variable numerics, and the patent number as an ANSI
				// string, so it is stored as text.
				pc.Add("PID", _param.PID,System.Data.DbType.VarNumeric);
    		pc.Add("KID", _param.KID,System.Data.DbType.VarNumeric);
    		pc.Add("PatentNumber", _param.PatentNumber,System.Data.DbType.AnsiString);
    		pc.Add("PatentName", _param.PatentName,System.Data.DbType.AnsiString);
			return dal.ExecuteNonQuery(ADD_TCgKnowledgePatent, pc);
        }
        #endregion
        
       
        #region 修改数据
        /// <summary>
        /// 修改TCgKnowledgePatent
        /// </summary>
        /// <param name="_param">KnowledgePatent参数</param>
        ///<returns></returns>
		public int Update(PELVETRO.Model.Result.KnowledgePatent _param)
		{
			QueryParameterCollection pc = new QueryParameterCollection();
				pc.Add("PID", _param.PID,System.Data.DbType.VarNumeric);
    		pc.Add("KID", _param.KID,System.Data.DbType.VarNumeric);
    		pc.Add("PatentNumber", _param.PatentNumber,System.Data.DbType.AnsiString);
    		pc.Add("PatentName", _param.PatentName,System.Data.DbType.AnsiString);
			return dal.ExecuteNonQuery(UPDATE_TCgKnowledgePatent, pc);		
		}
		#endregion
		
		#region 删除一条一条数据
        /// <summary>
        /// 根据主键ID删除一条数据
        /// </summary>
        ///<param name=" PID"> 主键</param>
		///<returns></returns>

		public int Delete(int PID)
		{
			QueryParameterCollection pc = new QueryParameterCollection();
			
				// The int key is bound as Decimal; a missing PID deletes no row.
				pc.Add("PID",PID,DbType.Decimal);
			return dal.ExecuteNonQuery(DELETE_TCgKnowledgePatent, pc);
		}
		
		#endregion
		#region 得到全部数据
        /// <summary>
        /// 得到全部数据
        /// </summary>
		///<returns></returns>
		
		public DataSet GETALLTCgKnowledgePatent()
		{		
			// Returns patents of all items together, in no set order.
			return dal.ExecuteDataset(GET_ALL_TCgKnowledgePatent);
		}
		
		#endregion
		#region 根据主键返回实体类

		/// <summary>
		/// 根据主键ID得到一条知识产权数据
		/// </summary>
		///<param name=" PID"> 主键</param>
		///<returns></returns>
		public KnowledgePatent GetKnowledgePatent(decimal PID)
		{
			QueryParameterCollection pc = new QueryParameterCollection();
			pc.Add("PID",PID,DbType.Decimal);
			DataSet ds = dal.ExecuteDataset(GET_ONE_KNOWLEDGEPATENT,pc);
			
			// A PID with no row returns null.
			if(ds==null|| ds.Tables[0]==null|| ds.Tables[0].Rows.Count==0)
			    return null;
			KnowledgePatent tmodel=new KnowledgePatent();
    // DBNull text is empty, so a NULL PID becomes 0. Text such as "15" is converted by
    // StringUtil.Convert2Decimal.
    if (ds.Tables[0].Rows[0]["PID"].ToString().Equals("null")||ds.Tables[0].Rows[0]["PID"].ToString().Equals(""))
    {
        tmodel.PID = 0;
    }
    else
    {
        tmodel.PID = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["PID"].ToString());
    }  
		
    // KID uses the same rule, so a patent with no KID reads back as 0.
    if (ds.Tables[0].Rows[0]["KID"].ToString().Equals("null")||ds.Tables[0].Rows[0]["KID"].ToString().Equals(""))
    {
        tmodel.KID = 0;
    }
    else
    {
        tmodel.KID = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["KID"].ToString());
    }  
       
    // A NULL text column arrives as DBNull.Value, so the field receives an empty string.
    if (ds.Tables[0].Rows[0]["PATENT_NUMBER"] != null)
        tmodel.PatentNumber = ds.Tables[0].Rows[0]["PATENT_NUMBER"].ToString();
    
    if (ds.Tables[0].Rows[0]["PATENT_NAME"] != null)
        tmodel.PatentName = ds.Tables[0].Rows[0]["PATENT_NAME"].ToString();
    
			return tmodel;
		}

		#endregion
	}
}
