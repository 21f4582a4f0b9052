/*
 * Maps T_CG_ZJJDPS rows to and from ExpertAssessment objects through the inherited dal. Keys come
 * from an Oracle sequence via GetPK. Add and Update bind every column by name and run a non-query,
 * Delete and the single-row read filter on CORD_ID, and GETALLTCgZjjdps returns the whole table.
 * GetExpertAssessment turns the first matching row into an entity, reading empty numeric columns
 * as 0.
 */
using System;
using System.Data;
using System.Data.Common;
using HFFramework.Data;
using PELVETRO.Common;
using PELVETRO.Model.Result;
namespace PELVETRO.DAL.Result
{
	/// <summary>
	/// 数据访问类:ExpertAssessmentDA
	/// </summary>
	public class ExpertAssessmentDA:global::DAL.DABase
    {
		#region SQL
		/// <summary>
		/// Placeholders match the names bound in Add without the @ prefix, and the column list and
		/// values list must stay in the same order.
		/// </summary>
		private const string ADD_TCgZjjdps = "insert into T_CG_ZJJDPS " +
				" (CORD_ID,COMMITTEE_SID,SID,EVALUATION_CONTENT,EVALUATION_REQUIEMENT,EVALUATION_SCORE,RIGHT_OF_EVALUATION_CONTENT,OSTYPE,EVALUATION_DATE) "+
		        " values (@CordId,@CommitteeSid,@SID,@EvaluationContent,@EvaluationRequiement,@EvaluationScore,@RightOfEvaluationContent,@OSTYPE,@EvaluationDate)";

        /// <summary>
        /// CORD_ID is both set and used in the WHERE clause from the same parameter, so an update
        /// rewrites the other columns but cannot change the key.
        /// </summary>
        private const string UPDATE_TCgZjjdps = "update T_CG_ZJJDPS " +
                " set  CORD_ID=@CordId,COMMITTEE_SID=@CommitteeSid,SID=@SID,EVALUATION_CONTENT=@EvaluationContent,EVALUATION_REQUIEMENT=@EvaluationRequiement,EVALUATION_SCORE=@EvaluationScore,RIGHT_OF_EVALUATION_CONTENT=@RightOfEvaluationContent,OSTYPE=@OSTYPE,EVALUATION_DATE=@EvaluationDate "+
		        " WHERE CORD_ID=@CordId";

        private const string DELETE_TCgZjjdps = "delete from  T_CG_ZJJDPS  where CORD_ID=@CordId";

        private const string GET_ALL_TCgZjjdps = "select * from  T_CG_ZJJDPS";

		/// <summary>
		/// Each call advances the Oracle sequence, so a fetched value is used up even if the insert
		/// that uses it never runs.
		/// </summary>
		private const string GET_PK = "select SEQ_T_CG_ZJJDPS.nextval from dual";

        private const string GET_ONE_EXPERTASSESSMENT = "select * from  T_CG_ZJJDPS  where CORD_ID=@CordId";
		#endregion

		#region 获取新主键
		
		/// <summary>
		/// 从序列中获取新ID
		/// </summary>
		/// <returns></returns>
		public int GetPK()
		{
			DataSet ds= dal.ExecuteDataset(GET_PK);           
			// Reads the first cell of the first row; int.Parse throws if the sequence value
			// exceeds the int range.
			return int.Parse(ds.Tables[0].Rows[0][0].ToString());
		}
		
		#endregion

		#region 插入
		/// <summary>
		/// 插入一个实体类
		/// </summary>
		/// <param name="_param">ExpertAssessment实体类</param>
		/// <returns></returns>
		public  int  Add(ExpertAssessment _param)
		{
			// Every column is bound, including CordId, so the caller must set the key before
			// inserting.
			QueryParameterCollection  parms=new QueryParameterCollection ();
			parms.Add("CordId", _param.CordId, DbType.VarNumeric); 
			parms.Add("CommitteeSid", _param.CommitteeSid, DbType.VarNumeric); 
			parms.Add("SID", _param.SID, DbType.VarNumeric); 
			parms.Add("EvaluationContent", _param.EvaluationContent, DbType.AnsiString); 
			parms.Add("EvaluationRequiement", _param.EvaluationRequiement, DbType.AnsiString); 
			parms.Add("EvaluationScore", _param.EvaluationScore, DbType.VarNumeric); 
			parms.Add("RightOfEvaluationContent", _param.RightOfEvaluationContent, DbType.VarNumeric); 
			parms.Add("OSTYPE", _param.OSTYPE, DbType.AnsiStringFixedLength); 
			parms.Add("EvaluationDate", _param.EvaluationDate, DbType.DateTime); 

            return dal.ExecuteNonQuery(ADD_TCgZjjdps,  parms);
		}
		#endregion


		#region 更新
		/// <summary>
		/// 更新一个实体类
		/// </summary>
		/// <param name="_param">ExpertAssessment实体类</param>
		/// <returns></returns>
		public  int  Update(ExpertAssessment _param)
		{
			// Binds the same nine values as Add, with CordId selecting the row to change.
			QueryParameterCollection  parms=new QueryParameterCollection ();
			parms.Add("CordId", _param.CordId, DbType.VarNumeric); 
			parms.Add("CommitteeSid", _param.CommitteeSid, DbType.VarNumeric); 
			parms.Add("SID", _param.SID, DbType.VarNumeric); 
			parms.Add("EvaluationContent", _param.EvaluationContent, DbType.AnsiString); 
			parms.Add("EvaluationRequiement", _param.EvaluationRequiement, DbType.AnsiString); 
			parms.Add("EvaluationScore", _param.EvaluationScore, DbType.VarNumeric); 
			parms.Add("RightOfEvaluationContent", _param.RightOfEvaluationContent, DbType.VarNumeric); 
			parms.Add("OSTYPE", _param.OSTYPE, DbType.AnsiStringFixedLength); 
			parms.Add("EvaluationDate", _param.EvaluationDate, DbType.DateTime); 

            // A CordId with no matching row changes nothing.
            return dal.ExecuteNonQuery(UPDATE_TCgZjjdps ,parms);
		}
		
		#endregion

		#region 删除
		/// <summary>
		/// 依据ExpertAssessment实体类(键：ID)删除一条ExpertAssessment
		/// </summary>
		/// <param name="CordId">ExpertAssessment实体类中的ID参数，唯一标识值</param>
		/// <returns></returns>
		public  int Delete(int CordId)
		{
		    QueryParameterCollection parms=new QueryParameterCollection();
            // The int argument is bound as Decimal to match CORD_ID; GetExpertAssessment takes a
            // decimal key instead.
            parms.Add("CordId", CordId, DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_TCgZjjdps, parms);
		}
		#endregion


		#region 取得所有，一般用做加载时绑定数据
		
		
		/// <summary>
		/// 取得所有ExpertAssessment，返回DataSet
		/// </summary>	
		/// <returns></returns>
		public DataSet GETALLTCgZjjdps()
		{
            // No filter or ordering: returns every row in whatever order the database yields.
            return dal.ExecuteDataset(GET_ALL_TCgZjjdps);           	
		}
						
		#endregion

        #region 依据ID得到视图对象ExpertAssessment实体类
        
        /// <summary>
        /// 依据ID得到视图对象ExpertAssessment实体类
        /// </summary>
        /// <param name="CordId">ExpertAssessment实体类中的ID参数，唯一标识值</param>
        /// <returns></returns>
        public ExpertAssessment GetExpertAssessment(decimal CordId)
        {
            QueryParameterCollection parms = new QueryParameterCollection();
            parms.Add("CordId", CordId, DbType.Decimal);
            DataSet ds = dal.ExecuteDataset(GET_ONE_EXPERTASSESSMENT, parms);
            // No row for the key yields null rather than an empty entity.
            if (ds == null || ds.Tables[0] == null || ds.Tables[0].Rows.Count == 0)
                return null;
            ExpertAssessment ret = new ExpertAssessment();

            // A database NULL comes back as DBNull, whose ToString is empty, so that case and the
            // literal text null both set 0; any other text goes to Convert2Decimal.
            if (ds.Tables[0].Rows[0]["CORD_ID"].ToString().Equals("null") || ds.Tables[0].Rows[0]["CORD_ID"].ToString().Equals(""))
            {
                ret.CordId = new decimal(0);
            }
            else
            {
                ret.CordId = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["CORD_ID"].ToString());
            }
            if (ds.Tables[0].Rows[0]["COMMITTEE_SID"].ToString().Equals("null") || ds.Tables[0].Rows[0]["COMMITTEE_SID"].ToString().Equals(""))
            {
                ret.CommitteeSid = new decimal(0);
            }
            else
            {
                ret.CommitteeSid = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["COMMITTEE_SID"].ToString());
            }
            if (ds.Tables[0].Rows[0]["SID"].ToString().Equals("null") || ds.Tables[0].Rows[0]["SID"].ToString().Equals(""))
            {
                ret.SID = new decimal(0);
            }
            else
            {
                ret.SID = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["SID"].ToString());
            }
            // The DataRow indexer returns DBNull.Value, not null, for a NULL column, so this test
            // always passes and a NULL becomes an empty string.
            if (ds.Tables[0].Rows[0]["EVALUATION_CONTENT"] != null)
                ret.EvaluationContent = ds.Tables[0].Rows[0]["EVALUATION_CONTENT"].ToString();
            if (ds.Tables[0].Rows[0]["EVALUATION_REQUIEMENT"] != null)
                ret.EvaluationRequiement = ds.Tables[0].Rows[0]["EVALUATION_REQUIEMENT"].ToString();
            // Same empty-or-null rule as CORD_ID: a NULL score reads as 0.
            if (ds.Tables[0].Rows[0]["EVALUATION_SCORE"].ToString().Equals("null") || ds.Tables[0].Rows[0]["EVALUATION_SCORE"].ToString().Equals(""))
            {
                ret.EvaluationScore = new decimal(0);
            }
            else
            {
                ret.EvaluationScore = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["EVALUATION_SCORE"].ToString());
            }
            if (ds.Tables[0].Rows[0]["RIGHT_OF_EVALUATION_CONTENT"].ToString().Equals("null") || ds.Tables[0].Rows[0]["RIGHT_OF_EVALUATION_CONTENT"].ToString().Equals(""))
            {
                ret.RightOfEvaluationContent = new decimal(0);
            }
            else
            {
                ret.RightOfEvaluationContent = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["RIGHT_OF_EVALUATION_CONTENT"].ToString());
            }
            if (ds.Tables[0].Rows[0]["OSTYPE"] != null)
                ret.OSTYPE = ds.Tables[0].Rows[0]["OSTYPE"].ToString();
            // A NULL date reaches Convert2DateTime as an empty string.
            if (ds.Tables[0].Rows[0]["EVALUATION_DATE"] != null)
                ret.EvaluationDate = StringUtil.Convert2DateTime(ds.Tables[0].Rows[0]["EVALUATION_DATE"].ToString());
            return ret;
        }
        #endregion
    }
}
