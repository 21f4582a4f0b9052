/*
 * Writes equipment sharing periods to T_JC_EQU_SHARED through parameterized SQL run by the
 * inherited dal helper. Add lets a database sequence assign SID, Update rewrites one row chosen by
 * SID, and Delete removes rows by equipment id.
 */
using System;
using System.Data;
using HFFramework.Data;

namespace PELVETRO.DAL.TeckBasic
{
    public class EquipmentSharedDA : global::DAL.DABase
	{
		#region SQL 
        /// <summary>
        /// SID comes from SEQ_T_JC_EQU_SHARED.NEXTVAL, so any SID set on the model is not used on
        /// insert.
        /// </summary>
        private const string ADD_TJcEquShared = @"insert into T_JC_EQU_SHARED  (SID,EQU_SID,START_DATE,END_DATE,SHARE_LEVEL) values (SEQ_T_JC_EQU_SHARED.NEXTVAL,@EquSid,@StartDate,@EndDate,@ShareLevel)";
        private const string UPDATE_TJcEquShared = @"update T_JC_EQU_SHARED  set   EQU_SID=@EquSid, START_DATE=@StartDate, END_DATE=@EndDate, SHARE_LEVEL=@ShareLevel WHERE SID=@sid";
        /// <summary>
        /// The condition tests EQU_SID rather than SID, so one call removes every sharing row of
        /// that equipment.
        /// </summary>
        private const string DELETE_TJcEquShared = @"delete from  T_JC_EQU_SHARED  where EQU_SID=@sid";

		#endregion

        public int Add( PELVETRO.Model.TeckBasic.EquipmentShared _param)
        {
		QueryParameterCollection param = new QueryParameterCollection();
		param.Add("EquSid", _param.EquSid, DbType.VarNumeric);
		param.Add("StartDate", _param.StartDate, DbType.DateTime);
		param.Add("EndDate", _param.EndDate, DbType.DateTime);
		param.Add("ShareLevel", _param.ShareLevel, DbType.VarNumeric);
		return dal.ExecuteNonQuery(ADD_TJcEquShared, param);

        }
        /// <summary>
        /// All four data columns are overwritten, so the caller must pass the full record and not
        /// only the changed fields.
        /// </summary>
        public int Update(PELVETRO.Model.TeckBasic.EquipmentShared _param)
        {
		QueryParameterCollection param = new QueryParameterCollection();
		param.Add("EquSid", _param.EquSid, DbType.VarNumeric);
		param.Add("StartDate", _param.StartDate, DbType.DateTime);
		param.Add("EndDate", _param.EndDate, DbType.DateTime);
		param.Add("ShareLevel", _param.ShareLevel, DbType.VarNumeric);
		param.Add("SID", _param.SID, DbType.VarNumeric);
          return dal.ExecuteNonQuery(UPDATE_TJcEquShared, param);   

        }
        /// <summary>
        /// The value of sid is compared with EQU_SID, so pass the equipment's id here.
        /// </summary>
        public int Delete(int sid)
        {
		  QueryParameterCollection param = new QueryParameterCollection();
		  param.Add("sid",sid, DbType.Decimal);			
		  return dal.ExecuteNonQuery (DELETE_TJcEquShared, param);

        }
	}
}
