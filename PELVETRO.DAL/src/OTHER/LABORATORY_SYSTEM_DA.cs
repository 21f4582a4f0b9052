/*
 * Reads and writes rows of the T_LABORATORY_SYSTEM table through the dal helper inherited from
 * DABase. Each public method builds a QueryParameterCollection whose names must match the @
 * placeholders in the SQL it runs. New rows get their key from getScienceORG_id, which reads an
 * Oracle sequence before Add builds the insert, so Add ignores any LaboratorySystemId already on
 * the model. Lookups go by key, by owning record_id or by name text, or return the whole table,
 * and each hands back the helper's DataSet. Writes return the affected-row count.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.OleDb;
using System.Data.SqlClient;
using PELVETRO.Model.OTHER;
using DAL;

using HFFramework.Data;
namespace PELVETRO.DAL.OTHER
{
    public class LABORATORY_SYSTEM_DA:DABase
    {
        #region 静态属性
        /// <summary>
        /// The sixteen placeholders line up with the sixteen columns in order, and Add must supply
        /// a parameter under each of these names.
        /// </summary>
        const String ADD_TLaboratorySystem = "insert into T_LABORATORY_SYSTEM  (LABORATORY_SYSTEM_ID,LABORATORY_SYSTEM_NAME,MAIN_COMPONENTS,APPLICATION_CODE,SPECIFICATIONS,FUNCTION_APPLCATION,REPRESENTATIVE_EXPERIMENT,TECHNICAL_CONDITION_CODE,USE_CONDTION,PHONE,CONTACT,TELEPHONE,EMAIL,POST_CODE,ADDRESS,RECORD_ID) values (@LaboratorySystemId,@LaboratorySystemName,@MainComponents,@ApplicationCode,@SPECIFICATIONS,@FunctionApplcation,@RepresentativeExperiment,@TechnicalConditionCode,@UseCondtion,@PHONE,@CONTACT,@TELEPHONE,@EMAIL,@PostCode,@ADDRESS,@RecordId)";
        /// <summary>
        /// Every column but the key is overwritten, RECORD_ID included, so the row takes whatever
        /// the model holds for each field.
        /// </summary>
        const String UPDATE_TLaboratorySystem = "update T_LABORATORY_SYSTEM  set LABORATORY_SYSTEM_NAME=@LaboratorySystemName,MAIN_COMPONENTS=@MainComponents,APPLICATION_CODE=@ApplicationCode,SPECIFICATIONS=@SPECIFICATIONS,FUNCTION_APPLCATION=@FunctionApplcation,REPRESENTATIVE_EXPERIMENT=@RepresentativeExperiment,TECHNICAL_CONDITION_CODE=@TechnicalConditionCode,USE_CONDTION=@UseCondtion,PHONE=@PHONE,CONTACT=@CONTACT,TELEPHONE=@TELEPHONE,EMAIL=@EMAIL,POST_CODE=@PostCode,ADDRESS=@ADDRESS,RECORD_ID=@RecordId WHERE LABORATORY_SYSTEM_ID=@LaboratorySystemId";
        /// <summary>
        /// The placeholder is named LABORATORY_FACILITIES_ID while the column is
        /// LABORATORY_SYSTEM_ID. Delete and GETALL add their parameter under exactly this name, so
        /// renaming it here means renaming it there too.
        /// </summary>
        const String DELETE_STR = "delete from t_LABORATORY_SYSTEM  where LABORATORY_SYSTEM_ID=@LABORATORY_FACILITIES_ID";
        const String GET_ALL_STR = "select * from t_LABORATORY_SYSTEM where LABORATORY_SYSTEM_ID=@LABORATORY_FACILITIES_ID";
        const string GET_ALL_STR1 = "select * from t_LABORATORY_SYSTEM where LABORATORY_SYSTEM_NAME='@str1' or LABORATORY_SYSTEM_NAME like '%@str1%'";
        /// <summary>
        /// An Oracle sequence query: each execution advances the sequence, so every call to
        /// getScienceORG_id uses up a value whether or not an insert follows.
        /// </summary>
        const string SciencE_ORG_idstr = "select seq_LABORATORY_SYSTEM_id.nextval from dual";
        /// <summary>
        /// Used by get_all to list every row tied to one owning record_id.
        /// </summary>
        const String GET_ALL_S = "select * from t_LABORATORY_SYSTEM where record_id=@record_id";
        const String GET_ALL = "select * from t_LABORATORY_SYSTEM";
        #endregion
        /// <summary>
        /// 获得所有科研实验室体系信息
        /// </summary>
        /// <returns></returns>
        public DataSet get_all_manager()
        {
            // Returns the whole table with no filter or ordering.
            return dal.ExecuteDataset(GET_ALL);
        }
        /// <summary>
        /// 获得某人的所有科研实验室体系信息
        /// </summary>
        /// <param name="id">唯一标示</param>
        /// <returns></returns>
        public DataSet get_all(int id)
        {
            QueryParameterCollection parameterMap = new QueryParameterCollection();
            // The int id is bound as a Decimal to the @record_id placeholder of GET_ALL_S.
            parameterMap.Add("record_id", id, DbType.Decimal);
            return dal.ExecuteDataset(GET_ALL_S, parameterMap);
        }
        
        public int getScienceORG_id()
        {
            DataSet d = new DataSet();
            d = dal.ExecuteDataset(SciencE_ORG_idstr);
            // Takes the first cell of the one-row result and subtracts one. For example, a
            // sequence value of 120 yields 119, which Add then uses as the new key. If no row
            // comes back, Rows[0] throws.
            int tjm = Convert.ToInt32(d.Tables[0].Rows[0].ItemArray[0]) - 1;
            return tjm;

        }
        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="_param">新增项的Model</param>
        /// <returns>数据库受影响行数</returns>
        public int Add(PELVETRO.Model.OTHER.LABORATORY_SYSTEM _param)
        {
            QueryParameterCollection parameterMap = new QueryParameterCollection();
            
            // The key comes from the sequence here, not from _param, so the model's own
            // LaboratorySystemId is not used on insert.
            parameterMap.Add("LaboratorySystemId", getScienceORG_id(), DbType.VarNumeric);
            parameterMap.Add("LaboratorySystemName", _param.LaboratorySystemName, DbType.AnsiString);
            parameterMap.Add("MainComponents", _param.MainComponents, DbType.AnsiString);
            parameterMap.Add("ApplicationCode", _param.ApplicationCode, DbType.AnsiString);
            parameterMap.Add("SPECIFICATIONS", _param.SPECIFICATIONS, DbType.AnsiString);
            parameterMap.Add("FunctionApplcation", _param.FunctionApplcation, DbType.AnsiString);
            parameterMap.Add("RepresentativeExperiment", _param.RepresentativeExperiment, DbType.AnsiString);
            parameterMap.Add("TechnicalConditionCode", _param.TechnicalConditionCode, DbType.AnsiString);
            parameterMap.Add("UseCondtion", _param.UseCondtion, DbType.AnsiString);
            parameterMap.Add("PHONE", _param.PHONE, DbType.AnsiString);
            parameterMap.Add("CONTACT", _param.CONTACT, DbType.AnsiString);
            parameterMap.Add("TELEPHONE", _param.TELEPHONE, DbType.AnsiString);
            parameterMap.Add("EMAIL", _param.EMAIL, DbType.AnsiString);
            parameterMap.Add("PostCode", _param.PostCode, DbType.AnsiString);
            parameterMap.Add("ADDRESS", _param.ADDRESS, DbType.AnsiString);
            parameterMap.Add("RecordId", _param.RecordId, DbType.VarNumeric);
            // Returns the row count that the helper reports for the insert.
            return dal.ExecuteNonQuery(ADD_TLaboratorySystem, parameterMap);
        }
        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="_param">修改项的Model</param>
        /// <returns>数据库受影响行数</returns>
        public int Update(PELVETRO.Model.OTHER.LABORATORY_SYSTEM _param)
        {
            QueryParameterCollection parameterMap = new QueryParameterCollection();
            
            // The key only selects the row in the WHERE clause; if no row has it, nothing changes
            // and the count is zero.
            parameterMap.Add("LaboratorySystemId", _param.LaboratorySystemId, DbType.VarNumeric);
            parameterMap.Add("LaboratorySystemName", _param.LaboratorySystemName, DbType.AnsiString);
            parameterMap.Add("MainComponents", _param.MainComponents, DbType.AnsiString);
            parameterMap.Add("ApplicationCode", _param.ApplicationCode, DbType.AnsiString);
            parameterMap.Add("SPECIFICATIONS", _param.SPECIFICATIONS, DbType.AnsiString);
            parameterMap.Add("FunctionApplcation", _param.FunctionApplcation, DbType.AnsiString);
            parameterMap.Add("RepresentativeExperiment", _param.RepresentativeExperiment, DbType.AnsiString);
            parameterMap.Add("TechnicalConditionCode", _param.TechnicalConditionCode, DbType.AnsiString);
            parameterMap.Add("UseCondtion", _param.UseCondtion, DbType.AnsiString);
            parameterMap.Add("PHONE", _param.PHONE, DbType.AnsiString);
            parameterMap.Add("CONTACT", _param.CONTACT, DbType.AnsiString);
            parameterMap.Add("TELEPHONE", _param.TELEPHONE, DbType.AnsiString);
            parameterMap.Add("EMAIL", _param.EMAIL, DbType.AnsiString);
            parameterMap.Add("PostCode", _param.PostCode, DbType.AnsiString);
            parameterMap.Add("ADDRESS", _param.ADDRESS, DbType.AnsiString);
            parameterMap.Add("RecordId", _param.RecordId, DbType.VarNumeric);

            return dal.ExecuteNonQuery(UPDATE_TLaboratorySystem, parameterMap);
        }
        /// <summary>
        /// 删除某一行数据
        /// </summary>
        /// <param name="LABORATORY_SYSTEM_ID">关键字</param>
        /// <returns>受影响行数</returns>
        public int Delete(int LABORATORY_SYSTEM_ID)
        {
            QueryParameterCollection parameterMap = new QueryParameterCollection();
            parameterMap.Add("LABORATORY_FACILITIES_ID", LABORATORY_SYSTEM_ID, DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_STR, parameterMap);
        }
        /// <summary>
        /// 获取所有记录
        /// </summary>
        /// <returns></returns>
        public DataSet GETALL(int LABORATORY_SYSTEM_ID)
        {
            QueryParameterCollection parameterMap = new QueryParameterCollection();
            parameterMap.Add("LABORATORY_FACILITIES_ID", LABORATORY_SYSTEM_ID, DbType.Decimal);
            // Returns only the rows whose key equals the argument, not the whole table.
            return dal.ExecuteDataset(GET_ALL_STR, parameterMap);
        }
        /// <summary>
        /// 按名称模糊查询获得记录
        /// </summary>
        /// <returns></returns>
        public DataSet GETALL_unit(string str1)
        {
            QueryParameterCollection parameterMap = new QueryParameterCollection();
            // Input is trimmed before both uses: for "  lab " the exact value is "lab" and the
            // pattern is "%lab%". A null str1 throws at Trim.
            parameterMap.Add("str1", str1.Trim(), DbType.AnsiString);
            // Any % or _ in the input stays in the pattern and acts as a LIKE wildcard.
            parameterMap.Add("str1_like", "%" + str1.Trim() + "%", DbType.AnsiString);
            // A row matches when its name equals the trimmed text or contains it. Both values are
            // bound as parameters, so the input never becomes part of the SQL text.
            return dal.ExecuteDataset("select * from t_LABORATORY_SYSTEM where LABORATORY_SYSTEM_NAME=@str1 or LABORATORY_SYSTEM_NAME like @str1_like", parameterMap);
        }
    }
}
