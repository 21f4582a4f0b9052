/*
 * Writes and reads expert records in T_EQU_EXPERT and manages their approval flag PIZHUNBIAOZHI.
 * Both list queries join each expert to t_sys_userdetail on the shared SID to add username, sex
 * and corp_name. One of them keeps only rows whose flag equals the literal '已批准'. UpdateExpertFlag
 * changes that flag alone, so calling it with that literal is what moves an expert into the
 * approved list.
 */
using System;
using PELVETRO.Model.TeckBasic;
using System.Data;
using HFFramework.Data;
using DAL;

namespace PELVETRO.DAL.TeckBasic
{
public class EquExpertDA:DABase 
    {
        /// <summary>
        /// SID is taken from the caller rather than a sequence, and the list queries join it to
        /// t_sys_userdetail.sid, so an inserted expert appears in them only when a user detail row
        /// has the same SID.
        /// </summary>
        private const string ADD_TEquExpert = "insert into T_EQU_EXPERT  (SID,CONGSHIZHUANYE,JISHUSHANCHANG,ZHUYAOANLI,SHENQINGRIQI,PIZHUNRIQI,PIZHUNBIAOZHI ) values (@SID,@CONGSHIZHUANYE,@JISHUSHANCHANG,@ZHUYAOANLI,@SHENQINGRIQI,@PIZHUNRIQI,@PIZHUNBIAOZHI)";
        private const string UPDATE_TEquExpert = "update T_EQU_EXPERT  set   CONGSHIZHUANYE=@CONGSHIZHUANYE, JISHUSHANCHANG=@JISHUSHANCHANG, ZHUYAOANLI=@ZHUYAOANLI, SHENQINGRIQI=@SHENQINGRIQI, PIZHUNRIQI=@PIZHUNRIQI, PIZHUNBIAOZHI=@PIZHUNBIAOZHI  WHERE SID=@sid";
        private const string DELETE_TEquExpert = "delete from  T_EQU_EXPERT  where SID=@sid";

        /// <summary>
        /// The flag must match the literal exactly; any other value, including an empty one, leaves
        /// the expert out of this list.
        /// </summary>
        private const string GET_ALL_EXPERT_APPROVED = @"select b.*,a.username,a.sex,a.corp_name
                      from t_sys_userdetail a, t_equ_expert b
                     where a.sid = b.sid
                       and b.pizhunbiaozhi = '已批准'";

        /// <summary>
        /// Inner join: experts without a matching t_sys_userdetail row are left out, even though no
        /// approval filter applies.
        /// </summary>
        private const string GET_ALL_EXPERT = @"select b.*,a.username,a.sex,a.corp_name
                      from t_sys_userdetail a, t_equ_expert b
                     where a.sid = b.sid";

        public int Add(EquExpert _param)
        {
            QueryParameterCollection queryParameters = new QueryParameterCollection();
            queryParameters.Add("SID", _param.SID, DbType.VarNumeric);
            queryParameters.Add("CONGSHIZHUANYE", _param.CONGSHIZHUANYE, DbType.AnsiString);
            queryParameters.Add("JISHUSHANCHANG", _param.JISHUSHANCHANG, DbType.AnsiString);
            queryParameters.Add("ZHUYAOANLI", _param.ZHUYAOANLI, DbType.AnsiString);
            queryParameters.Add("SHENQINGRIQI", _param.SHENQINGRIQI, DbType.DateTime);
            queryParameters.Add("PIZHUNRIQI", _param.PIZHUNRIQI, DbType.DateTime);
            queryParameters.Add("PIZHUNBIAOZHI", _param.PIZHUNBIAOZHI, DbType.AnsiString);
            return dal.ExecuteNonQuery(ADD_TEquExpert, queryParameters);
        }

        public int Update(EquExpert _param)
        {
            QueryParameterCollection queryParameters = new QueryParameterCollection();
            // SID is bound only for the WHERE clause; the statement never changes the key itself.
            queryParameters.Add("SID", _param.SID, DbType.VarNumeric);
            queryParameters.Add("CONGSHIZHUANYE", _param.CONGSHIZHUANYE, DbType.AnsiString);
            queryParameters.Add("JISHUSHANCHANG", _param.JISHUSHANCHANG, DbType.AnsiString);
            queryParameters.Add("ZHUYAOANLI", _param.ZHUYAOANLI, DbType.AnsiString);
            queryParameters.Add("SHENQINGRIQI", _param.SHENQINGRIQI, DbType.DateTime);
            queryParameters.Add("PIZHUNRIQI", _param.PIZHUNRIQI, DbType.DateTime);
            queryParameters.Add("PIZHUNBIAOZHI", _param.PIZHUNBIAOZHI, DbType.AnsiString);
            return dal.ExecuteNonQuery(UPDATE_TEquExpert, queryParameters);
        }

        public int Delete(int sid)
        {
            QueryParameterCollection queryParameters = new QueryParameterCollection();
            queryParameters.Add("sid", sid, DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_TEquExpert, queryParameters);
        }

        public DataSet GetAllEquExpertApproved()
        {
            return dal.ExecuteDataset(GET_ALL_EXPERT_APPROVED);
        }

        public DataSet GetAllEquExpert()
        {
            return dal.ExecuteDataset(GET_ALL_EXPERT);
        }

        public int UpdateExpertFlag(decimal sid,string flag)
        {
            QueryParameterCollection queryParameters = new QueryParameterCollection();
            // A null flag is sent as an empty string, which the approved-list query then treats as
            // not approved.
            queryParameters.Add("flag", flag ?? string.Empty, DbType.AnsiString);
            queryParameters.Add("sid", sid, DbType.Decimal);
            return dal.ExecuteNonQuery("update T_EQU_EXPERT set PIZHUNBIAOZHI=@flag  where sid=@sid", queryParameters);
        }
    }
}
