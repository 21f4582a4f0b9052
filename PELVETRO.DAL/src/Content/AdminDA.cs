/*
 * Reads and writes rows of the T_CMS_ADMIN table for the Admin model through the dal object
 * inherited from DABase. Insert and update bind twelve named parameters, and several of their
 * names differ from the column names (CategoryPower for CATEGORY_POWER, TrueName for TRUE_NAME and
 * so on), so the SQL text and the parameter names must change together. GetPK draws the next key
 * from SEQ_T_CMS_ADMIN, and Add expects that key to be in ADID already. GetAdmin maps one row back
 * into a model.
 */
using System;
using System.Data;
using HFFramework.Data;
using DAL;
using PELVETRO.Common;

namespace PELVETRO.DAL.Content
{
    public  class AdminDA : DABase
    {

        private const String ADD_TCmsAdmin 
						= "insert into T_CMS_ADMIN  " 
						+ "(ADID,SID,USERID,CATEGORY_POWER,STATE,TRUE_NAME,FROMER,ADMIN_ROLE,SITE_ADMIN,CATEGORY_ADMIN,ADMIN_ADMIN,ADD_DATE) " 
						+ "values (@ADID,@SID,@USERID,@CategoryPower,@STATE,@TrueName,@FROMER,@AdminRole,@SiteAdmin,@CategoryAdmin,@AdminAdmin,@AddDate)";

		/// <summary>
		/// All twelve columns are written, ADID included with its own value, so every model
		/// property overwrites the stored one, even when left unset.
		/// </summary>
		private const String UPDATE_TCmsAdmin 
						= "update T_CMS_ADMIN "
						 + " set "
						 + " ADID=@ADID,SID=@SID,USERID=@USERID,CATEGORY_POWER=@CategoryPower,STATE=@STATE,TRUE_NAME=@TrueName,FROMER=@FROMER,ADMIN_ROLE=@AdminRole,SITE_ADMIN=@SiteAdmin,CATEGORY_ADMIN=@CategoryAdmin,ADMIN_ADMIN=@AdminAdmin,ADD_DATE=@AddDate "
						+ " WHERE ADID=@ADID";

		private const String DELETE_TCmsAdmin 
						= "delete from " 
						+ " T_CMS_ADMIN "
						+ " where ADID=@ADID";

		private const String GET_ALL_TCmsAdmin
						= "select * from "
						+ " T_CMS_ADMIN";

		/// <summary>
		/// Each execution advances the Oracle sequence, so a number that is drawn but never
		/// inserted is skipped for good.
		/// </summary>
		private const String GET_PK 
						= "select SEQ_T_CMS_ADMIN.nextval from dual";

		private const String GET_ONE_ADMIN 
						= "select * from "
						+ " T_CMS_ADMIN "
						+ " where ADID=@ADID";

		/// <summary>
		/// Parses the first cell as int; a sequence value beyond the Int32 range makes int.Parse
		/// throw.
		/// </summary>
		public  int GetPK()
        {
            DataSet ds = dal.ExecuteDataset(GET_PK);
            return int.Parse(ds.Tables[0].Rows[0][0].ToString());
        }

        /// <summary>
        /// STATE is bound as AnsiString here, so the admin state is text; only ADID and SID are
        /// bound as numbers. The caller must set ADID before this call.
        /// </summary>
        public int Add(PELVETRO.Model.Content.Admin _param)
        {
			QueryParameterCollection _params = new QueryParameterCollection();
			_params.Add("ADID", _param.ADID, DbType.VarNumeric);
			_params.Add("SID", _param.SID, DbType.VarNumeric);
			_params.Add("USERID", _param.USERID, DbType.AnsiString);
			_params.Add("CategoryPower", _param.CategoryPower, DbType.AnsiString);
			_params.Add("STATE", _param.STATE, DbType.AnsiString);
			_params.Add("TrueName", _param.TrueName, DbType.AnsiString);
			_params.Add("FROMER", _param.FROMER, DbType.AnsiString);
			_params.Add("AdminRole", _param.AdminRole, DbType.AnsiString);
			_params.Add("SiteAdmin", _param.SiteAdmin, DbType.AnsiString);
			_params.Add("CategoryAdmin", _param.CategoryAdmin, DbType.AnsiString);
			_params.Add("AdminAdmin", _param.AdminAdmin, DbType.AnsiString);
			_params.Add("AddDate", _param.AddDate, DbType.DateTime);
			return dal.ExecuteNonQuery(ADD_TCmsAdmin, _params);
		}

        /// <summary>
        /// Nothing is changed if no row has the model's ADID.
        /// </summary>
        public int Update(PELVETRO.Model.Content.Admin _param)
        {
			
			QueryParameterCollection _params = new QueryParameterCollection();
			_params.Add("ADID", _param.ADID, DbType.VarNumeric);
			_params.Add("SID", _param.SID, DbType.VarNumeric);
			_params.Add("USERID", _param.USERID, DbType.AnsiString);
			_params.Add("CategoryPower", _param.CategoryPower, DbType.AnsiString);
			_params.Add("STATE", _param.STATE, DbType.AnsiString);
			_params.Add("TrueName", _param.TrueName, DbType.AnsiString);
			_params.Add("FROMER", _param.FROMER, DbType.AnsiString);
			_params.Add("AdminRole", _param.AdminRole, DbType.AnsiString);
			_params.Add("SiteAdmin", _param.SiteAdmin, DbType.AnsiString);
			_params.Add("CategoryAdmin", _param.CategoryAdmin, DbType.AnsiString);
			_params.Add("AdminAdmin", _param.AdminAdmin, DbType.AnsiString);
			_params.Add("AddDate", _param.AddDate, DbType.DateTime);
			return dal.ExecuteNonQuery(UPDATE_TCmsAdmin, _params);
        }

		/// <summary>
		/// The int key is bound as DbType.Decimal, the same type GetAdmin uses for its key.
		/// </summary>
		public int Delete(int ADID)
        {
			QueryParameterCollection _params = new QueryParameterCollection();
			_params.Add("ADID", ADID, DbType.Decimal);
			return dal.ExecuteNonQuery(DELETE_TCmsAdmin, _params);
        }

		public DataSet GETALLTCmsAdmin()
        {
			return dal.ExecuteDataset(GET_ALL_TCmsAdmin);
        }

        /// <summary>
        /// Returns null when no row matches; otherwise fills a new model from the first row.
        /// </summary>
        public PELVETRO.Model.Content.Admin GetAdmin(decimal ADID)
        {
            QueryParameterCollection _params = new QueryParameterCollection();
			_params.Add("ADID", ADID, DbType.Decimal);
			DataSet ds = dal.ExecuteDataset(GET_ONE_ADMIN,_params);
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                PELVETRO.Model.Content.Admin _model = new PELVETRO.Model.Content.Admin();
                // A NULL ADID or SID reads as DBNull, whose text is empty, so it becomes 0; any
                // other text, such as "7", goes to StringUtil.Convert2Decimal.
                if (!ds.Tables[0].Rows[0]["ADID"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["ADID"].ToString().Equals(""))
					_model.ADID=StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["ADID"].ToString());
				else
					_model.ADID=0;
				if (!ds.Tables[0].Rows[0]["SID"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["SID"].ToString().Equals(""))
					_model.SID=StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["SID"].ToString());
				else
					_model.SID=0;
				// The row indexer gives DBNull.Value for a NULL column, so these checks pass and
				// NULL text columns become empty strings.
				if( ds.Tables[0].Rows[0]["USERID"] != null)
					_model.USERID=ds.Tables[0].Rows[0]["USERID"].ToString();
				if( ds.Tables[0].Rows[0]["CATEGORY_POWER"] != null)
					_model.CategoryPower=ds.Tables[0].Rows[0]["CATEGORY_POWER"].ToString();
				if( ds.Tables[0].Rows[0]["STATE"] != null)
					_model.STATE=ds.Tables[0].Rows[0]["STATE"].ToString();
				if( ds.Tables[0].Rows[0]["TRUE_NAME"] != null)
					_model.TrueName=ds.Tables[0].Rows[0]["TRUE_NAME"].ToString();
				if( ds.Tables[0].Rows[0]["FROMER"] != null)
					_model.FROMER=ds.Tables[0].Rows[0]["FROMER"].ToString();
				if( ds.Tables[0].Rows[0]["ADMIN_ROLE"] != null)
					_model.AdminRole=ds.Tables[0].Rows[0]["ADMIN_ROLE"].ToString();
				if( ds.Tables[0].Rows[0]["SITE_ADMIN"] != null)
					_model.SiteAdmin=ds.Tables[0].Rows[0]["SITE_ADMIN"].ToString();
				if( ds.Tables[0].Rows[0]["CATEGORY_ADMIN"] != null)
					_model.CategoryAdmin=ds.Tables[0].Rows[0]["CATEGORY_ADMIN"].ToString();
				if( ds.Tables[0].Rows[0]["ADMIN_ADMIN"] != null)
					_model.AdminAdmin=ds.Tables[0].Rows[0]["ADMIN_ADMIN"].ToString();
				// ADD_DATE is converted from its text form by StringUtil.Convert2DateTime, also
				// when the column is NULL and the text is empty.
				if( ds.Tables[0].Rows[0]["ADD_DATE"] != null)
					_model.AddDate=StringUtil.Convert2DateTime(ds.Tables[0].Rows[0]["ADD_DATE"].ToString());

                return _model;
            }
            else
            {
                return null;
            }
        }
	}
}
