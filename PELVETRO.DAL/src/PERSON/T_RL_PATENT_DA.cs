/*
 * Manages patent rows in T_RL_PATENT, each with its own ID and linked to a SID. Add draws a fresh
 * ID from the T_RL_PATENT_ID sequence through getProject_id, inserts the row and returns that ID,
 * while Update and Delete act on one row by ID. GETALLTRlPatent lists the rows for a SID, and
 * GETTRlPatent returns the single row for an ID. Every call goes through the inherited dal helper
 * with parameters named after the placeholders in the SQL constants.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Model;
using PELVETRO.Model.PERSON;
using PELVETRO.Common;
namespace PELVETRO.DAL.PERSON
{
	/// <summary>
	/// 数据库访问类:T_RL_PATENT_DA
	/// </summary>
	public class T_RL_PATENT_DA : global::DAL.DABase
    {
        #region Predefined SQL

        /// <summary>
        /// Insert Script
        /// </summary>
        private const string ADD_TRlPatent = "insert into T_RL_PATENT(ID,SID,PATENT_TITLE,PATENT_TYPE,PATENT_DATE,PATENT_APPROVED_UNIT,PATENT_NUM,APPLICANT,PATNET_LEGAL_STATUS) values (@ID,@SID,@PatentTitle,@PatentType,@PatentDate,@PatentApprovedUnit,@PatentNum,@APPLICANT,@PatnetLegalStatus)";

        /// <summary>
        /// Update Script
        /// </summary>
        private const string UPDATE_TRlPatent = "update T_RL_PATENT set SID=@SID,PATENT_TITLE=@PatentTitle,PATENT_TYPE=@PatentType,PATENT_DATE=@PatentDate,PATENT_APPROVED_UNIT=@PatentApprovedUnit,PATENT_NUM=@PatentNum,APPLICANT=@APPLICANT,PATNET_LEGAL_STATUS=@PatnetLegalStatus where ID=@ID";

        /// <summary>
        /// Delete Script
        /// </summary>
        private const string DELETE_TRlPatent = "delete from  T_RL_PATENT  where ID=@ID";

        /// <summary>
        /// Get All Script
        /// </summary>
        private const string GET_ALL_TRlPatent = "select * from  T_RL_PATENT where SID=@SID";
        
		/// <summary>
        /// Get Script
        /// </summary>
        private const string GET_TRlPatent = "select * from  T_RL_PATENT where ID=@ID";
		
		/// <summary>
        /// TQL Script
        /// </summary>
		private const string project_idstr = "select T_RL_PATENT_ID.nextval from dual";
		
		#endregion

        #region Function
		/// <summary>
		/// Each call advances T_RL_PATENT_ID, even when the insert that follows fails. It reads the
		/// first cell of the first row and returns that sequence value unchanged.
		/// </summary>
		public int getProject_id() 
		{
			DataSet ds=new DataSet();
			ds = dal.ExecuteDataset(project_idstr);
			return Convert.ToInt32(ds.Tables[0].Rows[0].ItemArray[0]);
		}
        /// <summary>
        /// 增加数据
        /// </summary>    
        public int Add(T_RL_PATENT _param)
        {

            QueryParameterCollection _params = new QueryParameterCollection();
			// The ID is fetched before the insert so that it can be both bound and returned; any
			// ID on the model is ignored.
			int id = getProject_id();
			_params.Add("ID", id, DbType.VarNumeric);
            _params.Add("SID", _param.SID, DbType.VarNumeric);
            _params.Add("PatentTitle", _param.PatentTitle, DbType.AnsiString);
            _params.Add("PatentType", _param.PatentType, DbType.AnsiString);
            _params.Add("PatentDate", _param.PatentDate, DbType.DateTime);
            _params.Add("PatentApprovedUnit", _param.PatentApprovedUnit, DbType.AnsiString);
            _params.Add("PatentNum", _param.PatentNum, DbType.AnsiString);
            _params.Add("APPLICANT", _param.APPLICANT, DbType.AnsiString);
            _params.Add("PatnetLegalStatus", _param.PatnetLegalStatus, DbType.AnsiString);
            // The row count in result is not used and the caller receives the new ID instead, so a
            // count of zero is not reported.
            int result = dal.ExecuteNonQuery(ADD_TRlPatent, _params);
			return id;
        }
        /// <summary>
        /// 更新数据
        /// </summary>    
        public int Update(T_RL_PATENT _param)
        {
        
			QueryParameterCollection _params = new QueryParameterCollection();
            // Rows are matched by ID, and SID is overwritten along with the other fields, so an
            // update can attach a patent to a different SID.
            _params.Add("ID", _param.ID, DbType.VarNumeric);
            _params.Add("SID", _param.SID, DbType.VarNumeric);
            _params.Add("PatentTitle", _param.PatentTitle, DbType.AnsiString);
            _params.Add("PatentType", _param.PatentType, DbType.AnsiString);
            _params.Add("PatentDate", _param.PatentDate, DbType.DateTime);
            _params.Add("PatentApprovedUnit", _param.PatentApprovedUnit, DbType.AnsiString);
            _params.Add("PatentNum", _param.PatentNum, DbType.AnsiString);
            _params.Add("APPLICANT", _param.APPLICANT, DbType.AnsiString);
            _params.Add("PatnetLegalStatus", _param.PatnetLegalStatus, DbType.AnsiString);
            return dal.ExecuteNonQuery(UPDATE_TRlPatent, _params);
        }

           /// <summary>
           /// 删除数据
           /// </summary>
        public int Delete(int ID)
        {
            
            QueryParameterCollection _params = new QueryParameterCollection();
            _params.Add("ID", ID, DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_TRlPatent, _params);
        }

        /// <summary>
        /// 返回DataSet
        /// </summary>     
        public DataSet GETALLTRlPatent(int SID)
        {
            QueryParameterCollection _params = new QueryParameterCollection();
            // SID is bound as Decimal for the numeric SID column, and the results have no ORDER
            // BY.
            _params.Add("SID", SID, DbType.Decimal);         
            return dal.ExecuteDataset(GET_ALL_TRlPatent, _params);
        }
		
		/// <summary>
        /// 返回DataRow
        /// </summary>     
        public DataRow GETTRlPatent(int ID)
        {
            QueryParameterCollection _params = new QueryParameterCollection();
            _params.Add("ID", ID, DbType.Decimal);        
			DataSet ds = dal.ExecuteDataset(GET_TRlPatent, _params);
			// The caller must pass an existing ID: with no matching row, Rows[0] throws
			// IndexOutOfRangeException, and if several rows share the ID only the first is
			// returned.
			return ds.Tables[0].Rows[0];
        }
        #endregion
	}
}
