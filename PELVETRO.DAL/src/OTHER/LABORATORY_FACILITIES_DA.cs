/*
 * Data access for T_LABORATORY_FACILITIES rows: insert, update, delete and several lookups. A new
 * row's LABORATORY_FACILITIES_ID is computed by getScienceORG_id from the Oracle sequence
 * seq_LABORATORY_SYSTEM_id before the insert runs, so Add depends on that call. Lookups return
 * DataSets filtered by facility id, by RECORD_ID, by name text, or with no filter at all.
 * Parameters are bound by names that match the @ placeholders in each statement.
 */
using System;
using System.Data;
using DAL;
using HFFramework.Data;
using PELVETRO.Model.OTHER;

namespace PELVETRO.DAL.OTHER
{
    public class LABORATORY_FACILITIES_DA : DABase
    {
        private const string ADD_TLaboratoryFacilities = "insert into T_LABORATORY_FACILITIES " +
                                                         " (LABORATORY_FACILITIES_ID,LABORATORY_FACILITIES_NAME,MAIN_COMPONENTS,APPLICATION_CODE,SPECIFICATIONS,FUNCTION_APPLCATION,REPRESENTATIVE_EXPERIMENT,TECHNICAL_CONDITION_CODE,USE_CONDTION,PHONE,CONTACT,TELEPHONE,EMAIL,POST_CODE,ADDRESS,RECORD_ID) values (@LaboratoryFacilitiesId,@LaboratoryFacilitiesName,@MainComponents,@ApplicationCode,@SPECIFICATIONS,@FunctionApplcation,@RepresentativeExperiment,@TechnicalConditionCode,@UseCondtion,@PHONE,@CONTACT,@TELEPHONE,@EMAIL,@PostCode,@ADDRESS,@RecordId)";
        //****************************UPDATE-5
        private const string UPDATE_TLaboratoryFacilities = "update T_LABORATORY_FACILITIES " +
                                                            " set LABORATORY_FACILITIES_NAME=@LaboratoryFacilitiesName,MAIN_COMPONENTS=@MainComponents,APPLICATION_CODE=@ApplicationCode,SPECIFICATIONS=@SPECIFICATIONS,FUNCTION_APPLCATION=@FunctionApplcation,REPRESENTATIVE_EXPERIMENT=@RepresentativeExperiment,TECHNICAL_CONDITION_CODE=@TechnicalConditionCode,USE_CONDTION=@UseCondtion,PHONE=@PHONE,CONTACT=@CONTACT,TELEPHONE=@TELEPHONE,EMAIL=@EMAIL,POST_CODE=@PostCode,ADDRESS=@ADDRESS,RECORD_ID=@RecordId WHERE LABORATORY_FACILITIES_ID=@LaboratoryFacilitiesId";
        //**************************GET************************************
        //DELETE
        private const string DELETE_STR = "delete from t_LABORATORY_FACILITIES where LABORATORY_FACILITIES_ID=@LABORATORY_FACILITIES_ID";
        //************************GET BY  ID
        private const string GET_ALL_STR = "select * from t_LABORATORY_FACILITIES where LABORATORY_FACILITIES_ID=@LABORATORY_FACILITIES_ID";
        //GET BY NAME
        private const string GET_ALL_STR1 = "select * from t_LABORATORY_FACILITIES where LABORATORY_FACILITIES_NAME='@str1' or LABORATORY_FACILITIES_NAME like '%@str1%'";
        /// <summary>
        /// Advances the sequence each time it runs; getScienceORG_id is the only method shown that
        /// executes it.
        /// </summary>
        private const string SciencE_ORG_idstr = "select seq_LABORATORY_SYSTEM_id.nextval from dual";
        //GET BY RECORD_ID
        private const string GET_ALL_S = "select * from t_LABORATORY_FACILITIES where record_id=@record_id";

        /// <summary>
        /// No filter: get_all_manager returns every facility row.
        /// </summary>
        private const string GET_ALL = "select * from t_LABORATORY_FACILITIES";

        public DataSet get_all_manager()
        {
            return dal.ExecuteDataset(GET_ALL);
        }

        public DataSet get_all(int id)
        {
            QueryParameterCollection inParameters = new QueryParameterCollection();

            // Despite the method name, the id is matched against RECORD_ID, so several facilities
            // can come back.
            inParameters.Add("record_id", id, DbType.Decimal);
            return dal.ExecuteDataset(GET_ALL_S, inParameters);
        }
        public int getScienceORG_id()
        {
            // The empty DataSet made here is replaced right away by the query result.
            DataSet _TMP1 = new DataSet();
            _TMP1 = dal.ExecuteDataset(SciencE_ORG_idstr);

            // The returned id is one less than the sequence value drawn: a NEXTVAL of 42 yields
            // 41.
            int p = Convert.ToInt32(_TMP1.Tables[0].Rows[0].ItemArray[0]) - 1;

            return p;
        }

        public int Add(LABORATORY_FACILITIES _param)
        {
            #region SQL
            QueryParameterCollection inParameters = new QueryParameterCollection();
            // The id comes from getScienceORG_id, so every Add draws a fresh sequence value; any
            // LaboratoryFacilitiesId already on _param is not used.
            inParameters.Add("LaboratoryFacilitiesId", getScienceORG_id(), DbType.VarNumeric);
            inParameters.Add("LaboratoryFacilitiesName", _param.LaboratoryFacilitiesName, DbType.AnsiString);
            inParameters.Add("MainComponents", _param.MainComponents, DbType.String);
            inParameters.Add("ApplicationCode", _param.ApplicationCode, DbType.AnsiString);
            inParameters.Add("SPECIFICATIONS", _param.SPECIFICATIONS, DbType.AnsiString);
            inParameters.Add("FunctionApplcation", _param.FunctionApplcation, DbType.AnsiString);
            inParameters.Add("RepresentativeExperiment", _param.RepresentativeExperiment, DbType.AnsiString);
            inParameters.Add("TechnicalConditionCode", _param.TechnicalConditionCode, DbType.AnsiString);
            inParameters.Add("UseCondtion", _param.UseCondtion, DbType.AnsiString);
            inParameters.Add("PHONE", _param.PHONE, DbType.AnsiString);
            inParameters.Add("CONTACT", _param.CONTACT, DbType.AnsiString);
            inParameters.Add("TELEPHONE", _param.TELEPHONE, DbType.AnsiString);
            inParameters.Add("EMAIL", _param.EMAIL, DbType.AnsiString);
            inParameters.Add("PostCode", _param.PostCode, DbType.AnsiString);
            inParameters.Add("ADDRESS", _param.ADDRESS, DbType.AnsiString);
            // RECORD_ID links the facility to the record that get_all(int) filters on.
            inParameters.Add("RecordId", _param.RecordId, DbType.VarNumeric);
            return dal.ExecuteNonQuery(ADD_TLaboratoryFacilities, inParameters);
            #endregion
        }
        //***************************方法-6***********************************
        //***************************方法-6***********************************
        public int Update(LABORATORY_FACILITIES _param)
        {
            #region SQL

            QueryParameterCollection inParameters = new QueryParameterCollection();
            // The existing id selects the row; every other column is overwritten from _param, so
            // unchanged fields must be filled in as well.
            inParameters.Add("LaboratoryFacilitiesId", _param.LaboratoryFacilitiesId, DbType.VarNumeric);
            inParameters.Add("LaboratoryFacilitiesName", _param.LaboratoryFacilitiesName, DbType.AnsiString);
            inParameters.Add("MainComponents", _param.MainComponents, DbType.AnsiString);
            inParameters.Add("ApplicationCode", _param.ApplicationCode, DbType.AnsiString);
            inParameters.Add("SPECIFICATIONS", _param.SPECIFICATIONS, DbType.AnsiString);
            inParameters.Add("FunctionApplcation", _param.FunctionApplcation, DbType.AnsiString);
            inParameters.Add("RepresentativeExperiment", _param.RepresentativeExperiment, DbType.AnsiString);
            inParameters.Add("TechnicalConditionCode", _param.TechnicalConditionCode, DbType.AnsiString);
            inParameters.Add("UseCondtion", _param.UseCondtion, DbType.AnsiString);
            inParameters.Add("PHONE", _param.PHONE, DbType.AnsiString);
            inParameters.Add("CONTACT", _param.CONTACT, DbType.AnsiString);
            inParameters.Add("TELEPHONE", _param.TELEPHONE, DbType.AnsiString);
            inParameters.Add("EMAIL", _param.EMAIL, DbType.AnsiString);
            inParameters.Add("PostCode", _param.PostCode, DbType.AnsiString);
            inParameters.Add("ADDRESS", _param.ADDRESS, DbType.AnsiString);
            inParameters.Add("RecordId", _param.RecordId, DbType.VarNumeric);
            return dal.ExecuteNonQuery(UPDATE_TLaboratoryFacilities, inParameters);
            #endregion
        }
        //***************************方法-7***********************************
        #region 删除
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="LABORATORY_FACILITIES_ID"></param>
        /// <returns></returns>
        public int Delete(int LABORATORY_FACILITIES_ID)
        {
            // Returns the number of rows deleted, 0 when no facility has this id.
            QueryParameterCollection inParameters = new QueryParameterCollection();

            inParameters.Add("LABORATORY_FACILITIES_ID", LABORATORY_FACILITIES_ID, DbType.Decimal);

            return dal.ExecuteNonQuery(DELETE_STR, inParameters);
        }
        #endregion

        #region 查询
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="LABORATORY_FACILITIES_ID"></param>
        /// <returns></returns>
        public DataSet GETALL(int LABORATORY_FACILITIES_ID)
        {
            QueryParameterCollection inParameters = new QueryParameterCollection();

            // Matches on LABORATORY_FACILITIES_ID, so at most the rows with that id are returned.
            inParameters.Add("LABORATORY_FACILITIES_ID", LABORATORY_FACILITIES_ID, DbType.Decimal);

            return dal.ExecuteDataset(GET_ALL_STR, inParameters);
        }

        public DataSet GETALL_unit(string str1)
        {
            QueryParameterCollection inParameters = new QueryParameterCollection();

            // The search text is trimmed first, so " oven " searches for "oven".
            inParameters.Add("str1", str1.Trim(), DbType.AnsiString);

            // The name must equal the text or contain it anywhere: "oven" matches "oven" and
            // "Drying oven".
            return dal.ExecuteDataset("select * from t_LABORATORY_FACILITIES where LABORATORY_FACILITIES_NAME=@str1 or LABORATORY_FACILITIES_NAME like '%' || @str1 || '%'", inParameters);
        }
        #endregion
    }
}
