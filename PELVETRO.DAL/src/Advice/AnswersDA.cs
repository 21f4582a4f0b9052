/*
 * Reads and writes rows of the T_ZX_ANSWER table for the Answers model through the dal object
 * inherited from DABase. Each SQL text is held in a constant and run with named parameters
 * collected in a QueryParameterCollection. GetPK draws the next key from the SEQ_T_ZX_ANSWER
 * Oracle sequence, but Add does not call it, so a caller must put the key into the model's AID
 * before inserting. GetAnswers maps one fetched row back into a model and turns empty numeric
 * columns into 0.
 */
using System;
using System.Data;
using HFFramework.Data;
using DAL;
using PELVETRO.Common;

namespace PELVETRO.DAL.Advice
{
    public  class AnswersDA : DABase
    {

        private const String ADD_TZxAnswer 
						= "insert into T_ZX_ANSWER  " 
						+ "(AID,QID,TITLE,CONTENT,USERNAME,STATE,PUBTIME,ISQUESTION,ISADOPTED,IP,CHECKED) " 
						+ "values (@AID,@QID,@TITLE,@CONTENT,@USERNAME,@STATE,@PUBTIME,@ISQUESTION,@ISADOPTED,@IP,@CHECKED)";

		/// <summary>
		/// Every column is rewritten, AID included with its own value, so any model property left
		/// unset overwrites the stored value too.
		/// </summary>
		private const String UPDATE_TZxAnswer 
						= "update T_ZX_ANSWER "
						 + " set "
						 + " AID=@AID,QID=@QID,TITLE=@TITLE,CONTENT=@CONTENT,USERNAME=@USERNAME,STATE=@STATE,PUBTIME=@PUBTIME,ISQUESTION=@ISQUESTION,ISADOPTED=@ISADOPTED,IP=@IP,CHECKED=@CHECKED "
						+ " WHERE AID=@AID";

		private const String DELETE_TZxAnswer 
						= "delete from " 
						+ " T_ZX_ANSWER "
						+ " where AID=@AID";

		/// <summary>
		/// Returns the whole table with no filter and no ordering.
		/// </summary>
		private const String GET_ALL_TZxAnswer
						= "select * from "
						+ " T_ZX_ANSWER";

		/// <summary>
		/// Oracle syntax: each execution advances the sequence, so a number that is drawn but never
		/// inserted is skipped for good.
		/// </summary>
		private const String GET_PK 
						= "select SEQ_T_ZX_ANSWER.nextval from dual";

		private const String GET_ONE_ANSWERS 
						= "select * from "
						+ " T_ZX_ANSWER "
						+ " where AID=@AID";

		/// <summary>
		/// Reads the single cell in the first row and column as text and parses it as int; a
		/// sequence value above 2,147,483,647 makes int.Parse throw.
		/// </summary>
		public  int GetPK()
        {
            DataSet ds = dal.ExecuteDataset(GET_PK);
            return int.Parse(ds.Tables[0].Rows[0][0].ToString());
        }

        /// <summary>
        /// Inserts the model as it stands; AID is not generated here, so it must already hold a
        /// key, such as one from GetPK.
        /// </summary>
        public int Add(PELVETRO.Model.Advice.Answers _param)
        {
			QueryParameterCollection _params = new QueryParameterCollection();
			_params.Add("AID", _param.AID, DbType.VarNumeric);
			_params.Add("QID", _param.QID, DbType.VarNumeric);
			_params.Add("TITLE", _param.TITLE, DbType.AnsiString);
			_params.Add("CONTENT", _param.CONTENT, DbType.AnsiString);
			_params.Add("USERNAME", _param.USERNAME, DbType.AnsiString);
			_params.Add("STATE", _param.STATE, DbType.VarNumeric);
			_params.Add("PUBTIME", _param.PUBTIME, DbType.DateTime);
			_params.Add("ISQUESTION", _param.ISQUESTION, DbType.VarNumeric);
			_params.Add("ISADOPTED", _param.ISADOPTED, DbType.VarNumeric);
			_params.Add("IP", _param.IP, DbType.AnsiString);
			_params.Add("CHECKED", _param.CHECKED, DbType.AnsiString);
			return dal.ExecuteNonQuery(ADD_TZxAnswer, _params);
		}

        /// <summary>
        /// The row is matched by the model's AID; if no row has that AID, nothing is changed.
        /// </summary>
        public int Update(PELVETRO.Model.Advice.Answers _param)
        {
			
			QueryParameterCollection _params = new QueryParameterCollection();
			_params.Add("AID", _param.AID, DbType.VarNumeric);
			_params.Add("QID", _param.QID, DbType.VarNumeric);
			_params.Add("TITLE", _param.TITLE, DbType.AnsiString);
			_params.Add("CONTENT", _param.CONTENT, DbType.AnsiString);
			_params.Add("USERNAME", _param.USERNAME, DbType.AnsiString);
			_params.Add("STATE", _param.STATE, DbType.VarNumeric);
			_params.Add("PUBTIME", _param.PUBTIME, DbType.DateTime);
			_params.Add("ISQUESTION", _param.ISQUESTION, DbType.VarNumeric);
			_params.Add("ISADOPTED", _param.ISADOPTED, DbType.VarNumeric);
			_params.Add("IP", _param.IP, DbType.AnsiString);
			_params.Add("CHECKED", _param.CHECKED, DbType.AnsiString);
			return dal.ExecuteNonQuery(UPDATE_TZxAnswer, _params);
        }

		/// <summary>
		/// The int key is bound as DbType.Decimal, the same type GetAnswers uses for its key.
		/// </summary>
		public int Delete(int AID)
        {
			QueryParameterCollection _params = new QueryParameterCollection();
			_params.Add("AID", AID, DbType.Decimal);
			return dal.ExecuteNonQuery(DELETE_TZxAnswer, _params);
        }

		public DataSet GETALLTZxAnswer()
        {
			return dal.ExecuteDataset(GET_ALL_TZxAnswer);
        }

        /// <summary>
        /// Returns null when the query yields no row; otherwise builds a new model from the first
        /// row only.
        /// </summary>
        public PELVETRO.Model.Advice.Answers GetAnswers(decimal AID)
        {
            QueryParameterCollection _params = new QueryParameterCollection();
			_params.Add("AID", AID, DbType.Decimal);
			DataSet ds = dal.ExecuteDataset(GET_ONE_ANSWERS,_params);
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                PELVETRO.Model.Advice.Answers _model = new  PELVETRO.Model.Advice.Answers();
                // A NULL column reads as DBNull, whose ToString is empty, so it takes the else
                // branch: a NULL AID yields 0, while a stored 15 passes the text "15" to
                // StringUtil.Convert2Decimal. The same test guards QID, STATE, ISQUESTION and
                // ISADOPTED.
                if (!ds.Tables[0].Rows[0]["AID"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["AID"].ToString().Equals(""))
					_model.AID=StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["AID"].ToString());
				else
					_model.AID=0;
				if (!ds.Tables[0].Rows[0]["QID"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["QID"].ToString().Equals(""))
					_model.QID=StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["QID"].ToString());
				else
					_model.QID=0;
				// The row indexer gives DBNull.Value for a NULL column, so this test passes and a
				// NULL title becomes an empty string; the same holds for the other text columns.
				if( ds.Tables[0].Rows[0]["TITLE"] != null)
					_model.TITLE=ds.Tables[0].Rows[0]["TITLE"].ToString();
				if( ds.Tables[0].Rows[0]["CONTENT"] != null)
					_model.CONTENT=ds.Tables[0].Rows[0]["CONTENT"].ToString();
				if( ds.Tables[0].Rows[0]["USERNAME"] != null)
					_model.USERNAME=ds.Tables[0].Rows[0]["USERNAME"].ToString();
				if (!ds.Tables[0].Rows[0]["STATE"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["STATE"].ToString().Equals(""))
					_model.STATE=StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["STATE"].ToString());
				else
					_model.STATE=0;
				// PUBTIME is passed in text form to StringUtil.Convert2DateTime, including when
				// the column is NULL and the text is empty.
				if( ds.Tables[0].Rows[0]["PUBTIME"] != null)
					_model.PUBTIME=StringUtil.Convert2DateTime(ds.Tables[0].Rows[0]["PUBTIME"].ToString());
				if (!ds.Tables[0].Rows[0]["ISQUESTION"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["ISQUESTION"].ToString().Equals(""))
					_model.ISQUESTION=StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["ISQUESTION"].ToString());
				else
					_model.ISQUESTION=0;
				if (!ds.Tables[0].Rows[0]["ISADOPTED"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["ISADOPTED"].ToString().Equals(""))
					_model.ISADOPTED=StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["ISADOPTED"].ToString());
				else
					_model.ISADOPTED=0;
				if( ds.Tables[0].Rows[0]["IP"] != null)
					_model.IP=ds.Tables[0].Rows[0]["IP"].ToString();
				if( ds.Tables[0].Rows[0]["CHECKED"] != null)
					_model.CHECKED=ds.Tables[0].Rows[0]["CHECKED"].ToString();

                return _model;
            }
            else
            {
                return null;
            }
        }
	}
}
