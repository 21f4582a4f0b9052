/*
 * Stores cooperating units in T_CG_COPERATION_UNIT, each with a postal address and a contact
 * person, keyed by CO_UNIT_ID and linked to SID. Add takes CoUnitId from the entity, so a caller
 * first calls GetPK to draw a value from SEQ_T_CG_COPERATION_UNIT and sets it on the entity.
 * GetCoperationUnit reads one row back into a CoperationUnit and turns empty numeric fields into
 * 0. The other methods return dal's results or DataSets unchanged.
 */
using System;
using System.Data;
using DAL;
using PELVETRO.Common;
using HFFramework.Data;
using PELVETRO.Model;
using PELVETRO.Model.Result;


namespace PELVETRO.DAL.Result
{
    public class CoperationUnitDA : DABase
    {
        #region SQL
        private const string ADD_TCgCoperationUnit = "insert into T_CG_COPERATION_UNIT  (CO_UNIT_ID,SID,CO_UNIT_NAME,POST_ADDRESS,POST_CODE,CONTACT_PERSON,CONTACT_TELEPHONE,CONTACT_EMAIL) values (@CoUnitId,@SID,@CoUnitName,@PostAddress,@PostCode,@ContactPerson,@ContactTelephone,@ContactEmail)";
         
        private const string UPDATE_TCgCoperationUnit = "update T_CG_COPERATION_UNIT  set  CO_UNIT_ID=@CoUnitId,SID=@SID,CO_UNIT_NAME=@CoUnitName,POST_ADDRESS=@PostAddress,POST_CODE=@PostCode,CONTACT_PERSON=@ContactPerson,CONTACT_TELEPHONE=@ContactTelephone,CONTACT_EMAIL=@ContactEmail  WHERE CO_UNIT_ID=@CoUnitId";
         
        private const string DELETE_TCgCoperationUnit = "delete from  T_CG_COPERATION_UNIT  where CO_UNIT_ID=@CoUnitId";
         
        private const string GET_ALL_TCgCoperationUnit = "select * from  T_CG_COPERATION_UNIT";

        private const string GET_PK = "select SEQ_T_CG_COPERATION_UNIT.nextval from dual";

        private const string GET_ONE_COPERATIONUNIT = "select * from  T_CG_COPERATION_UNIT  where CO_UNIT_ID=@CoUnitId";
           
        #endregion

        /// <summary>
        /// Parses the first column of the first row as text. Each call advances the sequence, so a
        /// drawn key that is never inserted is skipped for good.
        /// </summary>
        public int GetPK()
        {
            DataSet ds = dal.ExecuteDataset(GET_PK);
            return int.Parse(ds.Tables[0].Rows[0][0].ToString());
        }


        /// <summary>
        /// 运行结果新增
        /// </summary>
        /// <param name="_param">运行结果实体类</param>
        /// <returns>返回1成功</returns>
        public int Add(CoperationUnit _param)
        {
			QueryParameterCollection parameters = new QueryParameterCollection();
            // CoUnitId is inserted as given and is not drawn here, so set it from GetPK before
            // calling Add.
            parameters.Add("CoUnitId", _param.CoUnitId, DbType.VarNumeric);
            parameters.Add("SID", _param.SID, DbType.VarNumeric);
            parameters.Add("CoUnitName", _param.CoUnitName, DbType.AnsiString);
            parameters.Add("PostAddress", _param.PostAddress, DbType.AnsiString);
            parameters.Add("PostCode", _param.PostCode, DbType.AnsiString);
            parameters.Add("ContactPerson", _param.ContactPerson, DbType.AnsiString);
            parameters.Add("ContactTelephone", _param.ContactTelephone, DbType.AnsiString);
            parameters.Add("ContactEmail", _param.ContactEmail, DbType.AnsiString);

            return dal.ExecuteNonQuery(ADD_TCgCoperationUnit, parameters);
        }

        /// <summary>
        /// 运行结果更新
        /// </summary>
        /// <param name="_param">运行结果的实体类</param>
        /// <returns>返回1成功</returns>
        public int Update(CoperationUnit _param)
        {
			QueryParameterCollection parameters = new QueryParameterCollection();
            // CoUnitId both selects the row and is written back unchanged. All other columns are
            // overwritten from the entity.
            parameters.Add("CoUnitId", _param.CoUnitId, DbType.VarNumeric);
            parameters.Add("SID", _param.SID, DbType.VarNumeric);
            parameters.Add("CoUnitName", _param.CoUnitName, DbType.AnsiString);
            parameters.Add("PostAddress", _param.PostAddress, DbType.AnsiString);
            parameters.Add("PostCode", _param.PostCode, DbType.AnsiString);
            parameters.Add("ContactPerson", _param.ContactPerson, DbType.AnsiString);
            parameters.Add("ContactTelephone", _param.ContactTelephone, DbType.AnsiString);
            parameters.Add("ContactEmail", _param.ContactEmail, DbType.AnsiString);

            return dal.ExecuteNonQuery(UPDATE_TCgCoperationUnit, parameters);

        }

        /// <summary>
        /// 运行结果删除
        /// </summary>
        /// <param name="CoUnitId">运行结果Id</param>
        /// <returns>返回1成功</returns>
        public int Delete(int CoUnitId)
        {
			QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("CoUnitId", CoUnitId, DbType.Decimal);

            return dal.ExecuteNonQuery(DELETE_TCgCoperationUnit, parameters);

        }

        /// <summary>
        /// 运行结果的绑定方法
        /// </summary>
        public DataSet GETALLTCgCoperationUnit()
        {
            // Returns every unit, with no filter and no ordering.
            return dal.ExecuteDataset(GET_ALL_TCgCoperationUnit);
        
        }

        /// <summary>
        /// 运行结果的载入
        /// </summary>
        /// <param name="CoUnitId">运行Id</param>
        /// <returns>运行结果的实体类</returns>
        public CoperationUnit GetCoperationUnit(decimal CoUnitId)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("CoUnitId", CoUnitId, DbType.Decimal);

            DataSet dataSet = dal.ExecuteDataset(GET_ONE_COPERATIONUNIT, parameters);

            // With no result or no rows it returns null rather than an empty entity.
            if (dataSet == null || dataSet.Tables[0] == null || dataSet.Tables[0].Rows.Count == 0)
                return null;
            CoperationUnit _param = new CoperationUnit();
            // A database NULL is read as DBNull, whose ToString is an empty string, so an empty or
            // literal "null" key becomes 0; for example, a row whose SID is NULL yields SID 0. Any
            // other text is passed to StringUtil.Convert2Decimal.
            if (dataSet.Tables[0].Rows[0]["CO_UNIT_ID"].ToString().Equals("null") || dataSet.Tables[0].Rows[0]["CO_UNIT_ID"].ToString().Equals(""))
            {
                _param.CoUnitId = 0;
            }
            else
            {
                _param.CoUnitId = StringUtil.Convert2Decimal(dataSet.Tables[0].Rows[0]["CO_UNIT_ID"].ToString());
            }
            if (dataSet.Tables[0].Rows[0]["SID"].ToString().Equals("null") || dataSet.Tables[0].Rows[0]["SID"].ToString().Equals(""))
            {
                _param.SID = 0;
            }
            else
            {
                _param.SID = StringUtil.Convert2Decimal(dataSet.Tables[0].Rows[0]["SID"].ToString());
            }
            // A NULL column comes back as DBNull, whose ToString is empty, so these text fields
            // receive empty strings rather than null.
            if (dataSet.Tables[0].Rows[0]["CO_UNIT_NAME"] != null) _param.CoUnitName = dataSet.Tables[0].Rows[0]["CO_UNIT_NAME"].ToString();
            if (dataSet.Tables[0].Rows[0]["POST_ADDRESS"] != null) _param.PostAddress = dataSet.Tables[0].Rows[0]["POST_ADDRESS"].ToString();
            if (dataSet.Tables[0].Rows[0]["POST_CODE"] != null) _param.PostCode = dataSet.Tables[0].Rows[0]["POST_CODE"].ToString();
            if (dataSet.Tables[0].Rows[0]["CONTACT_PERSON"] != null) _param.ContactPerson = dataSet.Tables[0].Rows[0]["CONTACT_PERSON"].ToString();
            if (dataSet.Tables[0].Rows[0]["CONTACT_TELEPHONE"] != null) _param.ContactTelephone = dataSet.Tables[0].Rows[0]["CONTACT_TELEPHONE"].ToString();
            if (dataSet.Tables[0].Rows[0]["CONTACT_EMAIL"] != null) _param.ContactEmail = dataSet.Tables[0].Rows[0]["CONTACT_EMAIL"].ToString();

            // Only the first row of the result is copied into the entity.
            return _param;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public CoperationUnitDA()
		{	}
    }
}
