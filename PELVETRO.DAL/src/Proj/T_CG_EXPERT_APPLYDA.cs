/*
 * Maintains T_XM_EXPERT_APPLY, the expert register keyed by SID, and reads user accounts for
 * choosing experts. Add draws the SID from seq_Expert_id through getExpert_id and inserts it with
 * the entity's fields. Update rewrites every column of the row with a given SID, and GETExpert
 * returns one row or null. GETUSERTABLE and GETSINGLEUSER join T_SYS_USERDETAIL with
 * T_SYS_USERINFO on sid to list users with their USERID. Every statement runs through the dal
 * object from DABase.
 */
using System;
using System.Data;
using DAL;
using PELVETRO.Common;
using HFFramework.Data;
using PELVETRO.Model;
using PELVETRO.Model.Proj;

namespace PELVETRO.DAL.Proj
{
    public class T_CG_EXPERT_APPLYDA : DABase
    {
        #region SQL
        /// <summary>
        /// USERID holds the user's ID, while the review join in ExpertCommitDA matches
        /// T_XM_EXPERT_REVIEW.USERID against this table's SID.
        /// </summary>
        private const string ADD_TCgExpertApply = "insert into T_XM_EXPERT_APPLY  (SID,USERID,EXPERT_NAME,EXPERT_SEX,ID_NUMBER,WORK_UNIT,EXPERT_DUTY,EXPERT_PROFESSIONAL_TECHNIQUE,PROFESSIONAL_STUIED,PROFESSIONAL_REALM,APPLY_DATE,AUTHORIZE_DATE,AUTHORIZE_MAN,MEMO) values (@SID,@USERID,@ExpertName,@ExpertSex,@IdNumber,@WorkUnit,@ExpertDuty,@ExpertProfessionalTechnique,@ProfessionalStuied,@ProfessionalRealm,@ApplyDate,@AuthorizeDate,@AuthorizeMan,@MEMO)";
        
        /// <summary>
        /// The memo placeholder is MEMO1 here but MEMO in the insert, so Update must add its
        /// parameter under the name MEMO1. SID is only matched, never changed.
        /// </summary>
        private const string UPDATE_TCgExpertApply = "update T_XM_EXPERT_APPLY set USERID=@USERID,EXPERT_NAME=@ExpertName,EXPERT_SEX=@ExpertSex,ID_NUMBER=@IdNumber,WORK_UNIT=@WorkUnit,EXPERT_DUTY=@ExpertDuty,EXPERT_PROFESSIONAL_TECHNIQUE=@ExpertProfessionalTechnique,PROFESSIONAL_STUIED=@ProfessionalStuied,PROFESSIONAL_REALM=@ProfessionalRealm,APPLY_DATE=@ApplyDate,AUTHORIZE_DATE=@AuthorizeDate,AUTHORIZE_MAN=@AuthorizeMan,MEMO=@MEMO1 where SID=@SID";
                 
        private const string DELETE_TCgExpertApply = "delete from  T_XM_EXPERT_APPLY  where SID=@SID";
         
        private const string GET_ALL_TCgExpertApply = "select * from  T_XM_EXPERT_APPLY";
        #endregion
        private const string expert_idstr = "select seq_Expert_id.nextval from dual";
        /// <summary>
        /// Columns are named explicitly, so the returned DataRow holds these fourteen columns in
        /// this order, whatever else the table has.
        /// </summary>
        private const string GET_EXPERT = "select SID,USERID,EXPERT_NAME,EXPERT_SEX,ID_NUMBER,WORK_UNIT,EXPERT_DUTY,EXPERT_PROFESSIONAL_TECHNIQUE,PROFESSIONAL_STUIED,PROFESSIONAL_REALM,APPLY_DATE,AUTHORIZE_DATE,AUTHORIZE_MAN,MEMO from T_XM_EXPERT_APPLY where SID=@sid";
        /// <summary>
        /// 专家库新增
        /// </summary>
        /// <param name="_param">专家库实体类</param>
        /// <returns>返回1成功</returns>
        public int Add(T_CG_EXPERT_APPLY _param)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            // The SID is drawn from the sequence inside Add and is not handed back; Add returns
            // the insert's result instead.
            parameters.Add("SID", getExpert_id(), DbType.VarNumeric);
            parameters.Add("USERID", _param.USERID, DbType.AnsiString);
            parameters.Add("ExpertName", _param.ExpertName, DbType.AnsiString);
            // ExpertSex is sent as a fixed-length ANSI string, unlike the other text fields.
            parameters.Add("ExpertSex", _param.ExpertSex, DbType.AnsiStringFixedLength);
            parameters.Add("IdNumber", _param.IdNumber, DbType.AnsiString);
            parameters.Add("WorkUnit", _param.WorkUnit, DbType.AnsiString);
            parameters.Add("ExpertDuty", _param.ExpertDuty, DbType.AnsiString);
            parameters.Add("ExpertProfessionalTechnique", _param.ExpertProfessionalTechnique, DbType.AnsiString);
            parameters.Add("ProfessionalStuied", _param.ProfessionalStuied, DbType.AnsiString);
            parameters.Add("ProfessionalRealm", _param.ProfessionalRealm, DbType.AnsiString);
            parameters.Add("ApplyDate", _param.ApplyDate, DbType.DateTime);
            parameters.Add("AuthorizeDate", _param.AuthorizeDate, DbType.DateTime);
            parameters.Add("AuthorizeMan", _param.AuthorizeMan, DbType.AnsiString);
            parameters.Add("MEMO", _param.MEMO, DbType.AnsiString);
            return dal.ExecuteNonQuery(ADD_TCgExpertApply, parameters);
        }

        /// <summary>
        /// 专家库更新
        /// </summary>
        /// <param name="_param">专家库的实体类</param>
        /// <returns>返回1成功</returns>
        public int Update(T_CG_EXPERT_APPLY _param)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("SID", _param.SID, DbType.VarNumeric);
            parameters.Add("USERID", _param.USERID, DbType.AnsiString);
            parameters.Add("ExpertName", _param.ExpertName, DbType.AnsiString);
            parameters.Add("ExpertSex", _param.ExpertSex, DbType.AnsiStringFixedLength);
            parameters.Add("IdNumber", _param.IdNumber, DbType.AnsiString);
            parameters.Add("WorkUnit", _param.WorkUnit, DbType.AnsiString);
            parameters.Add("ExpertDuty", _param.ExpertDuty, DbType.AnsiString);
            parameters.Add("ExpertProfessionalTechnique", _param.ExpertProfessionalTechnique, DbType.AnsiString);
            parameters.Add("ProfessionalStuied", _param.ProfessionalStuied, DbType.AnsiString);
            parameters.Add("ProfessionalRealm", _param.ProfessionalRealm, DbType.AnsiString);
            parameters.Add("ApplyDate", _param.ApplyDate, DbType.DateTime);
            parameters.Add("AuthorizeDate", _param.AuthorizeDate, DbType.DateTime);
            parameters.Add("AuthorizeMan", _param.AuthorizeMan, DbType.AnsiString);
            parameters.Add("MEMO1", _param.MEMO, DbType.AnsiString);
            return dal.ExecuteNonQuery(UPDATE_TCgExpertApply, parameters);

        }

        public System.Data.DataRow GETExpert(int sid)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("sid", sid, DbType.Decimal);
            DataSet ds = dal.ExecuteDataset(GET_EXPERT, parameters);
            // Returns null when dal returns nothing, no table, or no row with that SID; otherwise
            // it returns the first row.
            if (ds == null || ds.Tables.Count < 1 || ds.Tables[0].Rows.Count < 1) return null;
            else return ds.Tables[0].Rows[0];
        }
        /// <summary>
        /// 专家库删除
        /// </summary>
        /// <param name="SID">专家库Id</param>
        /// <returns>返回1成功</returns>
        public int Delete(int SID)
        {
			QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("SID", SID, DbType.Decimal);

            return dal.ExecuteNonQuery(DELETE_TCgExpertApply, parameters);

        }

        /// <summary>
        /// 专家库的绑定方法
        /// </summary>
        public DataSet GETALLTCgExpertApply()
        {
            return dal.ExecuteDataset(GET_ALL_TCgExpertApply);
        
        }

        /// <summary>
        /// Each call advances seq_Expert_id, so each drawn value is used once.
        /// </summary>
        public int getExpert_id()
        {
            int id;
            DataSet ds = new DataSet();
            ds = dal.ExecuteDataset(expert_idstr);
            id = Convert.ToInt32(ds.Tables[0].Rows[0].ItemArray[0]);
            return id;

        }
        /// <summary>
        /// Draws a fresh value and returns one less, so a drawn 120 is returned as 119. The
        /// sequence still advances by one on every call.
        /// </summary>
        public int getExpert_curid()
        {
            int id;
            DataSet ds = new DataSet();
            ds = dal.ExecuteDataset(expert_idstr);
            id = Convert.ToInt32(ds.Tables[0].Rows[0].ItemArray[0]);
            return id-1;

        }

        public DataSet GETUSERTABLE()
        {
            // A user appears only when both tables have a row with the same sid. The list is
            // grouped by company name through ORDER BY CORP_NAME.
            return dal.ExecuteDataset("select a.sid,b.USERID,a.USERNAME,a.SEX,a.HEADSHIP,a.DISTINCTION,a.CORP_NAME from T_SYS_USERDETAIL a,T_SYS_USERINFO b where a.sid=b.sid  ORDER BY a.CORP_NAME");
        }
        public DataSet GETSINGLEUSER(string xm)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("xm", xm, DbType.AnsiString);
            // Matches USERNAME exactly, so users who share a name all come back, ordered by
            // CORP_NAME.
            return dal.ExecuteDataset("select a.sid,b.USERID,a.USERNAME,a.SEX,a.HEADSHIP,a.DISTINCTION,a.CORP_NAME from T_SYS_USERDETAIL a,T_SYS_USERINFO b where a.sid=b.sid and a.USERNAME=@xm ORDER BY a.CORP_NAME", parameters);
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public T_CG_EXPERT_APPLYDA()
		{	}
    }
}
