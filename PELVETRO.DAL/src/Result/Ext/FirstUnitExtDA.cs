/*
 * Adds to the inherited FirstUnitDA three operations on T_CG_FIRST_UNIT: looking up a unit's
 * UNIT_ID from its SID, and inserting or updating a full row from a FirstUnit object. No key is
 * generated here, so UnitId and SID must be set on the object before AddExtFirstUnit is called.
 * The update then finds the row again by UnitId, which makes UnitId the link between the two write
 * methods.
 */
using System;
using HFFramework.Data;
using System.Data;
using PELVETRO.Model.Result;
using PELVETRO.Common;
using PELVETRO.DAL.Result;

namespace PELVETRO.DAL.Result.Ext
{
    public class FirstUnitExtDA : FirstUnitDA
    {  
        private const string ADD_TCgFirstUnit = "insert into T_CG_FIRST_UNIT  (UNIT_ID,SID,UNIT_NAME,UNIT_CORPORATE_CODE,TELEPHONE_NUMBER,POST_ADDRESS,POST_CODE,UNIT_WEBSITE,FAX,UNIT_NATURE,LOCATION,AUTHORITIES,CONTACT_PERSON,CONTACT_TELEPHONE,CONTACT_EMAIL,ACCOUNT_NAME,BANK_ACCOUNT,BANK,ORG_CODE,REG_TYPE,RECORDER,RECORD_DATE) values (@UnitId,@SID,@UnitName,@UnitCorporateCode,@TelephoneNumber,@PostAddress,@PostCode,@UnitWebsite,@FAX,@UnitNature,@LOCATION,@AUTHORITIES,@ContactPerson,@ContactTelephone,@ContactEmail,@AccountName,@BankAccount,@BANK,@OrgCode,@RegType,@RECORDER,@RecordDate)";
        private const string UPDATE_TCgFirstUnit = "update T_CG_FIRST_UNIT  set  UNIT_ID=@UnitId,SID=@SID,UNIT_NAME=@UnitName,UNIT_CORPORATE_CODE=@UnitCorporateCode,TELEPHONE_NUMBER=@TelephoneNumber,POST_ADDRESS=@PostAddress,POST_CODE=@PostCode,UNIT_WEBSITE=@UnitWebsite,FAX=@FAX,UNIT_NATURE=@UnitNature,LOCATION=@LOCATION,AUTHORITIES=@AUTHORITIES,CONTACT_PERSON=@ContactPerson,CONTACT_TELEPHONE=@ContactTelephone,CONTACT_EMAIL=@ContactEmail,ACCOUNT_NAME=@AccountName,BANK_ACCOUNT=@BankAccount,BANK=@BANK,ORG_CODE=@OrgCode,REG_TYPE=@RegType,RECORDER=@RECORDER,RECORD_DATE=@RecordDate  WHERE UNIT_ID=@UnitId";
        /// <summary>
        /// Reads UNIT_ID only; if several rows share a SID, GetUnitIdBySID uses whichever row the
        /// database returns first.
        /// </summary>
        private const string getunitid_sql = "SELECT UNIT_ID FROM T_CG_FIRST_UNIT WHERE SID=@SID";

        /// <summary>
        /// 通过SID获取UNITID
        /// </summary>
        /// <param name="SID"></param>
        /// <returns></returns>
        public decimal GetUnitIdBySID(decimal SID)
        {
            QueryParameterCollection _params = new QueryParameterCollection();
            _params.Add("SID", SID, DbType.VarNumeric);
            DataSet ds = dal.ExecuteDataset(getunitid_sql, _params);
            // An empty result yields 0, so a caller cannot tell "no unit for this SID" apart from
            // a stored UNIT_ID of 0.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // The value goes through its text form; a NULL UNIT_ID arrives as DBNull, whose
                // text is empty, and decimal.Parse then throws FormatException.
                return decimal.Parse(ds.Tables[0].Rows[0][0].ToString());
            }
            else
            {
                return decimal.Parse("0");
            }
        }

        /// <summary>
        /// Both keys are written exactly as held by _param; a unit later found by GetUnitIdBySID
        /// must have been inserted with the matching SID here.
        /// </summary>
        public int AddExtFirstUnit(FirstUnit _param)
        {
            QueryParameterCollection _params = new QueryParameterCollection();
            // Parameter names must match the @ placeholders in ADD_TCgFirstUnit; the insert lists
            // 22 columns and each has exactly one parameter below.
            _params.Add("UnitId", _param.UnitId, DbType.VarNumeric);
            _params.Add("SID", _param.SID, DbType.VarNumeric);
            _params.Add("UnitName", _param.UnitName, DbType.AnsiString);
            _params.Add("UnitCorporateCode", _param.UnitCorporateCode, DbType.AnsiString);
            _params.Add("TelephoneNumber", _param.TelephoneNumber, DbType.AnsiString);
            _params.Add("PostAddress", _param.PostAddress, DbType.AnsiString);
            _params.Add("PostCode", _param.PostCode, DbType.AnsiString);
            _params.Add("UnitWebsite", _param.UnitWebsite, DbType.AnsiString);
            _params.Add("FAX", _param.FAX, DbType.AnsiString);
            _params.Add("UnitNature", _param.UnitNature, DbType.AnsiString);
            _params.Add("LOCATION", _param.LOCATION, DbType.AnsiString);
            _params.Add("AUTHORITIES", _param.AUTHORITIES, DbType.AnsiString);
            _params.Add("ContactPerson", _param.ContactPerson, DbType.AnsiString);
            _params.Add("ContactTelephone", _param.ContactTelephone, DbType.AnsiString);
            _params.Add("ContactEmail", _param.ContactEmail, DbType.AnsiString);
            _params.Add("AccountName", _param.AccountName, DbType.AnsiString);
            _params.Add("BankAccount", _param.BankAccount, DbType.AnsiString);
            _params.Add("BANK", _param.BANK, DbType.AnsiString);
            _params.Add("OrgCode", _param.OrgCode, DbType.AnsiString);
            _params.Add("RegType", _param.RegType, DbType.AnsiString);
            // RECORDER is bound as a number and RecordDate as a date; apart from the two keys,
            // every other value is bound as text.
            _params.Add("RECORDER", _param.RECORDER, DbType.VarNumeric);
            _params.Add("RecordDate", _param.RecordDate, DbType.DateTime);
            return dal.ExecuteNonQuery(ADD_TCgFirstUnit,_params);
        }

        public int UpdateExtFirstUnit(FirstUnit _param)
        {
            QueryParameterCollection _params = new QueryParameterCollection();
            // The same 22 parameters as AddExtFirstUnit; UnitId here serves both the SET list and
            // the WHERE clause.
            _params.Add("UnitId",_param.UnitId,DbType.VarNumeric);
            _params.Add("SID",_param.SID,DbType.VarNumeric);
            _params.Add("UnitName",_param.UnitName,DbType.AnsiString);
            _params.Add("UnitCorporateCode",_param.UnitCorporateCode,DbType.AnsiString);
            _params.Add("TelephoneNumber",_param.TelephoneNumber,DbType.AnsiString);
            _params.Add("PostAddress",_param.PostAddress,DbType.AnsiString);
            _params.Add("PostCode",_param.PostCode,DbType.AnsiString);
            _params.Add("UnitWebsite",_param.UnitWebsite,DbType.AnsiString);
            _params.Add("FAX",_param.FAX,DbType.AnsiString);
            _params.Add("UnitNature",_param.UnitNature,DbType.AnsiString);
            _params.Add("LOCATION",_param.LOCATION,DbType.AnsiString);
            _params.Add("AUTHORITIES",_param.AUTHORITIES,DbType.AnsiString);
            _params.Add("ContactPerson",_param.ContactPerson,DbType.AnsiString);
            _params.Add("ContactTelephone",_param.ContactTelephone,DbType.AnsiString);
            _params.Add("ContactEmail",_param.ContactEmail,DbType.AnsiString);
            _params.Add("AccountName",_param.AccountName,DbType.AnsiString);
            _params.Add("BankAccount",_param.BankAccount,DbType.AnsiString);
            _params.Add("BANK",_param.BANK,DbType.AnsiString);
            _params.Add("OrgCode",_param.OrgCode,DbType.AnsiString);
            _params.Add("RegType",_param.RegType,DbType.AnsiString);
            _params.Add("RECORDER",_param.RECORDER,DbType.VarNumeric);
            _params.Add("RecordDate",_param.RecordDate,DbType.DateTime);
            // If no row has this UnitId, nothing is updated and no row is inserted in its place.
            return dal.ExecuteNonQuery(UPDATE_TCgFirstUnit,_params);
        }
    }
} 
