/*
 * Reads user and organization records with parameterized queries through the data helper `dal`
 * inherited from the base class. The two user lookups share one query keyed by user ID. One
 * returns the whole DataSet as the helper produced it. The other returns only the first row, or
 * null when there is no set, no table or no row. The parent-org lookup takes the first column of
 * the first row and converts it to decimal. The org-object lookup hands off to a new OrgDA.
 */
using System;
using PELVETRO.Model.Manager;
using System.Data;
using HFFramework.Data;
using PELVETRO.Common;
using PELVETRO.DAL.Manager;


namespace PELVETRO.DAL.Result
{
    public class UserInfoDA :UserinfoDA
    {
        private const string GET_USERINFO = "select * from T_SYS_USERINFO where USERID=@userid";

        private const string GET_ORG_PSID = "select ORG_PSID  from  T_SYS_ORG where ORG_SID=@OrgSid";

        #region 方法

        /// <summary>
        /// 根据用户ID获得用户对象
        /// </summary>
        /// <param name="userid"></param>
        /// <returns>DataRow</returns>
        public DataRow GetUserinfoDRByUserid(string userid)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("userid", userid, System.Data.DbType.String);
            DataSet vds = this.dal.ExecuteDataset(GET_USERINFO, parameters);
            // These three checks cover every empty result, so Rows[0] is read only when it exists;
            // if several rows share the ID, only the first is returned.
            if (vds != null && vds.Tables.Count >= 1 && vds.Tables[0].Rows.Count >= 1)
            {
                return vds.Tables[0].Rows[0];
            }
            return null;
        }

        /// <summary>
        /// 根据用户ID获得用户Ds数据集
        /// </summary>
        /// <param name="userid"></param>
        /// <returns>DataSet</returns>
        public DataSet GetUserinfoDSByUserid(string userid)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("userid", userid, System.Data.DbType.String);
            // The DataSet is passed on unchecked, so callers must handle a null set or empty
            // tables themselves.
            return this.dal.ExecuteDataset(GET_USERINFO, parameters);
        }


        /// <summary>
        /// 根据部门的ID获得总单位的SID
        /// </summary>    
        public decimal GetOrgPSidBySid(decimal OrgSid)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("OrgSid", OrgSid, System.Data.DbType.Decimal);
            DataSet vds = this.dal.ExecuteDataset(GET_ORG_PSID, parameters);
            if (vds != null && vds.Tables.Count >= 1 && vds.Tables[0].Rows.Count >= 1)
            {
                // The query selects ORG_PSID alone, so column zero is that value.
                return StringUtil.Convert2Decimal(vds.Tables[0].Rows[0][0]);
            }
            // When no org row matches, the result is whatever Convert2Decimal gives for null.
            return StringUtil.Convert2Decimal(null);
        }

        public Org GetOrgBySid(decimal sid)
        {
            // A new OrgDA is created on each call and is not kept.
            OrgDA vda = new OrgDA();
            return vda.GetOrgBySid(sid);
        }

        #endregion
    }
}
