/*
 * Reads and writes rows of the T_LABORATORY table through the inherited dal helper, pairing each
 * public method with one of the SQL constants at the top of the class. Insert and update pass a
 * Laboratory model field by field as named parameters. Deletes and single-row reads take the
 * numeric LABORATORYID. Add is the one method with an extra step: it first calls
 * getseq_Laboratory_id to draw a key from the Oracle sequence seq_Laboratory_id, so any key
 * already on the model is not used when inserting. Every query method hands back the raw DataSet
 * without mapping it to model objects.
 */
using System;
using System.Data;
using PELVETRO.Common;
using HFFramework.Data;
using PELVETRO.Model.OTHER;


	namespace PELVETRO.DAL.OTHER
	{

	/// <summary>
    /// Laboratory_DA 的摘要说明
    /// 实验室信息表（T_Laboratory）
    /// 实体模型操作类
    /// </summary>
        public class Laboratory_DA : global::DAL.DABase
    {
        #region 实验室信息表（T_Laboratory）

        //实验室信息表（T_Laboratory）增加
        private const string ADD_TLaboratory = @"insert into T_LABORATORY  (LABORATORYID,LABORATORYNAME,LABORATORY_ENGLISH_NAME,REPLYING_UNIT_NAME,REPLYING_UNIT_PRO,LABORATORY_TYPE_ID,BUILD_OVER_DATE,LABORATORY_REACHER,AREA,TOTAL_EQUIPMENT,TOTAL_PERSON_NUMBER,ADDRESS_CODE,POST_ADDRESS,POST_CODE,LABORATORY_URL,LABORATORY_LEAD,LABORATORY_TELEPHONE,LABORATORY_EMAIL,LABORATORY_FAX,APPROVAL_DATE,APPROVAL_UNIT,RECORD_ID) values (@LABORATORYID,@LABORATORYNAME,@LaboratoryEnglishName,@ReplyingUnitName,@ReplyingUnitPro,@LaboratoryTypeId,@BuildOverDate,@LaboratoryReacher,@AREA,@TotalEquipment,@TotalPersonNumber,@AddressCode,@PostAddress,@PostCode,@LaboratoryUrl,@LaboratoryLead,@LaboratoryTelephone,@LaboratoryEmail,@LaboratoryFax,@ApprovalDate,@ApprovalUnit,@RecordId)";

        //实验室信息表（T_Laboratory）修改
        private const string UPDATE_TLaboratory = @"update T_LABORATORY  set LABORATORYNAME=@LABORATORYNAME,LABORATORY_ENGLISH_NAME=@LaboratoryEnglishName,REPLYING_UNIT_NAME=@ReplyingUnitName,REPLYING_UNIT_PRO=@ReplyingUnitPro,LABORATORY_TYPE_ID=@LaboratoryTypeId,BUILD_OVER_DATE=@BuildOverDate,LABORATORY_REACHER=@LaboratoryReacher,AREA=@AREA,TOTAL_EQUIPMENT=@TotalEquipment,TOTAL_PERSON_NUMBER=@TotalPersonNumber,ADDRESS_CODE=@AddressCode,POST_ADDRESS=@PostAddress,POST_CODE=@PostCode,LABORATORY_URL=@LaboratoryUrl,LABORATORY_LEAD=@LaboratoryLead,LABORATORY_TELEPHONE=@LaboratoryTelephone,LABORATORY_EMAIL=@LaboratoryEmail,LABORATORY_FAX=@LaboratoryFax,APPROVAL_DATE=@ApprovalDate,APPROVAL_UNIT=@ApprovalUnit,RECORD_ID=@RecordId WHERE LABORATORYID=@LABORATORYID";

        //实验室信息表（T_Laboratory）删除
        private const string DELETE_STR = @"delete from t_Laboratory  where LABORATORYID=@LABORATORYID";

        //实验室信息表（T_Laboratory）按ID查询
        private const string GET_ALL_STR = @"select * from t_Laboratory where LABORATORYID=@LABORATORYID";
        private const string GET_ALL_STR1 = @"select * from t_Laboratory where LABORATORYNAME like '%@ORG_ID%' or LABORATORYNAME='@ORG_ID'";
        #region seq_Laboratory_id

        //获得实验室ID值
        private const string Laboratory_idstr = @"select seq_Laboratory_id.nextval from dual";
        #endregion
        /// <summary>
        /// Filters on RECORD_ID rather than on the laboratory key, so it returns every laboratory
        /// row whose RECORD_ID matches the bound value.
        /// </summary>
        private const string GET_ALL_S = @"select * from t_laboratory where record_id=@record_id";
        private const string GET_ALL = @"select * from t_laboratory";
        /// <summary>
        /// Returns the whole table with no filter and no ORDER BY, so row order is whatever the
        /// database produces.
        /// </summary>
        public DataSet get_all_manager()
        {
            return dal.ExecuteDataset(GET_ALL);
        }
        public DataSet get_all(int id)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("record_id", id, DbType.Decimal);
            return dal.ExecuteDataset(GET_ALL_S, param);
        }
        #region seq_Laboratory_id

        /// <summary>
        /// Advances the Oracle sequence with nextval on DUAL and returns the fetched value minus
        /// one. For example, a nextval of 101 yields 100, which Add then inserts as LABORATORYID.
        /// Each call consumes a sequence value, because Oracle does not roll nextval back.
        /// </summary>
        public int getseq_Laboratory_id()
        {
            DataSet dsid = new DataSet();
            dsid = dal.ExecuteDataset(Laboratory_idstr);
            // ItemArray[0] is the single nextval column of the only row. Convert.ToInt32 throws if
            // the sequence value lies outside the int range.
            int paperid = System.Convert.ToInt32(dsid.Tables[0].Rows[0].ItemArray[0]) - 1;
            return paperid;
        }
        #endregion

        #region 增加实验室信息表（T_Laboratory）

        public int Add(Laboratory _param)
        {
            QueryParameterCollection param = new QueryParameterCollection();

            // The key comes from getseq_Laboratory_id, not from _param.LABORATORYID, so an id set
            // on the model is ignored on insert.
            param.Add("LABORATORYID", getseq_Laboratory_id(), DbType.VarNumeric);
            param.Add("LABORATORYNAME", _param.LABORATORYNAME, DbType.AnsiString);
            param.Add("LaboratoryEnglishName", _param.LaboratoryEnglishName, DbType.AnsiString);
            param.Add("ReplyingUnitName", _param.ReplyingUnitName, DbType.AnsiString);
            param.Add("ReplyingUnitPro", _param.ReplyingUnitPro, DbType.AnsiString);
            param.Add("LaboratoryTypeId", _param.LaboratoryTypeId, DbType.AnsiString);
            param.Add("BuildOverDate", _param.BuildOverDate, DbType.DateTime);
            param.Add("LaboratoryReacher", _param.LaboratoryReacher, DbType.AnsiString);
            param.Add("AREA", _param.AREA, DbType.Decimal);
            param.Add("TotalEquipment", _param.TotalEquipment, DbType.Decimal);
            param.Add("TotalPersonNumber", _param.TotalPersonNumber, DbType.VarNumeric);
            param.Add("AddressCode", _param.AddressCode, DbType.AnsiString);
            param.Add("PostAddress", _param.PostAddress, DbType.AnsiString);
            param.Add("PostCode", _param.PostCode, DbType.AnsiString);
            param.Add("LaboratoryUrl", _param.LaboratoryUrl, DbType.AnsiString);
            param.Add("LaboratoryLead", _param.LaboratoryLead, DbType.AnsiString);
            param.Add("LaboratoryTelephone", _param.LaboratoryTelephone, DbType.AnsiString);
            param.Add("LaboratoryEmail", _param.LaboratoryEmail, DbType.AnsiString);
            param.Add("LaboratoryFax", _param.LaboratoryFax, DbType.AnsiString);
            param.Add("ApprovalDate", _param.ApprovalDate, DbType.DateTime);
            param.Add("ApprovalUnit", _param.ApprovalUnit, DbType.AnsiString);
            param.Add("RecordId", _param.RecordId, DbType.VarNumeric);
            return dal.ExecuteNonQuery(ADD_TLaboratory, param);
        }
        #endregion


        #region 修改实验室信息表（T_Laboratory）

        /// <summary>
        /// Writes every column except the key from the model, so a field left unset on _param
        /// overwrites the stored value. The row is found by _param.LABORATORYID. If no row has that
        /// id, the UPDATE matches nothing and no data changes.
        /// </summary>
        public int Update(Laboratory _param)
        {

            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("LABORATORYID", _param.LABORATORYID, DbType.VarNumeric);
            param.Add("LABORATORYNAME", _param.LABORATORYNAME, DbType.AnsiString);
            param.Add("LaboratoryEnglishName", _param.LaboratoryEnglishName, DbType.AnsiString);
            param.Add("ReplyingUnitName", _param.ReplyingUnitName, DbType.AnsiString);
            param.Add("ReplyingUnitPro", _param.ReplyingUnitPro, DbType.AnsiString);
            param.Add("LaboratoryTypeId", _param.LaboratoryTypeId, DbType.AnsiString);
            param.Add("BuildOverDate", _param.BuildOverDate, DbType.DateTime);
            param.Add("LaboratoryReacher", _param.LaboratoryReacher, DbType.AnsiString);
            param.Add("AREA", _param.AREA, DbType.Decimal);
            param.Add("TotalEquipment", _param.TotalEquipment, DbType.Decimal);
            param.Add("TotalPersonNumber", _param.TotalPersonNumber, DbType.VarNumeric);
            param.Add("AddressCode", _param.AddressCode, DbType.AnsiString);
            param.Add("PostAddress", _param.PostAddress, DbType.AnsiString);
            param.Add("PostCode", _param.PostCode, DbType.AnsiStringFixedLength);
            param.Add("LaboratoryUrl", _param.LaboratoryUrl, DbType.AnsiString);
            param.Add("LaboratoryLead", _param.LaboratoryLead, DbType.AnsiString);
            param.Add("LaboratoryTelephone", _param.LaboratoryTelephone, DbType.AnsiString);
            param.Add("LaboratoryEmail", _param.LaboratoryEmail, DbType.AnsiString);
            param.Add("LaboratoryFax", _param.LaboratoryFax, DbType.AnsiString);
            param.Add("ApprovalDate", _param.ApprovalDate, DbType.DateTime);
            param.Add("ApprovalUnit", _param.ApprovalUnit, DbType.AnsiString);
            param.Add("RecordId", _param.RecordId, DbType.VarNumeric);
            return dal.ExecuteNonQuery(UPDATE_TLaboratory, param);
        }
        #endregion


        #region 删除实验室信息表（T_Laboratory）

        /// <summary>
        /// Removes the row whose LABORATORYID equals the argument. An id with no row deletes
        /// nothing.
        /// </summary>
        public int Delete(int LABORATORYID)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("LABORATORYID", LABORATORYID, DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_STR, param);
        }
        #endregion


        #region 查询实验室信息表（T_Laboratory）

        /// <summary>
        /// Despite its name, returns only the rows whose LABORATORYID equals the argument, using
        /// GET_ALL_STR.
        /// </summary>
        public DataSet GETALL(int LABORATORYID)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("LABORATORYID", LABORATORYID, DbType.Decimal);
            return dal.ExecuteDataset(GET_ALL_STR, param);
        }
        /// <summary>
        /// 按实验室名称查询实验室信息表（T_Laboratory）
        /// </summary>
        /// <param name="str1"></param>
        /// <returns></returns>
        public DataSet GETALL_unit(string str1)
        {
            // str1 must not be null, since Trim is called on it. The trimmed text is bound twice:
            // once wrapped in % for a substring LIKE and once as-is for an exact match. For "
            // Optics ", LIKENAME becomes "%Optics%" and NAME becomes "Optics".
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("LIKENAME", "%" + str1.Trim() + "%", DbType.AnsiString);
            param.Add("NAME", str1.Trim(), DbType.AnsiString);
            // The % signs live in the parameter value rather than the SQL text, so they act as
            // LIKE wildcards while the user text stays a bound parameter. Any % or _ the caller
            // types also acts as a wildcard.
            return dal.ExecuteDataset(@"select * from t_Laboratory where LABORATORYNAME like @LIKENAME or LABORATORYNAME=@NAME", param);
        }
        #endregion
        #endregion
    }
}
