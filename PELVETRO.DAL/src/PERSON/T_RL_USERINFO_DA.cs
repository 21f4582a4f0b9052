/*
 * Handles T_RL_USERINFO, keyed by SID, which holds person records with organisation id, user and
 * real names, sex, professional field, phone and email. Add and Update bind the same eight
 * parameters to an insert or an update matched on SID. Delete removes by SID, and
 * GETALLTRlUserinfo returns the whole table with no filter. Each method passes its SQL and
 * parameters to the inherited dal helper and returns the result directly.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Model.PERSON;

namespace PELVETRO.DAL.PERSON
{
    /// <summary>
    /// 人员基本信息数据访问类。
    /// </summary>
    public class T_RL_USERINFO_DA : global::DAL.DABase
    {

        #region 基本信息

        private const string ADD_TRlUserinfo = "insert into T_RL_USERINFO  " +
            "(SID,ORG_ID,USERNAME,REALNAME,SEX,PROFESSIONAL_REALM,TELPHONE,EMAIL) " +
            "values (@SID,@OrgId,@USERNAME,@REALNAME,@SEX,@ProfessionalRealm,@TELPHONE,@EMAIL)";

        private const string UPDATE_TRlUserinfo = "update T_RL_USERINFO  set " +
            " SID=@SID,ORG_ID=@OrgId,USERNAME=@USERNAME,REALNAME=@REALNAME,SEX=@SEX,PROFESSIONAL_REALM=@ProfessionalRealm,TELPHONE=@TELPHONE,EMAIL=@EMAIL" +
            " WHERE SID=@SID";

        private const string DELETE_TRlUserinfo = "delete from  T_RL_USERINFO  where SID=@SID";

        /// <summary>
        /// There is no WHERE or ORDER BY, so every row comes back in whatever order the database
        /// returns it.
        /// </summary>
        private const string GET_ALL_TRlUserinfo = "select * from  T_RL_USERINFO";

        #endregion

        #region 数据增加

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(PELVETRO.Model.PERSON.T_RL_USERINFO _param)
        {
            QueryParameterCollection _parameters = new QueryParameterCollection();
            _parameters.Add("SID", _param.SID, DbType.VarNumeric);
            _parameters.Add("OrgId", _param.OrgId, DbType.VarNumeric);
            _parameters.Add("USERNAME", _param.USERNAME, DbType.AnsiString);
            _parameters.Add("REALNAME", _param.REALNAME, DbType.AnsiString);
            _parameters.Add("SEX", _param.SEX, DbType.AnsiString);
            _parameters.Add("ProfessionalRealm", _param.ProfessionalRealm, DbType.AnsiString);
            // TELPHONE is bound as VarNumeric, not as a string type like EMAIL and the name
            // fields.
            _parameters.Add("TELPHONE", _param.TELPHONE, DbType.VarNumeric);
            _parameters.Add("EMAIL", _param.EMAIL, DbType.AnsiString);
            return dal.ExecuteNonQuery(ADD_TRlUserinfo, _parameters);
        }
        #endregion

        #region 数据更新

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(T_RL_USERINFO _param)
        {
            QueryParameterCollection _parameters = new QueryParameterCollection();
            _parameters.Add("SID", _param.SID, DbType.VarNumeric);
            _parameters.Add("OrgId", _param.OrgId, DbType.VarNumeric);
            _parameters.Add("USERNAME", _param.USERNAME, DbType.AnsiString);
            _parameters.Add("REALNAME", _param.REALNAME, DbType.AnsiString);
            _parameters.Add("SEX", _param.SEX, DbType.AnsiString);
            _parameters.Add("ProfessionalRealm", _param.ProfessionalRealm, DbType.AnsiString);
            _parameters.Add("TELPHONE", _param.TELPHONE, DbType.VarNumeric);
            _parameters.Add("EMAIL", _param.EMAIL, DbType.AnsiString);
            return dal.ExecuteNonQuery(UPDATE_TRlUserinfo, _parameters);
        }
        #endregion

        #region 数据删除

        /// <summary>
        ///  数据删除 
        /// </summary>
        public int Delete(int SID)
        {
            QueryParameterCollection _parameters = new QueryParameterCollection();
            _parameters.Add("SID", SID, DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_TRlUserinfo, _parameters);
        }
        #endregion


        #region 数据获得

        public DataSet GETALLTRlUserinfo()
        {
            // Uses the dal overload without a parameter collection, because this query has no
            // placeholders.
            return dal.ExecuteDataset(GET_ALL_TRlUserinfo);
        }
        #endregion
    }
}
