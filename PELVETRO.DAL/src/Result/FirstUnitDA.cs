/*
 * Maps rows of T_CG_FIRST_UNIT to and from FirstUnit objects, with the SQL held in private
 * constants and run through the inherited dal helper, following the certificate data class's
 * pattern. Add and Update bind all twenty-five columns by name, and Delete and GetFirstUnit key on
 * UNIT_ID. GetPK draws the next value from an Oracle sequence, and Add inserts UnitId as given, so
 * a caller assigns that value before inserting. GetFirstUnit rebuilds an object from the first
 * returned row, or returns null when there is none.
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
	public class FirstUnitDA:DABase{ 

#region sql语句

		private const string ADD_TCgFirstUnit=@"insert into T_CG_FIRST_UNIT  (UNIT_ID,SID,UNIT_NAME,UNIT_CORPORATE_CODE,TELEPHONE_NUMBER,POST_ADDRESS,POST_CODE,UNIT_WEBSITE,FAX,UNIT_NATURE,LOCATION,AUTHORITIES,CONTACT_PERSON,CONTACT_TELEPHONE,CONTACT_EMAIL,ACCOUNT_NAME,BANK_ACCOUNT,BANK,ORG_CODE,REG_TYPE,RECORDER,RECORD_DATE,AUDIT_RESULT,AUDITOR,AUDIT_OPINION) values (@UnitId,@SID,@UnitName,@UnitCorporateCode,@TelephoneNumber,@PostAddress,@PostCode,@UnitWebsite,@FAX,@UnitNature,@LOCATION,@AUTHORITIES,@ContactPerson,@ContactTelephone,@ContactEmail,@AccountName,@BankAccount,@BANK,@OrgCode,@RegType,@RECORDER,@RecordDate,@AuditResult,@AUDITOR,@AuditOpinion)";
		/// <summary>
		/// Rewrites every column of the row whose UNIT_ID matches, so any property left unset on
		/// the FirstUnit object overwrites the stored value instead of keeping it.
		/// </summary>
		private const string UPDATE_TCgFirstUnit=@"update T_CG_FIRST_UNIT  set  UNIT_ID=@UnitId,SID=@SID,UNIT_NAME=@UnitName,UNIT_CORPORATE_CODE=@UnitCorporateCode,TELEPHONE_NUMBER=@TelephoneNumber,POST_ADDRESS=@PostAddress,POST_CODE=@PostCode,UNIT_WEBSITE=@UnitWebsite,FAX=@FAX,UNIT_NATURE=@UnitNature,LOCATION=@LOCATION,AUTHORITIES=@AUTHORITIES,CONTACT_PERSON=@ContactPerson,CONTACT_TELEPHONE=@ContactTelephone,CONTACT_EMAIL=@ContactEmail,ACCOUNT_NAME=@AccountName,BANK_ACCOUNT=@BankAccount,BANK=@BANK,ORG_CODE=@OrgCode,REG_TYPE=@RegType,RECORDER=@RECORDER,RECORD_DATE=@RecordDate,AUDIT_RESULT=@AuditResult,AUDITOR=@AUDITOR,AUDIT_OPINION=@AuditOpinion  WHERE UNIT_ID=@UnitId";
		private const string DELETE_TCgFirstUnit=@"delete from  T_CG_FIRST_UNIT  where UNIT_ID=@UnitId";
        private const string GET_ALL_TCgFirstUnit = @"select * from  T_CG_FIRST_UNIT";
        /// <summary>
        /// Each execution consumes one sequence value, even if the matching insert is never run.
        /// </summary>
        private const string GET_PK = @"select SEQ_T_CG_FIRST_UNIT.nextval from dual";
        private const string GET_ONE_FIRSTUNIT = @"select * from  T_CG_FIRST_UNIT  where UNIT_ID=@UnitId";
        #endregion
        #region method
        /// <summary>
        /// Parses the sequence value's text as int, so a value beyond int range makes int.Parse
        /// throw.
        /// </summary>
        public int GetPK()
        {
            DataSet ds = dal.ExecuteDataset(GET_PK);
            return int.Parse(ds.Tables[0].Rows[0][0].ToString());
        }

		/// <summary>
		/// Builds one parameter per column and runs the insert. Key and person-reference columns
		/// are bound as VarNumeric, RecordDate as DateTime and every other column as AnsiString.
		/// Returns whatever dal.ExecuteNonQuery reports.
		/// </summary>
		public int Add(FirstUnit _param)
		{
         	QueryParameterCollection parameters = new QueryParameterCollection();
			parameters.Add("UnitId",_param.UnitId,DbType.VarNumeric);
			parameters.Add("SID",_param.SID,DbType.VarNumeric);
			parameters.Add("UnitName",_param.UnitName,DbType.AnsiString);
			parameters.Add("UnitCorporateCode",_param.UnitCorporateCode,DbType.AnsiString);
			parameters.Add("TelephoneNumber",_param.TelephoneNumber,DbType.AnsiString);
			parameters.Add("PostAddress",_param.PostAddress,DbType.AnsiString);
			parameters.Add("PostCode",_param.PostCode,DbType.AnsiString);
			parameters.Add("UnitWebsite",_param.UnitWebsite,DbType.AnsiString);
			parameters.Add("FAX",_param.FAX,DbType.AnsiString);
			parameters.Add("UnitNature",_param.UnitNature,DbType.AnsiString);
			parameters.Add("LOCATION",_param.LOCATION,DbType.AnsiString);
			parameters.Add("AUTHORITIES",_param.AUTHORITIES,DbType.AnsiString);
			parameters.Add("ContactPerson",_param.ContactPerson,DbType.AnsiString);
			parameters.Add("ContactTelephone",_param.ContactTelephone,DbType.AnsiString);
			parameters.Add("ContactEmail",_param.ContactEmail,DbType.AnsiString);
			parameters.Add("AccountName",_param.AccountName,DbType.AnsiString);
			parameters.Add("BankAccount",_param.BankAccount,DbType.AnsiString);
			parameters.Add("BANK",_param.BANK,DbType.AnsiString);
			parameters.Add("OrgCode",_param.OrgCode,DbType.AnsiString);
			parameters.Add("RegType",_param.RegType,DbType.AnsiString);
			// RECORDER and AUDITOR are bound as numbers like the key columns, and GetFirstUnit
			// reads them back with the same fallback to 0.
			parameters.Add("RECORDER",_param.RECORDER,DbType.VarNumeric);
			parameters.Add("RecordDate",_param.RecordDate,DbType.DateTime);
			parameters.Add("AuditResult",_param.AuditResult,DbType.AnsiString);
			parameters.Add("AUDITOR",_param.AUDITOR,DbType.VarNumeric);
			parameters.Add("AuditOpinion",_param.AuditOpinion,DbType.AnsiString);
            return dal.ExecuteNonQuery(ADD_TCgFirstUnit, parameters);
		}

		/// <summary>
		/// Binds exactly the same 25 parameters as Add. If no row has this UnitId, the update
		/// matches nothing and no row changes.
		/// </summary>
		public int Update(FirstUnit _param)
		{
         	QueryParameterCollection parameters = new QueryParameterCollection();
			parameters.Add("UnitId",_param.UnitId,DbType.VarNumeric);
			parameters.Add("SID",_param.SID,DbType.VarNumeric);
			parameters.Add("UnitName",_param.UnitName,DbType.AnsiString);
			parameters.Add("UnitCorporateCode",_param.UnitCorporateCode,DbType.AnsiString);
			parameters.Add("TelephoneNumber",_param.TelephoneNumber,DbType.AnsiString);
			parameters.Add("PostAddress",_param.PostAddress,DbType.AnsiString);
			parameters.Add("PostCode",_param.PostCode,DbType.AnsiString);
			parameters.Add("UnitWebsite",_param.UnitWebsite,DbType.AnsiString);
			parameters.Add("FAX",_param.FAX,DbType.AnsiString);
			parameters.Add("UnitNature",_param.UnitNature,DbType.AnsiString);
			parameters.Add("LOCATION",_param.LOCATION,DbType.AnsiString);
			parameters.Add("AUTHORITIES",_param.AUTHORITIES,DbType.AnsiString);
			parameters.Add("ContactPerson",_param.ContactPerson,DbType.AnsiString);
			parameters.Add("ContactTelephone",_param.ContactTelephone,DbType.AnsiString);
			parameters.Add("ContactEmail",_param.ContactEmail,DbType.AnsiString);
			parameters.Add("AccountName",_param.AccountName,DbType.AnsiString);
			parameters.Add("BankAccount",_param.BankAccount,DbType.AnsiString);
			parameters.Add("BANK",_param.BANK,DbType.AnsiString);
			parameters.Add("OrgCode",_param.OrgCode,DbType.AnsiString);
			parameters.Add("RegType",_param.RegType,DbType.AnsiString);
			parameters.Add("RECORDER",_param.RECORDER,DbType.VarNumeric);
			parameters.Add("RecordDate",_param.RecordDate,DbType.DateTime);
			parameters.Add("AuditResult",_param.AuditResult,DbType.AnsiString);
			parameters.Add("AUDITOR",_param.AUDITOR,DbType.VarNumeric);
			parameters.Add("AuditOpinion",_param.AuditOpinion,DbType.AnsiString);
            return dal.ExecuteNonQuery(UPDATE_TCgFirstUnit, parameters);
		}

		/// <summary>
		/// Takes an int key but binds it as Decimal. GetFirstUnit accepts a decimal, so a key
		/// outside int range can be read but cannot be passed here.
		/// </summary>
		public int Delete(int UnitId)
		{  
         	QueryParameterCollection parameters = new QueryParameterCollection();
			parameters.Add("UnitId",UnitId,DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_TCgFirstUnit, parameters);
		}

		/// <summary>
		/// Returns every row unfiltered as a DataSet, without mapping to FirstUnit.
		/// </summary>
		public DataSet GETALLTCgFirstUnit()
		{
			return dal.ExecuteDataset(GET_ALL_TCgFirstUnit);
		} 

		/// <summary>
		/// Returns null when no row matches; otherwise only row 0 is mapped and any further rows
		/// are ignored.
		/// </summary>
		public FirstUnit GetFirstUnit(decimal UnitId)
		{
		 	QueryParameterCollection parameters = new QueryParameterCollection();
			parameters.Add("UnitId",UnitId,DbType.Decimal);
			DataSet ds= dal.ExecuteDataset(GET_ONE_FIRSTUNIT, parameters);
            if ((ds != null) && (ds.Tables[0] != null) && ds.Tables[0].Rows.Count > 0)
			{

				FirstUnit _param=new FirstUnit();
				//UNIT_ID
				if((ds.Tables[0].Rows[0]["UNIT_ID"].ToString().Equals("null"))||(ds.Tables[0].Rows[0]["UNIT_ID"].ToString().Equals("")))	{
						// Text that is empty, as a database NULL prints, or the literal null
						// becomes 0; other text, e.g. 42, is handed to StringUtil.Convert2Decimal.
						_param.UnitId=new decimal(0);
				}else{
					 _param.UnitId=StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["UNIT_ID"].ToString()); 
				}
				//SID
				if((ds.Tables[0].Rows[0]["SID"].ToString().Equals("null"))||(ds.Tables[0].Rows[0]["SID"].ToString().Equals("")))	{
						_param.SID=new decimal(0);
				}else{
					 _param.SID=StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["SID"].ToString()); 
				}
				//UNIT_NAME
				if(ds.Tables[0].Rows[0]["UNIT_NAME"]!=null)  _param.UnitName=ds.Tables[0].Rows[0]["UNIT_NAME"].ToString();
				//UNIT_CORPORATE_CODE
				if(ds.Tables[0].Rows[0]["UNIT_CORPORATE_CODE"]!=null)  _param.UnitCorporateCode=ds.Tables[0].Rows[0]["UNIT_CORPORATE_CODE"].ToString();
				//TELEPHONE_NUMBER
				if(ds.Tables[0].Rows[0]["TELEPHONE_NUMBER"]!=null)  _param.TelephoneNumber=ds.Tables[0].Rows[0]["TELEPHONE_NUMBER"].ToString();
				//POST_ADDRESS
				if(ds.Tables[0].Rows[0]["POST_ADDRESS"]!=null)  _param.PostAddress=ds.Tables[0].Rows[0]["POST_ADDRESS"].ToString();
				//POST_CODE
				if(ds.Tables[0].Rows[0]["POST_CODE"]!=null)  _param.PostCode=ds.Tables[0].Rows[0]["POST_CODE"].ToString();
				//UNIT_WEBSITE
				if(ds.Tables[0].Rows[0]["UNIT_WEBSITE"]!=null)  _param.UnitWebsite=ds.Tables[0].Rows[0]["UNIT_WEBSITE"].ToString();
				//FAX
				if(ds.Tables[0].Rows[0]["FAX"]!=null)  _param.FAX=ds.Tables[0].Rows[0]["FAX"].ToString();
				//UNIT_NATURE
				if(ds.Tables[0].Rows[0]["UNIT_NATURE"]!=null)  _param.UnitNature=ds.Tables[0].Rows[0]["UNIT_NATURE"].ToString();
				//LOCATION
				if(ds.Tables[0].Rows[0]["LOCATION"]!=null)  _param.LOCATION=ds.Tables[0].Rows[0]["LOCATION"].ToString();
				//AUTHORITIES
				if(ds.Tables[0].Rows[0]["AUTHORITIES"]!=null)  _param.AUTHORITIES=ds.Tables[0].Rows[0]["AUTHORITIES"].ToString();
				//CONTACT_PERSON
				if(ds.Tables[0].Rows[0]["CONTACT_PERSON"]!=null)  _param.ContactPerson=ds.Tables[0].Rows[0]["CONTACT_PERSON"].ToString();
				//CONTACT_TELEPHONE
				if(ds.Tables[0].Rows[0]["CONTACT_TELEPHONE"]!=null)  _param.ContactTelephone=ds.Tables[0].Rows[0]["CONTACT_TELEPHONE"].ToString();
				//CONTACT_EMAIL
				if(ds.Tables[0].Rows[0]["CONTACT_EMAIL"]!=null)  _param.ContactEmail=ds.Tables[0].Rows[0]["CONTACT_EMAIL"].ToString();
				//ACCOUNT_NAME
				if(ds.Tables[0].Rows[0]["ACCOUNT_NAME"]!=null)  _param.AccountName=ds.Tables[0].Rows[0]["ACCOUNT_NAME"].ToString();
				//BANK_ACCOUNT
				if(ds.Tables[0].Rows[0]["BANK_ACCOUNT"]!=null)  _param.BankAccount=ds.Tables[0].Rows[0]["BANK_ACCOUNT"].ToString();
				//BANK
				if(ds.Tables[0].Rows[0]["BANK"]!=null)  _param.BANK=ds.Tables[0].Rows[0]["BANK"].ToString();
				//ORG_CODE
				if(ds.Tables[0].Rows[0]["ORG_CODE"]!=null)  _param.OrgCode=ds.Tables[0].Rows[0]["ORG_CODE"].ToString();
				//REG_TYPE
				if(ds.Tables[0].Rows[0]["REG_TYPE"]!=null)  _param.RegType=ds.Tables[0].Rows[0]["REG_TYPE"].ToString();
				//RECORDER
				if((ds.Tables[0].Rows[0]["RECORDER"].ToString().Equals("null"))||(ds.Tables[0].Rows[0]["RECORDER"].ToString().Equals("")))	{
						// An empty or NULL RECORDER also becomes 0, so a 0 here cannot be told
						// apart from a stored 0.
						_param.RECORDER=new decimal(0);
				}else{
					 _param.RECORDER=StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["RECORDER"].ToString()); 
				}
				//RECORD_DATE
				if(ds.Tables[0].Rows[0]["RECORD_DATE"]!=null)  _param.RecordDate=StringUtil.Convert2DateTime(ds.Tables[0].Rows[0]["RECORD_DATE"].ToString());
				//AUDIT_RESULT
				if(ds.Tables[0].Rows[0]["AUDIT_RESULT"]!=null)  _param.AuditResult=ds.Tables[0].Rows[0]["AUDIT_RESULT"].ToString();
				//AUDITOR
				if((ds.Tables[0].Rows[0]["AUDITOR"].ToString().Equals("null"))||(ds.Tables[0].Rows[0]["AUDITOR"].ToString().Equals("")))	{
						// AUDITOR follows the same rule, so an unaudited row with a NULL AUDITOR
						// reads back as 0.
						_param.AUDITOR=new decimal(0);
				}else{
					 _param.AUDITOR=StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["AUDITOR"].ToString()); 
				}
				//AUDIT_OPINION
				if(ds.Tables[0].Rows[0]["AUDIT_OPINION"]!=null)  _param.AuditOpinion=ds.Tables[0].Rows[0]["AUDIT_OPINION"].ToString();

				// None of the != null guards above ever skip a column, because a database NULL
				// arrives as DBNull.Value. NULL text columns therefore hold empty strings here,
				// and a NULL RECORD_DATE is passed to Convert2DateTime as an empty string.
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
