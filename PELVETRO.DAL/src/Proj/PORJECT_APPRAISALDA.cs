/*
 * Stores and queries project appraisal records in PORJECT_APPRAISAL and lists the projects that
 * can receive one. Add takes a new APPRAISAL_ID from the SEQUENCET_APPRAISAL_ID sequence via
 * get_id and returns it, so the caller can then use Update or updatesingle on that same row.
 * GET_TXM decides from the user's organisation whether to list only that user's projects or all
 * managed projects, each flagged by whether an appraisal already exists. Lookups by project go
 * through Get_app and GET_TXM_PROID, which return DataSets.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Model.Proj;
using DAL;

namespace PELVETRO.DAL.Proj
{
	public class PORJECT_APPRAISALDA:DABase
	{
		/// <summary>
		/// APPRAISAL_ID comes from get_id in Add; the opinion and expert columns read by sqlapp are
		/// not part of this insert.
		/// </summary>
		private const string ADD_PorjectAppraisal = "insert into PORJECT_APPRAISAL  (APPRAISAL_ID,PROJECT_ID,PROJECT_NAME,APPRAISAL_NUMBER,UNIT_NAME,APPRAISAL_TYPE,APPRAISAL_UNIT,APPRAISAL_DATE, NEW_CRAFTWORK,NEW_DATUM,NEW_TECHNIC,NEW_PRODUCT,NEW_ARM,RESEAACH_NOTIFY,NEW_PATENT,NEW_SOFTWARE,NEW_STANDARD,NEW_MONOGRAPH,NEW_PARPER,NEW_FRUIT) values (@AppraisalId,@ProjectId,@ProjectName,@AppraisalNumber,@UnitName,@AppraisalType,@AppraisalUnit,@AppraisalDate,@NEW_CRAFTWORK,@NEW_DATUM,@NEW_TECHNIC,@NEW_PRODUCT,@NEW_ARM,@RESEAACH_NOTIFY,@NEW_PATENT,@NEW_SOFTWARE,@NEW_STANDARD,@NEW_MONOGRAPH,@NEW_PARPER,@NEW_FRUIT)";
		private const string UPDATE_PorjectAppraisal = "update PORJECT_APPRAISAL  set PROJECT_ID=@ProjectId,PROJECT_NAME=@ProjectName,APPRAISAL_NUMBER=@AppraisalNumber,UNIT_NAME=@UnitName,APPRAISAL_TYPE=@AppraisalType,APPRAISAL_UNIT=@AppraisalUnit,APPRAISAL_DATE=@AppraisalDate,NEW_CRAFTWORK=@NEW_CRAFTWORK,NEW_DATUM=@NEW_DATUM,NEW_TECHNIC=@NEW_TECHNIC,NEW_PRODUCT=@NEW_PRODUCT,NEW_ARM=@NEW_ARM,RESEAACH_NOTIFY=@RESEAACH_NOTIFY,NEW_PATENT=@NEW_PATENT,NEW_SOFTWARE=@NEW_SOFTWARE,NEW_STANDARD=@NEW_STANDARD,NEW_MONOGRAPH=@NEW_MONOGRAPH,NEW_PARPER=@NEW_PARPER,NEW_FRUIT=@NEW_FRUIT where APPRAISAL_ID=@AppraisalId";
		private const string DELETE_PorjectAppraisal = "delete from  PORJECT_APPRAISAL  where PROJECT_ID=@AppraisalId";
		private const string GET_ALL_PorjectAppraisal = "select * from  PORJECT_APPRAISAL";
        private const string GET_TXMMange = "select distinct b.PROJECT_ID,b.PROJECT_NAME,(case when exists(select * from PORJECT_APPRAISAL where PROJECT_ID=b.PROJECT_ID) then '有' else '无' end),b.Project_id from T_XM_PROJECT b where" +
                        "  b.project_id in (select project_id from t_xm_mange) and  b.RECORD_USER_ID=@USERID order by b.PROJECT_id desc";
        private const string people_idstr="select SEQUENCET_APPRAISAL_ID.nextval from dual";
        /// <summary>
        /// Reads the full appraisal record, including the opinion and expert columns that Add and
        /// Update do not write, filtered by project rather than by appraisal ID.
        /// </summary>
        private const string sqlapp = "select APPRAISAL_ID,PROJECT_ID,PROJECT_NAME,APPRAISAL_NUMBER,UNIT_NAME,APPRAISAL_TYPE,APPRAISAL_UNIT,APPRAISAL_DATE,"
                        +"APPRAISAL_BEWRITE,APPRAISAL_FOREGROUND,APPRAISAL_ATTITUDE,APPRAISAL_UNIT_ATTITUDE,APPRAISAL_ORGANIZE_ATTITUDE,"
                        +"APPRAISAL_AEGIS,APPRAISAL_EXPERT, NEW_CRAFTWORK,NEW_DATUM,NEW_TECHNIC,NEW_PRODUCT,NEW_ARM,RESEAACH_NOTIFY,NEW_PATENT,NEW_SOFTWARE,"
                        +"NEW_STANDARD,NEW_MONOGRAPH,NEW_PARPER,NEW_FRUIT "
                        + "from PORJECT_APPRAISAL where PROJECT_ID=@appid";
        /// <summary>
        /// Joins each contract to its project; CONTRACT_ID appears twice in the select list, and
        /// rows are ordered by contract input date, newest first.
        /// </summary>
        private const string sqlappproid = "select a.PROJECT_ID,a.contract_ID,b.PROJECT_NAME,a.CONTRACT_ID,a.CONTRACT_name,a.input_DATE,b.RECORD_USER_ID from T_XM_CONTRACT a,T_XM_PROJECT b where a.PROJECT_ID=b.PROJECT_ID and a.PROJECT_ID=@PROID order by a.iNPUT_DATE desc";
        //获取项目成果序号，查询表得项目成果
        public DataSet Get_app(int appid)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            // The appid value is bound to PROJECT_ID in sqlapp, so the dataset holds every
            // appraisal of that project.
            parameters.Add("appid", appid, System.Data.DbType.VarNumeric);
            DataSet ds = dal.ExecuteDataset(sqlapp, parameters);
            if (ds != null)
                return ds;
            else
                return null;
        }
       //根据项目查找项目
        public DataSet GET_TXM_PROID(int PROID)
        {
            DataSet ds;
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("PROID", PROID, System.Data.DbType.VarNumeric);
            ds = dal.ExecuteDataset(sqlappproid,parameters);
            // Yields null rather than an empty table when the project has no contracts.
            if (ds.Tables[0].Rows.Count > 0)
                return ds;
            else
                return null;
        }

        public DataSet GET_TXM(int userid)
        {
            object o = new object();
            // The user's organisation decides the scope; this requires a t_sys_userdetail row for
            // the user whose org_sid converts to an int.
            o = dal.ExecuteScalar("select org_sid from t_sys_userdetail where sid=" + userid + "");
            int orgsid = Convert.ToInt32(o.ToString());
            // Organisation 1 sees projects from every recorder; any other organisation sees only
            // projects the user recorded. Both branches produce the same four columns.
            if (orgsid != 1)
            {
                QueryParameterCollection parameters = new QueryParameterCollection();
                parameters.Add("USERId", userid, System.Data.DbType.VarNumeric);
                DataSet ds = dal.ExecuteDataset(GET_TXMMange, parameters);
                if (ds != null)
                    return ds;
                return null;

            }
            else
            {
                return dal.ExecuteDataset("select distinct b.PROJECT_ID,b.PROJECT_NAME,(case when exists(select * from PORJECT_APPRAISAL where PROJECT_ID=b.PROJECT_ID) then '有' else '无' end),b.Project_id from T_XM_PROJECT b where  b.project_id in (select project_id from t_xm_mange) order by b.PROJECT_id desc");

            }
        }

		public int Add(PELVETRO.Model.Proj.PORJECT_APPRAISAL _param)
		{
			// Drawing the ID first lets the method return it: with sequence value 57, the row is
			// inserted with APPRAISAL_ID 57 and 57 is returned, whatever ExecuteNonQuery reports.
			int o_id=get_id();
			QueryParameterCollection parameters = new QueryParameterCollection();
			parameters.Add("AppraisalId", o_id, System.Data.DbType.VarNumeric);
			parameters.Add("ProjectId", _param.ProjectId, System.Data.DbType.VarNumeric);
			parameters.Add("ProjectName", _param.ProjectName, System.Data.DbType.AnsiStringFixedLength);
			parameters.Add("AppraisalNumber", _param.AppraisalNumber, System.Data.DbType.AnsiString);
			parameters.Add("UnitName", _param.UnitName, System.Data.DbType.AnsiString);
			parameters.Add("AppraisalType", _param.AppraisalType, System.Data.DbType.AnsiString);
			parameters.Add("AppraisalUnit", _param.AppraisalUnit, System.Data.DbType.AnsiString);
			parameters.Add("AppraisalDate", _param.AppraisalDate, System.Data.DbType.DateTime);
			// The NEW_* achievement fields are bound as numbers, while NEW_FRUIT below is bound as
			// text.
			parameters.Add("NEW_CRAFTWORK", _param.NEW_CRAFTWORK, System.Data.DbType.VarNumeric);
			parameters.Add("NEW_DATUM", _param.NEW_DATUM, System.Data.DbType.VarNumeric);
			parameters.Add("NEW_TECHNIC", _param.NEW_TECHNIC, System.Data.DbType.VarNumeric);
			parameters.Add("NEW_PRODUCT", _param.NEW_PRODUCT, System.Data.DbType.VarNumeric);
			parameters.Add("NEW_ARM", _param.NEW_ARM, System.Data.DbType.VarNumeric);
			parameters.Add("RESEAACH_NOTIFY", _param.RESEAACH_NOTIFY, System.Data.DbType.VarNumeric);
			parameters.Add("NEW_PATENT", _param.NEW_PATENT, System.Data.DbType.VarNumeric);
			parameters.Add("NEW_SOFTWARE", _param.NEW_SOFTWARE, System.Data.DbType.VarNumeric);
			parameters.Add("NEW_STANDARD", _param.NEW_STANDARD, System.Data.DbType.VarNumeric);
			parameters.Add("NEW_MONOGRAPH", _param.NEW_MONOGRAPH, System.Data.DbType.VarNumeric);
			parameters.Add("NEW_PARPER", _param.NEW_PARPER, System.Data.DbType.VarNumeric);
			parameters.Add("NEW_FRUIT", _param.NEW_FRUIT, System.Data.DbType.AnsiString);
            int i= dal.ExecuteNonQuery(ADD_PorjectAppraisal,parameters);
            return o_id;
		}
		
		public int Update(PELVETRO.Model.Proj.PORJECT_APPRAISAL _param)
		{
			// Overwrites every writable column of the row whose APPRAISAL_ID matches, so each
			// model field is written as it stands.
			QueryParameterCollection parameters = new QueryParameterCollection();
			parameters.Add("AppraisalId", _param.AppraisalId, System.Data.DbType.VarNumeric);
			parameters.Add("ProjectId", _param.ProjectId, System.Data.DbType.VarNumeric);
			parameters.Add("ProjectName", _param.ProjectName, System.Data.DbType.AnsiStringFixedLength);
			parameters.Add("AppraisalNumber", _param.AppraisalNumber, System.Data.DbType.AnsiString);
			parameters.Add("UnitName", _param.UnitName, System.Data.DbType.AnsiString);
			parameters.Add("AppraisalType", _param.AppraisalType, System.Data.DbType.AnsiString);
			parameters.Add("AppraisalUnit", _param.AppraisalUnit, System.Data.DbType.AnsiString);
			parameters.Add("AppraisalDate", _param.AppraisalDate, System.Data.DbType.DateTime);
			parameters.Add("NEW_CRAFTWORK", _param.NEW_CRAFTWORK, System.Data.DbType.VarNumeric);
			parameters.Add("NEW_DATUM", _param.NEW_DATUM, System.Data.DbType.VarNumeric);
			parameters.Add("NEW_TECHNIC", _param.NEW_TECHNIC, System.Data.DbType.VarNumeric);
			parameters.Add("NEW_PRODUCT", _param.NEW_PRODUCT, System.Data.DbType.VarNumeric);
			parameters.Add("NEW_ARM", _param.NEW_ARM, System.Data.DbType.VarNumeric);
			parameters.Add("RESEAACH_NOTIFY", _param.RESEAACH_NOTIFY, System.Data.DbType.VarNumeric);
			parameters.Add("NEW_PATENT", _param.NEW_PATENT, System.Data.DbType.VarNumeric);
			parameters.Add("NEW_SOFTWARE", _param.NEW_SOFTWARE, System.Data.DbType.VarNumeric);
			parameters.Add("NEW_STANDARD", _param.NEW_STANDARD, System.Data.DbType.VarNumeric);
			parameters.Add("NEW_MONOGRAPH", _param.NEW_MONOGRAPH, System.Data.DbType.VarNumeric);
			parameters.Add("NEW_PARPER", _param.NEW_PARPER, System.Data.DbType.VarNumeric);
			parameters.Add("NEW_FRUIT", _param.NEW_FRUIT, System.Data.DbType.AnsiString);
			return dal.ExecuteNonQuery(UPDATE_PorjectAppraisal,parameters);
		}

		public int Delete(int AppraisalId)
		{
			QueryParameterCollection parameters = new QueryParameterCollection();
			parameters.Add("AppraisalId", AppraisalId, System.Data.DbType.Decimal);
			return dal.ExecuteNonQuery(DELETE_PorjectAppraisal,parameters);
		}
		
		/// <summary>
		/// Returns every appraisal row with no filter.
		/// </summary>
		public DataSet GETALLPorjectAppraisal()
		{
			return dal.ExecuteDataset(GET_ALL_PorjectAppraisal);
		}
        //获取id
        public int get_id()
        {
            // Each call consumes one value of SEQUENCET_APPRAISAL_ID; the first cell of the single
            // returned row is converted to int.
            DataSet ds = new DataSet();
            ds = dal.ExecuteDataset(people_idstr);
            int new_id = Convert.ToInt32(ds.Tables[0].Rows[0].ItemArray[0]);
            return new_id;
        }
        //更新专家组的评审意见（单项）
        public int updatesingle(int APPRAISAL_id, string zdm, string zdz)
        {
            // A column name cannot be bound as a parameter, so zdm is spliced into the SQL text
            // and must first match the identifier pattern: a letter or underscore followed by
            // letters, digits or underscores. "APPRAISAL_ATTITUDE" passes; "A;B" or null returns 0
            // without touching the database.
            if (zdm == null || !System.Text.RegularExpressions.Regex.IsMatch(zdm, "^[A-Za-z_][A-Za-z0-9_]*$"))
                return 0;
            QueryParameterCollection parameters = new QueryParameterCollection();
            // A null value is stored as an empty string.
            parameters.Add("zdz", zdz ?? "", System.Data.DbType.AnsiString);
            parameters.Add("APPRAISAL_id", APPRAISAL_id, System.Data.DbType.VarNumeric);
            return dal.ExecuteNonQuery("update PORJECT_APPRAISAL set " + zdm + "=@zdz where APPRAISAL_ID=@APPRAISAL_id", parameters);
           
        }

	}
}
