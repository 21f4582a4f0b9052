/*
 * Reads and writes rows of T_ZX_QUESTION through the inherited dal helper, using fixed SQL strings
 * with named parameters. GetPK draws the next value of an Oracle sequence; Add and Update copy
 * every column of a Questions object into a parameter collection; Delete and GetQuestions address
 * one row by QID; GETALLTZxQuestion returns the whole table as a DataSet. Add does not call GetPK,
 * so the insert uses whatever QID the object already carries. GetQuestions turns the first
 * returned row back into a Questions object and substitutes 0 for empty numeric columns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using PELVETRO.Common;
using PELVETRO.Model;
using HFFramework.Data;
using PELVETRO.Model.Advice;



namespace  PELVETRO.DAL.Advice
{
	/// <summary>
    /// QuestionsDA
    /// </summary>
		public  class  QuestionsDA:global::DAL.DABase
	{ 
			#region SQL
		private const string ADD_TZxQuestion = "insert into T_ZX_QUESTION " +
			" (QID,CID,TITLE,CONTENT,USERNAME,HITS,ANSWERS,TOPS,COMMEND,STATE,PUBTIME,ANSWERTIME,ANSWERUSERNAME,CHECKED)" +
			" values (@QID,@CID,@TITLE,@CONTENT,@USERNAME,@HITS,@ANSWERS,@TOPS,@COMMEND,@STATE,@PUBTIME,@ANSWERTIME,@ANSWERUSERNAME,@CHECKED)";
			
		/// <summary>
		/// Rewrites every column of the row chosen by QID, QID itself included, so any field left
		/// unset on the object overwrites the stored value.
		/// </summary>
		private const string UPDATE_TZxQuestion = "update T_ZX_QUESTION "+
			" set " +
			" QID=@QID,CID=@CID,TITLE=@TITLE,CONTENT=@CONTENT,USERNAME=@USERNAME,HITS=@HITS,ANSWERS=@ANSWERS,TOPS=@TOPS,COMMEND=@COMMEND,STATE=@STATE,PUBTIME=@PUBTIME,ANSWERTIME=@ANSWERTIME,ANSWERUSERNAME=@ANSWERUSERNAME,CHECKED=@CHECKED " +
			" WHERE QID=@QID";
			
		private const string DELETE_TZxQuestion = "delete from  T_ZX_QUESTION "+
			" where QID=@QID";
			
		private const string GET_ALL_TZxQuestion  = "select * from  T_ZX_QUESTION";
		/// <summary>
		/// Oracle sequence query against dual; each execution consumes one sequence value, whether
		/// or not a row is ever inserted with it.
		/// </summary>
		private const string GET_PK = "select SEQ_T_ZX_QUESTION.nextval from dual";
		
		/// <summary>
		/// GetQuestions reads only the first row this query returns.
		/// </summary>
		private const string GET_ONE_QUESTIONS = "select * from  T_ZX_QUESTION "+
			" where QID=@QID";
			#endregion
			
			
			
		/// <summary>
        /// 获得主键
        /// </summary>
        /// <returns>int</returns>
		public int GetPK()
		{
			// The result is one row with one column. Its value is turned to text and parsed, so a
			// sequence value above int.MaxValue (2147483647) makes int.Parse throw
			// OverflowException.
			DataSet ds = dal.ExecuteDataset(GET_PK);
			return int.Parse(ds.Tables[0].Rows[0][0].ToString());
		}
		
		/// <summary>
        /// 增加
        /// </summary>
        /// <param name="_param">Questions对象</param>
        /// <returns>int</returns>
        public int Add(PELVETRO.Model.Advice.Questions _param)
        {
            // Numeric fields go in as VarNumeric, text as AnsiString and the two times as
            // DateTime. Each name is the placeholder in ADD_TZxQuestion without its @.
            QueryParameterCollection cmdParms = new QueryParameterCollection();
			
			cmdParms.Add("QID",_param.QID,DbType.VarNumeric);
			cmdParms.Add("CID",_param.CID,DbType.VarNumeric);
			cmdParms.Add("TITLE",_param.TITLE,DbType.AnsiString);
			cmdParms.Add("CONTENT",_param.CONTENT,DbType.AnsiString);
			cmdParms.Add("USERNAME",_param.USERNAME,DbType.AnsiString);
			cmdParms.Add("HITS",_param.HITS,DbType.VarNumeric);
			cmdParms.Add("ANSWERS",_param.ANSWERS,DbType.VarNumeric);
			cmdParms.Add("TOPS",_param.TOPS,DbType.VarNumeric);
			cmdParms.Add("COMMEND",_param.COMMEND,DbType.VarNumeric);
			cmdParms.Add("STATE",_param.STATE,DbType.VarNumeric);
			cmdParms.Add("PUBTIME",_param.PUBTIME,DbType.DateTime);
			cmdParms.Add("ANSWERTIME",_param.ANSWERTIME,DbType.DateTime);
			cmdParms.Add("ANSWERUSERNAME",_param.ANSWERUSERNAME,DbType.AnsiString);
			cmdParms.Add("CHECKED",_param.CHECKED,DbType.AnsiString);
 
            // Returns the integer that dal.ExecuteNonQuery gives for the insert.
            return dal.ExecuteNonQuery(ADD_TZxQuestion, cmdParms);
        }
		
		/// <summary>
        /// 修改
        /// </summary>
        /// <param name="_param">Questions对象</param>
        /// <returns>int</returns>
        public int Update(PELVETRO.Model.Advice.Questions _param)
        {
            // Builds the same fourteen parameters as Add; QID serves both as a SET value and as
            // the WHERE key of UPDATE_TZxQuestion.
            QueryParameterCollection cmdParms = new QueryParameterCollection();
			cmdParms.Add("QID",_param.QID,DbType.VarNumeric);
			cmdParms.Add("CID",_param.CID,DbType.VarNumeric);
			cmdParms.Add("TITLE",_param.TITLE,DbType.AnsiString);
			cmdParms.Add("CONTENT",_param.CONTENT,DbType.AnsiString);
			cmdParms.Add("USERNAME",_param.USERNAME,DbType.AnsiString);
			cmdParms.Add("HITS",_param.HITS,DbType.VarNumeric);
			cmdParms.Add("ANSWERS",_param.ANSWERS,DbType.VarNumeric);
			cmdParms.Add("TOPS",_param.TOPS,DbType.VarNumeric);
			cmdParms.Add("COMMEND",_param.COMMEND,DbType.VarNumeric);
			cmdParms.Add("STATE",_param.STATE,DbType.VarNumeric);
			cmdParms.Add("PUBTIME",_param.PUBTIME,DbType.DateTime);
			cmdParms.Add("ANSWERTIME",_param.ANSWERTIME,DbType.DateTime);
			cmdParms.Add("ANSWERUSERNAME",_param.ANSWERUSERNAME,DbType.AnsiString);
			cmdParms.Add("CHECKED",_param.CHECKED,DbType.AnsiString);
 
            // If no row has this QID the update changes nothing; the returned integer comes from
            // dal.ExecuteNonQuery.
            return dal.ExecuteNonQuery(UPDATE_TZxQuestion, cmdParms);
        }
		
		/// <summary>
        /// 删除
        /// </summary>
        /// <param name="QID">QID</param>
        /// <returns>int</returns>
        public int Delete(int QID)
        {
            // The int key is passed as DbType.Decimal, the same type GetQuestions uses for its
            // decimal key.
            QueryParameterCollection cmdParms = new QueryParameterCollection();
			cmdParms.Add("QID",QID,DbType.Decimal);
			
            return dal.ExecuteNonQuery(DELETE_TZxQuestion, cmdParms);
        }
				
		/// <summary>
        /// 查询TZxQuestion集合
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet GETALLTZxQuestion()
        {
           
            // No filter and no ordering: the DataSet holds every row of T_ZX_QUESTION in whatever
            // order the database returns.
            return dal.ExecuteDataset(GET_ALL_TZxQuestion);
        }
		
		/// <summary>
        /// 查询TZxQuestion对象
        /// </summary>
        /// <param name="QID">QID</param>
        /// <returns>Questions对象</returns>
        public PELVETRO.Model.Advice.Questions GetQuestions(decimal QID)
        {
            QueryParameterCollection cmdParms = new QueryParameterCollection();
			cmdParms.Add("QID",QID,DbType.Decimal);
			
			
            // Only Tables[0].Rows[0] is read below, and any further rows are ignored.
            DataSet ds = dal.ExecuteDataset(GET_ONE_QUESTIONS, cmdParms);
            // An empty result gives null rather than an empty object, so callers must test for
            // null before using the result.
            if (ds == null || ds.Tables[0] == null || ds.Tables[0].Rows.Count == 0) return null;
            PELVETRO.Model.Advice.Questions _param = new  PELVETRO.Model.Advice.Questions();
			
					            // A database NULL comes back as DBNull, whose ToString is an empty
					            // string; that case, or the literal text null, leaves QID at 0.
					            // For example, a stored 105 reads as "105" and goes through
					            // StringUtil.Convert2Decimal.
					            if (!ds.Tables[0].Rows[0]["QID"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["QID"].ToString().Equals(""))
            {
                _param.QID = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["QID"].ToString());
            }
            else
            {
                _param.QID = 0;
            }
			            // CID and the counters HITS, ANSWERS, TOPS, COMMEND and STATE follow the
			            // same rule: empty or "null" text becomes 0, and any other text is
			            // converted to decimal.
			            if (!ds.Tables[0].Rows[0]["CID"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["CID"].ToString().Equals(""))
            {
                _param.CID = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["CID"].ToString());
            }
            else
            {
                _param.CID = 0;
            }
			            // The DataRow indexer yields DBNull rather than null for a database NULL,
			            // so this test passes and TITLE gets an empty string in that case. The
			            // same holds for the other text columns.
			            if(ds.Tables[0].Rows[0]["TITLE"] != null )
                _param.TITLE =ds.Tables[0].Rows[0]["TITLE"].ToString();
			            if(ds.Tables[0].Rows[0]["CONTENT"] != null )
                _param.CONTENT =(String) ds.Tables[0].Rows[0]["CONTENT"].ToString();
			            if(ds.Tables[0].Rows[0]["USERNAME"] != null )
                _param.USERNAME =ds.Tables[0].Rows[0]["USERNAME"].ToString();
			            if (!ds.Tables[0].Rows[0]["HITS"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["HITS"].ToString().Equals(""))
            {
                _param.HITS = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["HITS"].ToString());
            }
            else
            {
                _param.HITS = 0;
            }
			            if (!ds.Tables[0].Rows[0]["ANSWERS"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["ANSWERS"].ToString().Equals(""))
            {
                _param.ANSWERS = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["ANSWERS"].ToString());
            }
            else
            {
                _param.ANSWERS = 0;
            }
			            if (!ds.Tables[0].Rows[0]["TOPS"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["TOPS"].ToString().Equals(""))
            {
                _param.TOPS = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["TOPS"].ToString());
            }
            else
            {
                _param.TOPS = 0;
            }
			            if (!ds.Tables[0].Rows[0]["COMMEND"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["COMMEND"].ToString().Equals(""))
            {
                _param.COMMEND = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["COMMEND"].ToString());
            }
            else
            {
                _param.COMMEND = 0;
            }
			            if (!ds.Tables[0].Rows[0]["STATE"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["STATE"].ToString().Equals(""))
            {
                _param.STATE = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["STATE"].ToString());
            }
            else
            {
                _param.STATE = 0;
            }
			            // PUBTIME and ANSWERTIME pass their text form to
			            // StringUtil.Convert2DateTime, and that helper decides what an empty
			            // string from a NULL column becomes.
			            if(ds.Tables[0].Rows[0]["PUBTIME"] != null )
                _param.PUBTIME =StringUtil.Convert2DateTime(ds.Tables[0].Rows[0]["PUBTIME"].ToString());
			            if(ds.Tables[0].Rows[0]["ANSWERTIME"] != null )
                _param.ANSWERTIME =StringUtil.Convert2DateTime(ds.Tables[0].Rows[0]["ANSWERTIME"].ToString());
			            if(ds.Tables[0].Rows[0]["ANSWERUSERNAME"] != null )
                _param.ANSWERUSERNAME =ds.Tables[0].Rows[0]["ANSWERUSERNAME"].ToString();
			            if(ds.Tables[0].Rows[0]["CHECKED"] != null )
                _param.CHECKED =ds.Tables[0].Rows[0]["CHECKED"].ToString();
 
			
            // Each call builds a new object from the current row; nothing is cached between calls.
            return _param;
        }
		
	}
}
