/*
 * Reads and writes rows of T_XM_EXPERT_REVIEW using the T_CG_EXPERT_REVIEW model. Each row carries
 * a CORD_ID key, committee and project ids, a user id, and evaluation fields. CORD_ID is not drawn
 * from a sequence: the caller supplies it on insert, and on update it is both the match key and a
 * column in the SET list. The content and requirement fields are passed with DbType.Object, and
 * the two score-like fields as Decimal. The single read returns the whole table, with no filter
 * and no order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using HFFramework.Data;
using PELVETRO.Model.Proj;

namespace PELVETRO.DAL.Proj
{
    /// <summary>
    /// 专家评审表DAL
    /// </summary>
    public class EXPERT_REVIEW : global::DAL.DABase
    {

        #region 查询语句

        /// <summary>
        /// 增加
        /// </summary>
        private const string ADD_TCgExpertReview = "insert into T_XM_EXPERT_REVIEW  (CORD_ID,COMMITTEE_SID,PROJECT_ID,USERID,EVALUATION_DUTY,EVALUATION_CONTENT,EVALUATION_REQUIEMENT,EVALUATION_SCORE,RIGHT_OF_EVALUATION_CONTENT) values (@CordId,@CommitteeSid,@ProjectId,@USERID,@EvaluationDuty,@EvaluationContent,@EvaluationRequiement,@EvaluationScore,@RightOfEvaluationContent)";

        /// <summary>
        /// 修改
        /// </summary>
        private const string UPDATE_TCgExpertReview = "update T_XM_EXPERT_REVIEW  set  CORD_ID=@CordId,COMMITTEE_SID=@CommitteeSid,PROJECT_ID=@ProjectId,USERID=@USERID,EVALUATION_DUTY=@EvaluationDuty,EVALUATION_CONTENT=@EvaluationContent,EVALUATION_REQUIEMENT=@EvaluationRequiement,EVALUATION_SCORE=@EvaluationScore,RIGHT_OF_EVALUATION_CONTENT=@RightOfEvaluationContent WHERE CORD_ID=@CordId";

        /// <summary>
        /// 删除
        /// </summary>
        private const string DELETE_TCgExpertReview = "delete from  T_XM_EXPERT_REVIEW  where CORD_ID=@SID";

        /// <summary>
        /// 获取专家评审表信息
        /// </summary>
        private const string GET_ALL_TCgExpertReview = "select * from  T_XM_EXPERT_REVIEW";

        #endregion

        #region 增删改

        /// <summary>
        /// 新增一条数据
        /// </summary>
        public int Add(PELVETRO.Model.Proj.T_CG_EXPERT_REVIEW _param)
        {
            // Parameter names must match the placeholders in the insert text; the caller supplies
            // CordId, the key.
            QueryParameterCollection querypara = new QueryParameterCollection();
            querypara.Add("CordId", _param.CordId, DbType.VarNumeric); 
            querypara.Add("CommitteeSid", _param.CommitteeSid, DbType.VarNumeric); 
            querypara.Add("ProjectId", _param.ProjectId, DbType.VarNumeric); 
            querypara.Add("USERID", _param.USERID, DbType.AnsiString); 
            querypara.Add("EvaluationDuty", _param.EvaluationDuty, DbType.AnsiString); 
            // With DbType.Object the parameter type is left to the provider rather than fixed as a
            // string, for both the content and requirement columns.
            querypara.Add("EvaluationContent", _param.EvaluationContent, DbType.Object); 
            querypara.Add("EvaluationRequiement", _param.EvaluationRequiement, DbType.Object); 
            querypara.Add("EvaluationScore", _param.EvaluationScore, DbType.Decimal); 
            querypara.Add("RightOfEvaluationContent", _param.RightOfEvaluationContent, DbType.Decimal); 
            return dal.ExecuteNonQuery(ADD_TCgExpertReview, querypara);
        }
        
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(PELVETRO.Model.Proj.T_CG_EXPERT_REVIEW _param)
        {
            // CordId picks out the row to change.
            QueryParameterCollection querypara = new QueryParameterCollection();
            // The same CordId parameter fills both the SET list and the WHERE clause, so the key
            // column is written with its own value and cannot be changed through this method.
            querypara.Add("CordId", _param.CordId, DbType.VarNumeric); 
            querypara.Add("CommitteeSid", _param.CommitteeSid, DbType.VarNumeric); 
            querypara.Add("ProjectId", _param.ProjectId, DbType.VarNumeric); 
            querypara.Add("USERID", _param.USERID, DbType.AnsiString); 
            querypara.Add("EvaluationDuty", _param.EvaluationDuty, DbType.AnsiString); 
            querypara.Add("EvaluationContent", _param.EvaluationContent, DbType.Object); 
            querypara.Add("EvaluationRequiement", _param.EvaluationRequiement, DbType.Object); 
            querypara.Add("EvaluationScore", _param.EvaluationScore, DbType.Decimal); 
            querypara.Add("RightOfEvaluationContent", _param.RightOfEvaluationContent, DbType.Decimal); 
            return dal.ExecuteNonQuery(UPDATE_TCgExpertReview, querypara);
        }
        
        /// <summary>
        /// 删除数据
        /// </summary>
        public int Delete(int SID)
        {
            // The placeholder is @SID but the column matched is CORD_ID, so the argument is the
            // CordId of the row to remove.
            QueryParameterCollection querypara = new QueryParameterCollection();
            querypara.Add("SID", SID, DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_TCgExpertReview, querypara);
        }
        #endregion

        #region 查
        
        /// <summary>
        /// 获取评审表所有列表
        /// </summary>
        public DataSet GETALLTCgExpertReview()
        {
            // Every review row, in the order the database returns them.
            return dal.ExecuteDataset(GET_ALL_TCgExpertReview);
        }
   
        #endregion

    }

}
