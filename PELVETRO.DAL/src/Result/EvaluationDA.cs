/*
 * Reads and writes T_CG_EVALUATION rows through the inherited dal helper, binding every value as a
 * named parameter. Add inserts whatever EvaluationSid the entity carries, so a fresh key is drawn
 * first with GetPK. Update and Delete find the row by EvaluationSid, GETALLTCgEvaluation returns
 * the whole table, and GetEvaluation maps one row into an Evaluation entity. During that mapping,
 * numeric columns that read as empty become 0 and dates are parsed from text.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Model.Result;
using DAL;
using PELVETRO.Common;
namespace PELVETRO.DAL.Result
{
	/// <summary>
	///T_CG_EVALUATION-数据访问类
	/// </summary>
	public class EvaluationDA:DABase
	{
		#region Sql
		/// <summary>
		/// Column order must match the values list, and each @ name must match a name passed in
		/// Add.
		/// </summary>
		const string ADD_TCgEvaluation = "insert into T_CG_EVALUATION  (EVALUATION_SID,RESULT_SID,EVALUATION_FORM,EVALUATION_UNIT,EVALUATION_DATE,EVALUATION_LEVEL,REPORT_NO) values (@EvaluationSid,@ResultSid,@EvaluationForm,@EvaluationUnit,@EvaluationDate,@EvaluationLevel,@ReportNo)";
		/// <summary>
		/// EvaluationSid is both set and matched, so the key never changes; ResultSid can move the
		/// record to another result.
		/// </summary>
		const string UPDATE_TCgEvaluation = "update T_CG_EVALUATION  set  EVALUATION_SID=@EvaluationSid,RESULT_SID=@ResultSid,EVALUATION_FORM=@EvaluationForm,EVALUATION_UNIT=@EvaluationUnit,EVALUATION_DATE=@EvaluationDate,EVALUATION_LEVEL=@EvaluationLevel,REPORT_NO=@ReportNo  WHERE EVALUATION_SID=@EvaluationSid";
		const string DELETE_TCgEvaluation = "delete from  T_CG_EVALUATION  where EVALUATION_SID=@EvaluationSid";
		const string GET_ALL_TCgEvaluation = "select * from  T_CG_EVALUATION";
		/// <summary>
		/// Each call advances the sequence, so a value drawn but never inserted is skipped.
		/// </summary>
		const string GET_PK="select SEQ_T_CG_EVALUATION.nextval from dual";
		const string GET_ONE_EVALUATION="select * from  T_CG_EVALUATION  where EVALUATION_SID=@EvaluationSid";
		#endregion

		#region Functions

		/// <summary>
		/// 获取EvaluationSid的主键
		/// </summary>
		/// <returns>返回主键值</returns>
		public int GetPK()
		{
			System.Data.DataSet ds=dal.ExecuteDataset(GET_PK);
			// Parses the first cell of the first row; no row throws, and a value above
			// int.MaxValue makes int.Parse throw OverflowException.
			return int.Parse(ds.Tables[0].Rows[0][0].ToString());
		}

		/// <summary>
		/// 增加一个项目评价/鉴定记录
		/// </summary>
		/// <param name="_param">对象为Evaluation的实体</param>
		/// <returns>返回影响的行数值</returns>
		public int Add(PELVETRO.Model.Result.Evaluation _param)
		{
			QueryParameterCollection parameters = new QueryParameterCollection();
			
            // The key comes from the entity, not from the sequence, so it must be set before this
            // call.
            parameters.Add("EvaluationSid",_param.EvaluationSid,DbType.VarNumeric);
            parameters.Add("ResultSid",_param.ResultSid,DbType.VarNumeric);
            parameters.Add("EvaluationForm",_param.EvaluationForm,DbType.AnsiString);
            parameters.Add("EvaluationUnit",_param.EvaluationUnit,DbType.AnsiString);
			parameters.Add("EvaluationDate",_param.EvaluationDate,DbType.DateTime);
            parameters.Add("EvaluationLevel",_param.EvaluationLevel,DbType.AnsiString);
            parameters.Add("ReportNo",_param.ReportNo,DbType.AnsiString);

			// Returns the affected-row count, 1 for a single inserted row.
			return dal.ExecuteNonQuery(ADD_TCgEvaluation,parameters);
		}

		/// <summary>
		/// 更新项目评价/鉴定信息
		/// </summary>
		/// <param name="_param">对象为Evaluation的实体</param>
		/// <returns>返回更新的行数</returns>
		public int Update(PELVETRO.Model.Result.Evaluation _param)
		{
			QueryParameterCollection parameters = new QueryParameterCollection();
			
            // All seven columns are rewritten from the entity, so any field left unset overwrites
            // the stored value.
            parameters.Add("EvaluationSid",_param.EvaluationSid,DbType.VarNumeric);
            parameters.Add("ResultSid",_param.ResultSid,DbType.VarNumeric);
            parameters.Add("EvaluationForm",_param.EvaluationForm,DbType.AnsiString);
            parameters.Add("EvaluationUnit",_param.EvaluationUnit,DbType.AnsiString);
			parameters.Add("EvaluationDate",_param.EvaluationDate,DbType.DateTime);
            parameters.Add("EvaluationLevel",_param.EvaluationLevel,DbType.AnsiString);
            parameters.Add("ReportNo",_param.ReportNo,DbType.AnsiString);

			return dal.ExecuteNonQuery(UPDATE_TCgEvaluation,parameters);
		}
	
		/// <summary>
		/// 删除项目评价/鉴定记录
		/// </summary>
		/// <param name="EvaluationSid">的评价/鉴定ID</param>
		/// <returns>返回影响的记录数</returns>
		public int Delete(int EvaluationSid)
		{
			QueryParameterCollection parameters = new QueryParameterCollection();
			
			// The int key is bound as Decimal; the result is the deleted-row count, 0 when nothing
			// matches.
			parameters.Add("EvaluationSid",EvaluationSid,DbType.Decimal);

			return dal.ExecuteNonQuery(DELETE_TCgEvaluation,parameters);
		}

		
		/// <summary>
		/// 得到项目评价/鉴定实体列表
		/// </summary>
		/// <returns>返回DataSet值</returns>
		public DataSet GETALLTCgEvaluation()
		{
			// No filter or ORDER BY, so row order is up to the database.
			return dal.ExecuteDataset(GET_ALL_TCgEvaluation);
		}
		/// <summary>
		/// 按照某一成果项目评价/鉴定ID进行查询
		/// </summary>
		/// <param name="EvaluationSid">评价/鉴定ID</param>
		/// <returns>Evaluation实体Model</returns>
        public PELVETRO.Model.Result.Evaluation GetEvaluation(decimal EvaluationSid)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("EvaluationSid", EvaluationSid, DbType.Decimal);

            DataSet resultDataSet = dal.ExecuteDataset(GET_ONE_EVALUATION, parameters);

            // No DataSet, no table or no row all give null, which callers must check.
            if ((resultDataSet == null) || (resultDataSet.Tables[0] == null) || (resultDataSet.Tables[0].Rows.Count == 0))
            {
                return null;
            }

            PELVETRO.Model.Result.Evaluation info = new PELVETRO.Model.Result.Evaluation();
            // A database null reads as empty text, and the literal text null is also caught; both
            // set 0. Other text is converted, so "8" gives 8.
            if ((resultDataSet.Tables[0].Rows[0]["EVALUATION_SID"].ToString().Equals("null")) || (resultDataSet.Tables[0].Rows[0]["EVALUATION_SID"].ToString().Equals("")))
            {
                info.EvaluationSid = 0;
            }
            else
            {
                info.EvaluationSid = StringUtil.Convert2Decimal(resultDataSet.Tables[0].Rows[0]["EVALUATION_SID"].ToString());
            }
            // ResultSid follows the same rule, so an empty column reads as 0.
            if ((resultDataSet.Tables[0].Rows[0]["RESULT_SID"].ToString().Equals("null")) || (resultDataSet.Tables[0].Rows[0]["RESULT_SID"].ToString().Equals("")))
            {
                info.ResultSid = 0;
            }
            else
            {
                info.ResultSid = StringUtil.Convert2Decimal(resultDataSet.Tables[0].Rows[0]["RESULT_SID"].ToString());
            }

            // DataRow returns DBNull rather than null for empty columns, so these tests pass and
            // the field receives empty text.
            if (resultDataSet.Tables[0].Rows[0]["EVALUATION_FORM"] != null)
                info.EvaluationForm = resultDataSet.Tables[0].Rows[0]["EVALUATION_FORM"].ToString();
            if (resultDataSet.Tables[0].Rows[0]["EVALUATION_UNIT"] != null)
                info.EvaluationUnit = resultDataSet.Tables[0].Rows[0]["EVALUATION_UNIT"].ToString();
            // The date goes through its text form into StringUtil.Convert2DateTime; a database
            // null reaches it as empty text.
            if (resultDataSet.Tables[0].Rows[0]["EVALUATION_DATE"] != null)
                info.EvaluationDate = StringUtil.Convert2DateTime(resultDataSet.Tables[0].Rows[0]["EVALUATION_DATE"].ToString());
            if (resultDataSet.Tables[0].Rows[0]["EVALUATION_LEVEL"] != null)
                info.EvaluationLevel = resultDataSet.Tables[0].Rows[0]["EVALUATION_LEVEL"].ToString();
            if (resultDataSet.Tables[0].Rows[0]["REPORT_NO"] != null)
                info.ReportNo = resultDataSet.Tables[0].Rows[0]["REPORT_NO"].ToString();

            return info;
        }
		#endregion

	}
}
