/*
 * Maps records of the T_CG_APPLY table to and from the Apply model, using SQL held in private
 * constants and run through dal. Add inserts the SID exactly as given, so the key has to be chosen
 * first, for example by calling GetPK, which draws the next value from the SEQ_T_CG_APPLY
 * sequence. Update rewrites every column of the row with the entity's SID, and Delete removes that
 * row. GetApply reads one row back and converts each column, turning blank numeric columns into 0.
 * GETALLTCgApply returns the table unconverted as a DataSet.
 */
using System;
using System.Data;
using DAL;
using HFFramework.Data;

namespace PELVETRO.DAL.Result
{
	/// <summary>
	/// Keeps no state of its own beyond the SQL constants, so one instance can serve any number of
	/// calls; every method sends its SQL through dal, which the class gets from its base DABase.
	/// </summary>
	public class ApplyDA:DABase
	{
        #region SQL语句

         /// <summary>
         /// 插入成果申请信息SQL语句
         /// </summary>
         private const string ADD_TCgApply = @"insert into T_CG_APPLY  (SID,RESULT_NUMBER,NAME,RECOMMENDED_UNIT,REGISTRATION_DATE,RESULT_CONFIDENTIALITY,PROJECT_SID,RESULT_NATURE,RESULT_KEYWORD,EXPRESSION_FORM,RESULT_LEVEL,RESULT_STAGE,RESEARCH_FORM,TRANSFER_RANGE,SUBJECT_CODE,LIBRARY_CODE,HIGHTECH_AREA,INDUSTRY_APPLICATION,RESULT_TYPE,REGISTRATION_NO,REGISTRATION_UNIT,START_DATE,END_DATE,EVALUATION_ORDER,IDENTIFICATIONS) values (@SID,@ResultNumber,@NAME,@RecommendedUnit,@RegistrationDate,@ResultConfidentiality,@ProjectSid,@ResultNature,@ResultKeyword,@ExpressionForm,@ResultLevel,@ResultStage,@ResearchForm,@TransferRange,@SubjectCode,@LibraryCode,@HightechArea,@IndustryApplication,@ResultType,@RegistrationNo,@RegistrationUnit,@StartDate,@EndDate,@EvaluationOrder,@IDENTIFICATIONS)";
        /// <summary>
        /// 修改成果申请信息SQL语句
        /// </summary>
        private const string UPDATE_TCgApply = @"update T_CG_APPLY  set  SID=@SID,RESULT_NUMBER=@ResultNumber,NAME=@NAME,RECOMMENDED_UNIT=@RecommendedUnit,REGISTRATION_DATE=@RegistrationDate,RESULT_CONFIDENTIALITY=@ResultConfidentiality,PROJECT_SID=@ProjectSid,RESULT_NATURE=@ResultNature,RESULT_KEYWORD=@ResultKeyword,EXPRESSION_FORM=@ExpressionForm,RESULT_LEVEL=@ResultLevel,RESULT_STAGE=@ResultStage,RESEARCH_FORM=@ResearchForm,TRANSFER_RANGE=@TransferRange,SUBJECT_CODE=@SubjectCode,LIBRARY_CODE=@LibraryCode,HIGHTECH_AREA=@HightechArea,INDUSTRY_APPLICATION=@IndustryApplication,RESULT_TYPE=@ResultType,REGISTRATION_NO=@RegistrationNo,REGISTRATION_UNIT=@RegistrationUnit,START_DATE=@StartDate,END_DATE=@EndDate,EVALUATION_ORDER=@EvaluationOrder,IDENTIFICATIONS=@IDENTIFICATIONS  WHERE SID=@SID";
        /// <summary>
        /// 删除成果申请信息SQL语句
        /// </summary>
        private const string DELETE_TCgApply = @"delete from  T_CG_APPLY  where SID=@SID";
        /// <summary>
        /// 查询成果申请全部信息SQL语句
        /// </summary>
        private const string GET_ALL_TCgApply = @"select * from  T_CG_APPLY"; 
		/// <summary>
		/// 获取成果申请表下一个SID
		/// </summary>
		private const string GET_PK="select SEQ_T_CG_APPLY.nextval from dual";
		/// <summary>
		/// 查询成果申请信息SQL语句
		/// </summary>
		private const string GET_ONE_APPLY = @"select * from  T_CG_APPLY  where SID=@SID"; 
        #endregion

        /// <summary>
        /// 获取表下一个ID
        /// </summary>
        /// <returns></returns>
        public int GetPK()
        {
            // The "nextval from dual" query is Oracle sequence syntax, and each call advances the
            // sequence, so a value drawn and never inserted leaves a gap in the keys.
            DataSet ds = dal.ExecuteDataset(GET_PK);
            // Reads the single cell of the first row as text and parses it as int, so a sequence
            // value above 2147483647 makes int.Parse throw OverflowException, even though the SID
            // columns themselves are bound as decimals.
            return int.Parse(ds.Tables[0].Rows[0][0].ToString());
        }
        /// <summary>
        /// 插入成果申请
        /// </summary>
        /// <param name="_param">成果申请TCgApply entity</param>
        public int Add(PELVETRO.Model.Result.Apply _param)
        {


            // Each name added here must match an @ placeholder in ADD_TCgApply; the 25 parameters
            // follow the same order as the 25 columns in the insert list.
            QueryParameterCollection _params =  new QueryParameterCollection();

            // Numeric fields are bound as VarNumeric, text fields as AnsiString (non-Unicode) and
            // dates as DateTime; the same pattern repeats for every column below.
            _params.Add("SID", (decimal)_param.SID, DbType.VarNumeric );
            _params.Add("ResultNumber", (string)_param.ResultNumber, DbType.AnsiString );
            _params.Add("NAME", (string)_param.NAME, DbType.AnsiString );
            _params.Add("RecommendedUnit", (string)_param.RecommendedUnit, DbType.AnsiString );
            _params.Add("RegistrationDate", (DateTime)_param.RegistrationDate, DbType.DateTime );
            _params.Add("ResultConfidentiality", (string)_param.ResultConfidentiality, DbType.AnsiString );
            _params.Add("ProjectSid", (decimal)_param.ProjectSid, DbType.VarNumeric );
            _params.Add("ResultNature", (string)_param.ResultNature, DbType.AnsiString );
            _params.Add("ResultKeyword", (string)_param.ResultKeyword, DbType.AnsiString );
            _params.Add("ExpressionForm", (string)_param.ExpressionForm, DbType.AnsiString );
            _params.Add("ResultLevel", (string)_param.ResultLevel, DbType.AnsiString );
            _params.Add("ResultStage", (string)_param.ResultStage, DbType.AnsiString );
            _params.Add("ResearchForm", (string)_param.ResearchForm, DbType.AnsiString );
            _params.Add("TransferRange", (string)_param.TransferRange, DbType.AnsiString );
            _params.Add("SubjectCode", (string)_param.SubjectCode, DbType.AnsiString );
            _params.Add("LibraryCode", (string)_param.LibraryCode, DbType.AnsiString );
            _params.Add("HightechArea", (string)_param.HightechArea, DbType.AnsiString );
            _params.Add("IndustryApplication", (string)_param.IndustryApplication, DbType.AnsiString );
            _params.Add("ResultType", (string)_param.ResultType, DbType.AnsiString );
            _params.Add("RegistrationNo", (string)_param.RegistrationNo, DbType.AnsiString );
            _params.Add("RegistrationUnit", (string)_param.RegistrationUnit, DbType.AnsiString );
            _params.Add("StartDate", (DateTime)_param.StartDate, DbType.DateTime );
            _params.Add("EndDate", (DateTime)_param.EndDate, DbType.DateTime );
            _params.Add("EvaluationOrder", (decimal)_param.EvaluationOrder, DbType.VarNumeric );
            _params.Add("IDENTIFICATIONS", (decimal)_param.IDENTIFICATIONS, DbType.VarNumeric );

            // The value from dal.ExecuteNonQuery is handed straight back, so the caller decides
            // what a zero or failed insert means.
            return dal.ExecuteNonQuery(ADD_TCgApply,_params);
        }
        /// <summary>
        /// 修改成果申请表
        /// </summary>
        /// <param name="_param">成果申请信息TCgApply entity</param>
        public int Update(PELVETRO.Model.Result.Apply _param)
        {


            // Binds the same 25 parameters as Add, with the same names and types, because
            // UPDATE_TCgApply uses the same placeholders.
            QueryParameterCollection _params = new QueryParameterCollection();
            
    		// SID appears both in the SET list and in the WHERE clause, so the key is rewritten to
    		// its own value and the row is found by it; if no row has this SID, nothing changes.
    		_params.Add("SID", (decimal)_param.SID, DbType.VarNumeric );
    		_params.Add("ResultNumber", (string)_param.ResultNumber, DbType.AnsiString );
			_params.Add("NAME", (string)_param.NAME, DbType.AnsiString );
			_params.Add("RecommendedUnit", (string)_param.RecommendedUnit, DbType.AnsiString );
			_params.Add("RegistrationDate", (DateTime)_param.RegistrationDate, DbType.DateTime );
			_params.Add("ResultConfidentiality", (string)_param.ResultConfidentiality, DbType.AnsiString );
			_params.Add("ProjectSid", (decimal)_param.ProjectSid, DbType.VarNumeric );
			_params.Add("ResultNature", (string)_param.ResultNature, DbType.AnsiString );
			_params.Add("ResultKeyword", (string)_param.ResultKeyword, DbType.AnsiString );
			_params.Add("ExpressionForm", (string)_param.ExpressionForm, DbType.AnsiString );
			_params.Add("ResultLevel", (string)_param.ResultLevel, DbType.AnsiString );
			_params.Add("ResultStage", (string)_param.ResultStage, DbType.AnsiString );
			_params.Add("ResearchForm", (string)_param.ResearchForm, DbType.AnsiString );
			_params.Add("TransferRange", (string)_param.TransferRange, DbType.AnsiString );
			_params.Add("SubjectCode", (string)_param.SubjectCode, DbType.AnsiString );
			_params.Add("LibraryCode", (string)_param.LibraryCode, DbType.AnsiString );
			_params.Add("HightechArea", (string)_param.HightechArea, DbType.AnsiString );
			_params.Add("IndustryApplication", (string)_param.IndustryApplication, DbType.AnsiString );
			_params.Add("ResultType", (string)_param.ResultType, DbType.AnsiString );
			_params.Add("RegistrationNo", (string)_param.RegistrationNo, DbType.AnsiString );
			_params.Add("RegistrationUnit", (string)_param.RegistrationUnit, DbType.AnsiString );
			_params.Add("StartDate", (DateTime)_param.StartDate, DbType.DateTime );
			_params.Add("EndDate", (DateTime)_param.EndDate, DbType.DateTime );
			_params.Add("EvaluationOrder", (decimal)_param.EvaluationOrder, DbType.VarNumeric );
			_params.Add("IDENTIFICATIONS", (decimal)_param.IDENTIFICATIONS, DbType.VarNumeric );
	

            // Every column is overwritten, so a field left unset on the entity replaces the stored
            // value; to change a single field, load the entity with GetApply first, edit it, then
            // pass it here.
            return dal.ExecuteNonQuery(UPDATE_TCgApply, _params);
        }


        /// <summary>
        /// 删除成果申请信息
        /// </summary>
        /// <param name="SID">SID</param>
        /// <returns></returns>
        public int Delete(int SID)
        {
            // Only the row whose SID equals the argument is deleted; a SID with no match deletes
            // nothing.
            QueryParameterCollection _params = new QueryParameterCollection();
            
            // The int key is bound as DbType.Decimal here, while Add and Update bind SID as
            // VarNumeric.
            _params.Add("SID", SID, DbType.Decimal);
            

            return dal.ExecuteNonQuery(DELETE_TCgApply, _params);
        }

        /// <summary>
        /// 获取全部成果申请信息
        /// </summary>
        /// <returns></returns>
        public DataSet GETALLTCgApply()
        {
            // Returns every row and column of the table as raw DataSet values, with no filtering,
            // paging or conversion to Apply objects.
            return dal.ExecuteDataset(GET_ALL_TCgApply);
        }
        

        /// <summary>
        /// 获取成果申请信息
        /// </summary>
        /// <returns></returns>
        public PELVETRO.Model.Result.Apply GetApply(decimal SID)
        {
            QueryParameterCollection _params = new QueryParameterCollection();

            // GetApply takes a decimal key, unlike Delete, which takes an int.
            _params.Add("SID", (decimal)SID, DbType.Decimal);

            // GET_ONE_APPLY matches on SID, so at most the first returned row is used below.
            DataSet ds = dal.ExecuteDataset(GET_ONE_APPLY, _params);

            // A null DataSet, a null first table or an empty result all fall through to the null
            // return at the end instead of building an entity.
            if (null != ds && null != ds.Tables[0] && ds.Tables[0].Rows.Count > 0)
            {
                // Model properties that no column below maps keep their default values.
                PELVETRO.Model.Result.Apply _apply = new PELVETRO.Model.Result.Apply();
                // A NULL column comes back as DBNull.Value, whose ToString() is "", so it takes
                // this branch and SID becomes 0; the text "null" is treated the same way. For
                // example, a stored 15 gives "15", which is handed to StringUtil.Convert2Decimal.
                if (ds.Tables[0].Rows[0]["SID"].ToString().Equals("null") || ds.Tables[0].Rows[0]["SID"].ToString().Equals(""))
                {
                    _apply.SID = 0;
                }
                else
                {
                    _apply.SID = PELVETRO.Common.StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["SID"].ToString());
                }
                // For text columns, a NULL comes back as DBNull.Value rather than C# null, so this
                // check passes and the field is set to an empty string.
                if (ds.Tables[0].Rows[0]["RESULT_NUMBER"] != null) _apply.ResultNumber = ds.Tables[0].Rows[0]["RESULT_NUMBER"].ToString();
                if (ds.Tables[0].Rows[0]["NAME"] != null) _apply.NAME = ds.Tables[0].Rows[0]["NAME"].ToString();
                if (ds.Tables[0].Rows[0]["RECOMMENDED_UNIT"] != null) _apply.RecommendedUnit = ds.Tables[0].Rows[0]["RECOMMENDED_UNIT"].ToString();
                // Dates go through text: the cell's ToString() output depends on the current
                // culture, and StringUtil.Convert2DateTime parses it back. A NULL date reaches
                // Convert2DateTime as an empty string.
                if (ds.Tables[0].Rows[0]["REGISTRATION_DATE"] != null) _apply.RegistrationDate = PELVETRO.Common.StringUtil.Convert2DateTime(ds.Tables[0].Rows[0]["REGISTRATION_DATE"].ToString());
                if (ds.Tables[0].Rows[0]["RESULT_CONFIDENTIALITY"] != null) _apply.ResultConfidentiality = ds.Tables[0].Rows[0]["RESULT_CONFIDENTIALITY"].ToString();
                // PROJECT_SID is handled like SID: NULL, "" or "null" gives 0, and any other text,
                // such as "42", goes through Convert2Decimal.
                if (ds.Tables[0].Rows[0]["PROJECT_SID"].ToString().Equals("null") || ds.Tables[0].Rows[0]["PROJECT_SID"].ToString().Equals(""))
                {
                    _apply.ProjectSid = 0;
                }
                else
                {
                    _apply.ProjectSid = PELVETRO.Common.StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["PROJECT_SID"].ToString());
                }
                if (ds.Tables[0].Rows[0]["RESULT_NATURE"] != null) _apply.ResultNature = ds.Tables[0].Rows[0]["RESULT_NATURE"].ToString();
                if (ds.Tables[0].Rows[0]["RESULT_KEYWORD"] != null) _apply.ResultKeyword = ds.Tables[0].Rows[0]["RESULT_KEYWORD"].ToString();
                if (ds.Tables[0].Rows[0]["EXPRESSION_FORM"] != null) _apply.ExpressionForm = ds.Tables[0].Rows[0]["EXPRESSION_FORM"].ToString();
                if (ds.Tables[0].Rows[0]["RESULT_LEVEL"] != null) _apply.ResultLevel = ds.Tables[0].Rows[0]["RESULT_LEVEL"].ToString();
                if (ds.Tables[0].Rows[0]["RESULT_STAGE"] != null) _apply.ResultStage = ds.Tables[0].Rows[0]["RESULT_STAGE"].ToString();
                if (ds.Tables[0].Rows[0]["RESEARCH_FORM"] != null) _apply.ResearchForm = ds.Tables[0].Rows[0]["RESEARCH_FORM"].ToString();
                if (ds.Tables[0].Rows[0]["TRANSFER_RANGE"] != null) _apply.TransferRange = ds.Tables[0].Rows[0]["TRANSFER_RANGE"].ToString();
                if (ds.Tables[0].Rows[0]["SUBJECT_CODE"] != null) _apply.SubjectCode = ds.Tables[0].Rows[0]["SUBJECT_CODE"].ToString();
                if (ds.Tables[0].Rows[0]["LIBRARY_CODE"] != null) _apply.LibraryCode = ds.Tables[0].Rows[0]["LIBRARY_CODE"].ToString();
                if (ds.Tables[0].Rows[0]["HIGHTECH_AREA"] != null) _apply.HightechArea = ds.Tables[0].Rows[0]["HIGHTECH_AREA"].ToString();
                if (ds.Tables[0].Rows[0]["INDUSTRY_APPLICATION"] != null) _apply.IndustryApplication = ds.Tables[0].Rows[0]["INDUSTRY_APPLICATION"].ToString();
                if (ds.Tables[0].Rows[0]["RESULT_TYPE"] != null) _apply.ResultType = ds.Tables[0].Rows[0]["RESULT_TYPE"].ToString();
                if (ds.Tables[0].Rows[0]["REGISTRATION_NO"] != null) _apply.RegistrationNo = ds.Tables[0].Rows[0]["REGISTRATION_NO"].ToString();
                if (ds.Tables[0].Rows[0]["REGISTRATION_UNIT"] != null) _apply.RegistrationUnit = ds.Tables[0].Rows[0]["REGISTRATION_UNIT"].ToString();
                // START_DATE and END_DATE follow the same text round trip as REGISTRATION_DATE.
                if (ds.Tables[0].Rows[0]["START_DATE"] != null) _apply.StartDate = PELVETRO.Common.StringUtil.Convert2DateTime(ds.Tables[0].Rows[0]["START_DATE"].ToString());
                if (ds.Tables[0].Rows[0]["END_DATE"] != null) _apply.EndDate = PELVETRO.Common.StringUtil.Convert2DateTime(ds.Tables[0].Rows[0]["END_DATE"].ToString());
                // EVALUATION_ORDER falls back to 0 when blank, so a stored 0 and a missing value
                // look the same to the caller.
                if (ds.Tables[0].Rows[0]["EVALUATION_ORDER"].ToString().Equals("null") || ds.Tables[0].Rows[0]["EVALUATION_ORDER"].ToString().Equals(""))
                {
                    _apply.EvaluationOrder = 0;
                }
                else
                {
                    _apply.EvaluationOrder = PELVETRO.Common.StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["EVALUATION_ORDER"].ToString());
                }
                // IDENTIFICATIONS uses the same blank-to-0 rule, so callers can't tell a NULL
                // apart from a stored 0.
                if (ds.Tables[0].Rows[0]["IDENTIFICATIONS"].ToString().Equals("null") || ds.Tables[0].Rows[0]["IDENTIFICATIONS"].ToString().Equals(""))
                {
                    _apply.IDENTIFICATIONS = 0;
                }
                else
                {
                    _apply.IDENTIFICATIONS = PELVETRO.Common.StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["IDENTIFICATIONS"].ToString());
                }
                // Only the first row is mapped, even if the query returned more.
                return _apply;
            }
            // Null means no row matched the SID or the query gave no usable table, so callers must
            // check for it before using the result.
            return null;
        }


	}
}
