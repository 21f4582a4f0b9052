/*
 * Manages T_XM_COMMITTEE rows, each recording one review of a project: a score, a review type, an
 * opinion and a time. Rows are keyed by COMMITTEE_SID and tied to a project by PROJECT_ID. Add
 * inserts only the key, drawn from seq_EXPERTCOMMITTEE_id by getExpert_id, together with the
 * project; the evaluation fields are filled in later by Update or Updatefs. XMPSLIST joins
 * committees with projects and expert reviews to list review details, and the GET methods return a
 * single DataRow or null. All statements run through the dal object from DABase.
 */
using System;
using System.Data;
using DAL;
using PELVETRO.Common;
using HFFramework.Data;
using PELVETRO.Model;
using PELVETRO.Model.Proj;

namespace PELVETRO.DAL.Proj
{
    public class ExpertCommitDA : DABase
    {
        #region SQL
        private const string ADD_TCgCommittee = "insert into T_XM_COMMITTEE  (COMMITTEE_SID,PROJECT_ID) values (@CommitteeSid,@ProjectId)";
        
        private const string UPDATE_TCgCommittee = "update T_XM_COMMITTEE  set  COMMITTEE_SID=@CommitteeSid,PROJECT_ID=@ProjectId,EVALUATION_SCORE=@EvaluationScore,EVALUATION_TYPE=@EvaluationType,EVALUATING_OPINION=@EvaluatingOpinion,EVALUATING_TIME=@EvaluatingTime where COMMITTEE_SID=@CommitteeSid";
        
        private const string DELETE_TCgCommittee = "delete from  T_XM_COMMITTEE  where COMMITTEE_SID=@CommitteeSid";
        
        /// <summary>
        /// Lists every committee row with its project name, newest evaluation first. Because this
        /// is an inner join, committee rows whose PROJECT_ID matches no project row are left out.
        /// </summary>
        private const string GET_ALL_TCgCommittee = "select a.COMMITTEE_SID ,b.PROJECT_NAME,a.EVALUATION_SCORE , a.EVALUATION_TYPE ,a.EVALUATING_OPINION,a.EVALUATING_TIME,b.PROJECT_ID from  T_XM_COMMITTEE a,T_XM_PROJECT b where a.PROJECT_ID=b.PROJECT_ID order by a.EVALUATING_TIME desc";

        private const string GET_EXPERT = "select * from  T_XM_COMMITTEE where COMMITTEE_SID=@sid";
        #endregion
        private const string expert_idstr = "select seq_EXPERTCOMMITTEE_id.nextval from dual";

        /// <summary>
        /// The expert name is that of the row's review (c), whose USERID holds the expert apply
        /// row's SID, so each row gets one name.
        /// </summary>
        private const string xmpssql = "select a.PROJECT_NAME,(select EXPERT_NAME from T_XM_EXPERT_APPLY where SID=c.USERID),b.COMMITTEE_SID,b.EVALUATION_TYPE,b.EVALUATING_TIME,b.EVALUATING_OPINION,b.EVALUATION_SCORE from T_XM_PROJECT a,T_XM_COMMITTEE b,T_XM_EXPERT_REVIEW c where a.PROJECT_ID=b.PROJECT_ID and a.PROJECT_ID=c.PROJECT_ID and a.PROJECT_ID=@projid"; //项目的评审全表 
        private const string xmzpssql = "select * from T_XM_COMMITTEE where COMMITTEE_SID=@commid";   //项目的评审空间关系表
        /// <summary>
        /// 项目的评审的专家评审表
        /// </summary>
        public DataSet XMZPSLIST(int commid)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("commid", commid, DbType.Decimal);
            DataSet ds = dal.ExecuteDataset(xmzpssql, parameters);
            if (ds != null) return ds;
            else return null;
        }

        /// <summary>
        /// A projid of 0 lists reviews for all projects; any other value limits the list to that
        /// project. The join pairs every committee row of a project with every review row of it, so
        /// a project with 2 committee rows and 3 reviews yields 6 rows. The all-projects query puts
        /// an extra COMMITTEE_SID first, so its columns sit one place to the right of the
        /// single-project query's.
        /// </summary>
        public DataSet XMPSLIST(int projid)
        {
            if (projid != 0)
            {
                QueryParameterCollection parameters = new QueryParameterCollection();
                parameters.Add("projid", projid, DbType.Decimal);
                DataSet ds = dal.ExecuteDataset(xmpssql, parameters);
                return ds;
            }
            else
                return dal.ExecuteDataset("select b.COMMITTEE_SID,a.PROJECT_NAME,(select EXPERT_NAME from T_XM_EXPERT_APPLY where SID=c.USERID),b.COMMITTEE_SID,b.EVALUATION_TYPE,b.EVALUATING_TIME,b.EVALUATING_OPINION,b.EVALUATION_SCORE  from T_XM_PROJECT a,T_XM_COMMITTEE b,T_XM_EXPERT_REVIEW c where a.PROJECT_ID=b.PROJECT_ID and a.PROJECT_ID=c.PROJECT_ID");
        }
        /// <summary>
        /// 评委会新增
        /// </summary>
        /// <param name="_param">评委会实体类</param>
        /// <returns>返回1成功</returns>
        public int Add(ExpertCommit _param)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            // The new key is drawn here but not returned, because Add returns the insert's result.
            // A caller needing the key can look the row up by ProjectId, for example through
            // GETXMPSCOMMIT.
            parameters.Add("CommitteeSid", getExpert_id(), DbType.VarNumeric);
            parameters.Add("ProjectId", _param.ProjectId, DbType.VarNumeric);

            return dal.ExecuteNonQuery(ADD_TCgCommittee, parameters);
        }

        /// <summary>
        /// 评委会更新
        /// </summary>
        /// <param name="_param">评委会的实体类</param>
        /// <returns>返回1成功</returns>
        public int Update(ExpertCommit _param)
        {
			QueryParameterCollection parameters = new QueryParameterCollection();
            // CommitteeSid is both the row matched and a value set, so it stays the same. Every
            // evaluation column is overwritten from the entity.
            parameters.Add("CommitteeSid", _param.CommitteeSid, DbType.VarNumeric);
            parameters.Add("ProjectId", _param.ProjectId, DbType.VarNumeric);
            parameters.Add("EvaluationScore", _param.EvaluationScore, DbType.Decimal);
            parameters.Add("EvaluationType", _param.EvaluationType, DbType.AnsiString);
            parameters.Add("EvaluatingOpinion", _param.EvaluatingOpinion, DbType.AnsiString);
            parameters.Add("EvaluatingTime", _param.EvaluatingTime, DbType.DateTime);
            return dal.ExecuteNonQuery(UPDATE_TCgCommittee, parameters);

        }
        public System.Data.DataRow GETExpert(int sid)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("sid", sid, DbType.Decimal);
            DataSet ds = dal.ExecuteDataset(GET_EXPERT, parameters);
            if (ds == null || ds.Tables.Count < 1 || ds.Tables[0].Rows.Count < 1) return null;
            else return ds.Tables[0].Rows[0];
        }
        /// <summary>
        /// Finds a committee row by project ID, not by COMMITTEE_SID. If a project has several
        /// rows, it returns the first one the database gives, since the query has no ORDER BY.
        /// </summary>
        public System.Data.DataRow GETXMPSCOMMIT(int sid)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("sid", sid, DbType.Decimal);
            DataSet ds = dal.ExecuteDataset("select * from T_XM_COMMITTEE where PROJECT_ID=@sid", parameters);
            if (ds == null || ds.Tables.Count < 1 || ds.Tables[0].Rows.Count < 1) return null;
            else return ds.Tables[0].Rows[0];
        }
        /// <summary>
        /// 评委会删除
        /// </summary>
        /// <param name="CommitteeSid">评委会Id</param>
        /// <returns>返回1成功</returns>
        public int Delete(int CommitteeSid)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("CommitteeSid", CommitteeSid, DbType.Decimal);

            return dal.ExecuteNonQuery(DELETE_TCgCommittee, parameters);

        }

        /// <summary>
        /// 评委会的绑定方法
        /// </summary>
        public DataSet GETALLTCgCommittee()
        {
            return dal.ExecuteDataset(GET_ALL_TCgCommittee);
        
        }

        /// <summary>
        /// Each call advances seq_EXPERTCOMMITTEE_id and returns the value drawn.
        /// </summary>
        public int getExpert_id()
        {
            int id;
            DataSet ds = new DataSet();
            ds = dal.ExecuteDataset(expert_idstr);
            id = Convert.ToInt32(ds.Tables[0].Rows[0].ItemArray[0]);
            return id;

        }
        /// <summary>
        /// Also draws a new value from the sequence and returns one less. For example, if NEXTVAL
        /// yields 41 it returns 40, and the sequence has still moved on to 41.
        /// </summary>
        public int getExpert_curid()
        {
            int id;
            DataSet ds = new DataSet();
            ds = dal.ExecuteDataset(expert_idstr);
            id = Convert.ToInt32(ds.Tables[0].Rows[0].ItemArray[0]);
            return id - 1;
        }
        /// <summary>
        /// The row must match both the committee key and the project. The float score is sent as
        /// DbType.Single, and the result of ExecuteNonQuery is discarded, so callers get no signal
        /// when no row matched.
        /// </summary>
        public void Updatefs(int cid, int pid, float fs)
        {
            string sql = "update T_XM_COMMITTEE set EVALUATION_SCORE=@fs where COMMITTEE_SID=@cid and PROJECT_ID=@pid";
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("fs", fs, DbType.Single);
            parameters.Add("cid", cid, DbType.Decimal);
            parameters.Add("pid", pid, DbType.Decimal);
            dal.ExecuteNonQuery(sql, parameters);
           
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public ExpertCommitDA()
		{	}
    }
}
