/*
 * Manages expert review rows in T_XM_EXPERT_REVIEW, keyed by CORD_ID, which link a committee, a
 * project and an expert. Add creates a row with only these links and a key drawn from the Oracle
 * sequence seq_EXPERTREVIEW_id, and Update later fills in the evaluation duty, content, score and
 * weight. The listing methods join the reviews to T_XM_EXPERT_APPLY on USERID = SID and to
 * T_XM_PROJECT on PROJECT_ID to show expert and project names. JSFS adds up score times weight for
 * one committee and project. Several queries build their SQL text by appending integers, and most
 * lookups return null when nothing matches.
 */
namespace PELVETRO.DAL.Proj
{
	using PELVETRO.Model.Proj;
	using HFFramework.Data;
	using System;
	using System.Data;

	/// <summary>
	/// Data Access class for T_CG_EXPERT_REVIEW.
	/// </summary>
	public class T_CG_EXPERT_REVIEW : global::DAL.DABase	
	{	
		/// <summary>
		/// Only the key and link columns are inserted; the evaluation columns are written later by
		/// Update.
		/// </summary>
		private const string ADD_TCgExpertReview = "insert into T_XM_EXPERT_REVIEW  (CORD_ID,COMMITTEE_SID,PROJECT_ID,USERID) values (@CordId,@CommitteeSid,@ProjectId,@USERID)";
		
		private const string UPDATE_TCgExpertReview = "update T_XM_EXPERT_REVIEW  set CORD_ID=@CordId,COMMITTEE_SID=@CommitteeSid,PROJECT_ID=@ProjectId,EVALUATION_DUTY=@EvaluationDuty,EVALUATION_CONTENT=@EvaluationContent,EVALUATION_REQUIEMENT=@EvaluationRequiement,EVALUATION_SCORE=@EvaluationScore,RIGHT_OF_EVALUATION_CONTENT=@RightOfEvaluationContent WHERE CORD_Id=@CordId";
		
		private const string DELETE_TCgExpertReview = "delete from  T_XM_EXPERT_REVIEW  where CORD_ID=@SID";
		
		private const string GET_ALL_TCgExpertReview = "select * from  T_XM_EXPERT_REVIEW";

        private const string GET_EXPERT = "select * from  T_XM_EXPERT_REVIEW where CORD_ID=@sid";
		/// <summary>
		/// The text ends with "a.COMMITTEE_SID=", so ZJXMPSLIST appends the committee number
		/// directly after it.
		/// </summary>
		private const string xmpssql="select  a.CORD_ID,a.COMMITTEE_SID,c.PROJECT_NAME,B.EXPERT_NAME,a.EVALUATION_DUTY ,a.EVALUATION_CONTENT,a.EVALUATION_REQUIEMENT,a.EVALUATION_SCORE,a.RIGHT_OF_EVALUATION_CONTENT,c.PROJECT_ID,B.sid from  T_XM_EXPERT_REVIEW a,T_XM_EXPERT_APPLY b,T_XM_PROJECT c where c.PROJECT_ID=a.PROJECT_ID and a.USERID=B.SID and a.COMMITTEE_SID=";
		private const string expert_idstr = "select seq_EXPERTREVIEW_id.nextval from dual";
		/// <summary>
		/// Same join and columns as xmpssql, but it ends in a CORD_ID comparison, for ZJXMPSLIST1.
		/// </summary>
		private const string xmpssql1="select  a.CORD_ID,a.COMMITTEE_SID,c.PROJECT_NAME,B.EXPERT_NAME,a.EVALUATION_DUTY ,a.EVALUATION_CONTENT,a.EVALUATION_REQUIEMENT,a.EVALUATION_SCORE,a.RIGHT_OF_EVALUATION_CONTENT,c.PROJECT_ID,B.sid from  T_XM_EXPERT_REVIEW a,T_XM_EXPERT_APPLY b,T_XM_PROJECT c where c.PROJECT_ID=a.PROJECT_ID and a.USERID=B.SID and a.CORD_ID=";
		
		/// <summary>
		/// 根据委员会ID获得评审组信息
		/// </summary>
		public DataSet ZJXMPSLIST(int COMMITTEESID)
		{
			// Zero means no selection and returns null without querying; any other value, negative
			// ones included, is appended as text, so 12 yields "...a.COMMITTEE_SID=12".
			if(COMMITTEESID!=0)
			{
				DataSet ds;
				ds=this.dal.ExecuteDataset(xmpssql+COMMITTEESID);
				return ds;
			}
			else	return null;	
		}

		/// <summary>
		/// Same as ZJXMPSLIST but filters on one review key; a CORDID of 0 returns null.
		/// </summary>
		public DataSet ZJXMPSLIST1(int CORDID)
		{
			if(CORDID!=0)
			{
				DataSet ds;
				ds=this.dal.ExecuteDataset(xmpssql1+CORDID);
				return ds;
			}
			else	return null;	
		}
		/// <summary>
		/// Inserts a record.
		/// </summary>
		public int Add(PELVETRO.Model.Proj.T_CG_EXPERT_REVIEW _param )
		{
			QueryParameterCollection parms=new QueryParameterCollection();
			// The key is drawn from the sequence while the parameters are built; the method
			// returns the affected-row count, not this key.
			parms.Add("CordId",getExpert_id(),DbType.VarNumeric);
			parms.Add("CommitteeSid",_param.CommitteeSid,DbType.VarNumeric);
			parms.Add("ProjectId",_param.ProjectId,DbType.VarNumeric);
			parms.Add("USERID",_param.USERID,DbType.AnsiString);
			return this.dal.ExecuteNonQuery( ADD_TCgExpertReview , parms );
		}
		
		/// <summary>
		/// Updates a record.
		/// </summary>
		public int Update( PELVETRO.Model.Proj.T_CG_EXPERT_REVIEW _param )
		{
			QueryParameterCollection parms=new QueryParameterCollection();
			parms.Add("CordId",_param.CordId,DbType.VarNumeric);
			parms.Add("CommitteeSid",_param.CommitteeSid,DbType.VarNumeric);
			parms.Add("ProjectId",_param.ProjectId,DbType.VarNumeric);
			parms.Add("EvaluationDuty",_param.EvaluationDuty,DbType.AnsiString);
			parms.Add("EvaluationContent",_param.EvaluationContent,DbType.AnsiString);
			parms.Add("EvaluationRequiement",_param.EvaluationRequiement,DbType.AnsiString);
			// Score and weight are bound as Decimal; JSFS multiplies these two columns.
			parms.Add("EvaluationScore",_param.EvaluationScore,DbType.Decimal);
			parms.Add("RightOfEvaluationContent",_param.RightOfEvaluationContent,DbType.Decimal);

			return this.dal.ExecuteNonQuery( UPDATE_TCgExpertReview , parms );
		}
		
		/// <summary>
		/// Deletes a record.
		/// </summary>
		public int Delete( int SID )
		{
			QueryParameterCollection parms=new QueryParameterCollection();
			parms.Add("SID",SID,DbType.Decimal);
			return this.dal.ExecuteNonQuery( DELETE_TCgExpertReview , parms );
		}
		
		/// <summary>
		/// GetAlls this instance.
		/// </summary>
		public DataSet GETALLTCgExpertReview( )
		{
			return this.dal.ExecuteDataset( GET_ALL_TCgExpertReview );
		}

		/// <summary>
		/// GetAll this expert information.
		/// </summary>
		public DataRow GETXMPS(int COMMITTEE_SID,int PROJECT_ID,string USERID)
		{
			QueryParameterCollection parms=new QueryParameterCollection();
			parms.Add("USERID",USERID,DbType.AnsiString);
			// The two ints are concatenated into the text while USERID goes through a parameter;
			// the first matching row is returned, or null when there is none.
			DataSet ds=this.dal.ExecuteDataset("select * from T_XM_EXPERT_REVIEW where COMMITTEE_SID="+COMMITTEE_SID+" and PROJECT_ID="+PROJECT_ID+" and USERID=@USERID",parms);
			return ds!=null&&ds.Tables.Count>=1&&ds.Tables[0].Rows.Count>=1?ds.Tables[0].Rows[0]:null;
		}          

		/// <summary>
		/// GetAll this GETEXPERPS information.
		/// </summary>
		public DataSet GETEXPERPS(string USERID)
		{
			DataSet ds;
			// Finds the user's org_sid by joining t_sys_userinfo and t_sys_userdetail on sid; a
			// null USERID becomes an empty string, and single quotes are doubled so they stay
			// inside the SQL literal.
			object ob=this.dal.ExecuteScalar("select b.org_sid from t_sys_userinfo a,t_sys_userdetail b where a.sid=b.sid and a.userid='"+(USERID??"").Replace("'","''")+"'");
			int orgsid=Convert.ToInt32(ob.ToString());
			// A user whose org_sid is 1 gets every review row with all columns; any other user
			// gets only reviews whose expert application has the matching USERID, with names
			// joined in.
			if(orgsid==1)
				ds=this.dal.ExecuteDataset( "select * from T_XM_EXPERT_REVIEW" );
			else
			{
				QueryParameterCollection parms=new QueryParameterCollection();
				parms.Add("USERID",USERID,DbType.AnsiString);
				ds=this.dal.ExecuteDataset("select A.CORD_ID,A.COMMITTEE_SID,C.PROJECT_NAME,b.EXPERT_NAME,A.EVALUATION_CONTENT,A.EVALUATION_REQUIEMENT,A.EVALUATION_SCORE,A.RIGHT_OF_EVALUATION_CONTENT from T_XM_EXPERT_REVIEW a,T_XM_EXPERT_APPLY b,T_XM_PROJECT C where A.PROJECT_ID=C.PROJECT_ID AND a.USERID=B.SID and b.USERID=@USERID",parms);
			}
			// An empty result becomes null, so callers test for null rather than for an empty
			// table.
			return ds!=null&&ds.Tables.Count>=1&&ds.Tables[0].Rows.Count>=1?ds:null;
		}

		/// <summary>
		/// GetAll this expert information.
		/// </summary>
		public DataSet GETXMFS(int COMMITTEE_SID,int PROJECT_ID)
		{
			DataSet ds=this.dal.ExecuteDataset("select USERID,EVALUATION_SCORE,RIGHT_OF_EVALUATION_CONTENT from T_XM_EXPERT_REVIEW where COMMITTEE_SID="+COMMITTEE_SID+" and PROJECT_ID="+PROJECT_ID);
			return ds!=null&&ds.Tables.Count>=1&&ds.Tables[0].Rows.Count>=1?ds:null;
		}

		/// <summary>
		/// Returns the weighted total for one committee and project; for example, reviews scored 80
		/// with weight 0.6 and 90 with weight 0.4 give 48 + 36 = 84.
		/// </summary>
		public float JSFS(int COMMITTEE_SID,int PROJECT_ID)
		{
			DataSet ds=this.dal.ExecuteDataset("select sum(EVALUATION_SCORE*RIGHT_OF_EVALUATION_CONTENT) from T_XM_EXPERT_REVIEW where COMMITTEE_SID="+COMMITTEE_SID+" and PROJECT_ID="+PROJECT_ID);
			try
			{
				if(ds==null||ds.Tables.Count<1||ds.Tables[0].Rows.Count <1)return 0;
				if(ds.Tables[0].Rows[0].ItemArray[0].ToString()==null)return 0;
				return System.Convert.ToSingle(ds.Tables[0].Rows[0].ItemArray[0]);
			}
			catch
			{
				// If no rows match, SQL SUM returns NULL; converting that DBNull throws, and this
				// catch turns it into 0, as it does for any other error.
				return 0;
			}

		}


		public DataRow GETExpert(int sid)
		{
			QueryParameterCollection parms=new QueryParameterCollection();
			parms.Add("sid",sid,DbType.Decimal);
			DataSet ds=this.dal.ExecuteDataset( GET_EXPERT,parms );
			// Returns the review with the given CORD_ID, or null if there is none.
			return ds!=null&&ds.Tables.Count>=1&&ds.Tables[0].Rows.Count>=1?ds.Tables[0].Rows[0]:null;
		}
		/// <summary>
		/// Runs the same unfiltered query as GETALLTCgExpertReview.
		/// </summary>
		public DataSet GETALLTCgCommittee( )
		{
			return this.dal.ExecuteDataset( GET_ALL_TCgExpertReview );
		}
		/// <summary>
		/// 取得自动编号
		/// </summary>
		public int getExpert_id()
		{
			int sid; 
			DataSet ds=new DataSet();
			ds=dal.ExecuteDataset(expert_idstr);
			sid=System.Convert.ToInt32(ds.Tables[0].Rows[0].ItemArray[0]);
			return sid;
		}
		/// <summary>
		/// 取得专家评审的当前ID
		/// </summary>
		/// <returns>sid</returns>
		public int getExpert_curid()
		{
			int sid; 
			DataSet ds=new DataSet();
			ds=dal.ExecuteDataset(expert_idstr);
			// Draws a fresh value from the sequence, which advances it, and subtracts one; a
			// nextval of 41 returns 40.
			sid=System.Convert.ToInt32(ds.Tables[0].Rows[0].ItemArray[0])-1;
			return sid;
		}


	}
}
