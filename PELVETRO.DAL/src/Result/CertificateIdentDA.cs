/*
 * Maps rows of the T_CG_CERTIFICATE_IDENT table to and from CertificateIdent objects. The SQL is
 * held in private constants and run through the inherited dal helper. Add and Update bind every
 * column by name from the object's properties, while Delete and GetCertificateIdent key on IDENTID
 * and the read rebuilds an object from the first returned row. GetPK draws a new key from an
 * Oracle sequence, but Add does not call it, so a caller sets IDENTID before inserting.
 */
using System;
using System.Linq;
using System.Data;
using HFFramework.Data;
using DAL;
using PELVETRO.Common;
using PELVETRO.Model.Result;
namespace PELVETRO.DAL.Result
{
	public class CertificateIdentDA:DABase{ 

#region sql语句

		private const string ADD_TCgCertificateIdent=@"insert into T_CG_CERTIFICATE_IDENT  (IDENTID,SID,CERTIFICATE_NO,AUTHORITY,APPROVAL_DATE,PROSPECT_MEASURE,TECHNICAL_LITERATURE,TEST_REPORT,OPINION,FILEURL) values (@IDENTID,@SID,@CertificateNo,@AUTHORITY,@ApprovalDate,@ProspectMeasure,@TechnicalLiterature,@TestReport,@OPINION,@FILEURL)";
		private const string UPDATE_TCgCertificateIdent=@"update T_CG_CERTIFICATE_IDENT  set  IDENTID=@IDENTID,SID=@SID,CERTIFICATE_NO=@CertificateNo,AUTHORITY=@AUTHORITY,APPROVAL_DATE=@ApprovalDate,PROSPECT_MEASURE=@ProspectMeasure,TECHNICAL_LITERATURE=@TechnicalLiterature,TEST_REPORT=@TestReport,OPINION=@OPINION,FILEURL=@FILEURL  WHERE IDENTID=@IDENTID";
		private const string DELETE_TCgCertificateIdent=@"delete from  T_CG_CERTIFICATE_IDENT  where IDENTID=@IDENTID";
        private const string GET_ALL_TCgCertificateIdent = @"select * from  T_CG_CERTIFICATE_IDENT";
        /// <summary>
        /// Each execution advances the Oracle sequence by one, so a drawn value is used up even if
        /// the insert it was meant for never runs.
        /// </summary>
        private const string GET_PK = @"select SEQ_T_CG_CERTIFICATE_IDENT.nextval from dual";
        private const string GET_ONE_CERTIFICATEIDENT = @"select * from  T_CG_CERTIFICATE_IDENT  where IDENTID=@IDENTID";
        #endregion
        #region method
        /// <summary>
        /// Reads the single cell returned by the sequence query and parses its text as int, so a
        /// sequence value beyond int range makes int.Parse throw.
        /// </summary>
        public int GetPK()
        {
            DataSet ds = dal.ExecuteDataset(GET_PK);
            return int.Parse(ds.Tables[0].Rows[0][0].ToString());
        }

		/// <summary>
		/// IDENTID is inserted as it stands on the object, so it must already hold a key, such as
		/// one from GetPK; the return value is whatever dal.ExecuteNonQuery reports.
		/// </summary>
		public int Add(CertificateIdent _param)
		{
         	QueryParameterCollection parameters = new QueryParameterCollection();
			parameters.Add("IDENTID",_param.IDENTID,DbType.VarNumeric);
			parameters.Add("SID",_param.SID,DbType.VarNumeric);
			parameters.Add("CertificateNo",_param.CertificateNo,DbType.AnsiString);
			parameters.Add("AUTHORITY",_param.AUTHORITY,DbType.AnsiString);
			parameters.Add("ApprovalDate",_param.ApprovalDate,DbType.DateTime);
			parameters.Add("ProspectMeasure",_param.ProspectMeasure,DbType.AnsiString);
			parameters.Add("TechnicalLiterature",_param.TechnicalLiterature,DbType.AnsiString);
			parameters.Add("TestReport",_param.TestReport,DbType.AnsiString);
			parameters.Add("OPINION",_param.OPINION,DbType.AnsiString);
			parameters.Add("FILEURL",_param.FILEURL,DbType.AnsiString);
            return dal.ExecuteNonQuery(ADD_TCgCertificateIdent, parameters);
		}

		public int Update(CertificateIdent _param)
		{
         	QueryParameterCollection parameters = new QueryParameterCollection();
			parameters.Add("IDENTID",_param.IDENTID,DbType.VarNumeric);
			parameters.Add("SID",_param.SID,DbType.VarNumeric);
			parameters.Add("CertificateNo",_param.CertificateNo,DbType.AnsiString);
			parameters.Add("AUTHORITY",_param.AUTHORITY,DbType.AnsiString);
			parameters.Add("ApprovalDate",_param.ApprovalDate,DbType.DateTime);
			parameters.Add("ProspectMeasure",_param.ProspectMeasure,DbType.AnsiString);
			parameters.Add("TechnicalLiterature",_param.TechnicalLiterature,DbType.AnsiString);
			parameters.Add("TestReport",_param.TestReport,DbType.AnsiString);
			parameters.Add("OPINION",_param.OPINION,DbType.AnsiString);
			parameters.Add("FILEURL",_param.FILEURL,DbType.AnsiString);
            return dal.ExecuteNonQuery(UPDATE_TCgCertificateIdent, parameters);
		}

		/// <summary>
		/// Takes an int key but binds it as Decimal, the same type GetCertificateIdent uses for its
		/// lookup.
		/// </summary>
		public int Delete(int IDENTID)
		{  
         	QueryParameterCollection parameters = new QueryParameterCollection();
			parameters.Add("IDENTID",IDENTID,DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_TCgCertificateIdent, parameters);
		}

		public DataSet GETALLTCgCertificateIdent()
		{
			return dal.ExecuteDataset(GET_ALL_TCgCertificateIdent);
		} 

		/// <summary>
		/// Returns null when the query yields no rows; otherwise only row 0 is mapped and any
		/// further rows are ignored.
		/// </summary>
		public CertificateIdent GetCertificateIdent(decimal IDENTID)
		{
		 	QueryParameterCollection parameters = new QueryParameterCollection();
			parameters.Add("IDENTID",IDENTID,DbType.Decimal);
			DataSet ds= dal.ExecuteDataset(GET_ONE_CERTIFICATEIDENT, parameters);
            if ((ds != null) && (ds.Tables[0] != null) && ds.Tables[0].Rows.Count > 0)
			{

				CertificateIdent _param=new CertificateIdent();
				//IDENTID
				if((ds.Tables[0].Rows[0]["IDENTID"].ToString().Equals("null"))||(ds.Tables[0].Rows[0]["IDENTID"].ToString().Equals("")))	{
						// Numeric columns fall back to 0 when their text is empty, which is how a
						// database NULL prints through DBNull, or is the literal text null; any
						// other text, e.g. 15, goes to StringUtil.Convert2Decimal.
						_param.IDENTID=new decimal(0);
				}else{
					 _param.IDENTID=StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["IDENTID"].ToString()); 
				}
				//SID
				if((ds.Tables[0].Rows[0]["SID"].ToString().Equals("null"))||(ds.Tables[0].Rows[0]["SID"].ToString().Equals("")))	{
						_param.SID=new decimal(0);
				}else{
					 _param.SID=StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["SID"].ToString()); 
				}
				//CERTIFICATE_NO
				if(ds.Tables[0].Rows[0]["CERTIFICATE_NO"]!=null)  _param.CertificateNo=ds.Tables[0].Rows[0]["CERTIFICATE_NO"].ToString();
				//AUTHORITY
				if(ds.Tables[0].Rows[0]["AUTHORITY"]!=null)  _param.AUTHORITY=ds.Tables[0].Rows[0]["AUTHORITY"].ToString();
				//APPROVAL_DATE
				if(ds.Tables[0].Rows[0]["APPROVAL_DATE"]!=null)  _param.ApprovalDate=StringUtil.Convert2DateTime(ds.Tables[0].Rows[0]["APPROVAL_DATE"].ToString());
				//PROSPECT_MEASURE
				if(ds.Tables[0].Rows[0]["PROSPECT_MEASURE"]!=null)  _param.ProspectMeasure=ds.Tables[0].Rows[0]["PROSPECT_MEASURE"].ToString();
				//TECHNICAL_LITERATURE
				if(ds.Tables[0].Rows[0]["TECHNICAL_LITERATURE"]!=null)  _param.TechnicalLiterature=ds.Tables[0].Rows[0]["TECHNICAL_LITERATURE"].ToString();
				//TEST_REPORT
				if(ds.Tables[0].Rows[0]["TEST_REPORT"]!=null)  _param.TestReport=ds.Tables[0].Rows[0]["TEST_REPORT"].ToString();
				//OPINION
				if(ds.Tables[0].Rows[0]["OPINION"]!=null)  _param.OPINION=ds.Tables[0].Rows[0]["OPINION"].ToString();
				//FILEURL
				if(ds.Tables[0].Rows[0]["FILEURL"]!=null)  _param.FILEURL=ds.Tables[0].Rows[0]["FILEURL"].ToString();

				// The != null guards above never skip a column, because a database NULL comes back
				// as DBNull.Value; NULL text columns therefore arrive here as empty strings, and a
				// NULL APPROVAL_DATE reaches Convert2DateTime as an empty string.
				return _param;
			}else{
				return null;
			} 
		}


		#endregion
		#region ExtendMethod



		#endregion
		#region 扩展
		#endregion







	}
}
