/*
 * Writes and looks up rows of T_CG_JDSQSP, each linking an application SID to an accepting and a
 * reported organisation under an IDENTICATION value. Inserts and updates bind all seven columns
 * from the model. The existence check and the UPID lookup join back to T_CG_APPLY, so only rows
 * matching the application's current IDENTIFICATIONS value count. The lookup then loads the full
 * record through a fresh IdentificationApprovalDA. The last query attaches organisation names from
 * t_sys_org to every approval row of one SID and IDENTICATION.
 */
namespace PELVETRO.DAL.Result.Ext
{
    #region Imports

    using System;
    using System.Data;
    using System.Data.SqlClient;
    using HFFramework.Data;
    using PELVETRO.Common;
    using PELVETRO.Model.Result;

    #endregion Imports


    /// <summary>
	/// IdentificationApprovalExtDA 的摘要说明
	/// </summary>
	public class IdentificationApprovalExtDA : IdentificationApprovalDA
    {

        /// <summary>
        /// UPID is taken from the model, so the caller must supply a key before calling
        /// AddUserIdentificationApproval.
        /// </summary>
        const string user_add_sql = "insert into T_CG_JDSQSP  (UPID,SID,ACCEPTID,REPORTEDID,REPORTEDTIME,STATE,IDENTICATION) values (@UPID,@SID,@ACCEPTID,@REPORTEDID,@REPORTEDTIME,@STATE,@IDENTICATION)";
        /// <summary>
        /// Matches on UPID and rewrites the other six columns, including IDENTICATION.
        /// </summary>
        const string UPDATE_TCgSbsp = "update T_CG_JDSQSP  set SID=@SID,ACCEPTID=@ACCEPTID,REPORTEDID=@REPORTEDID,REPORTEDTIME=@REPORTEDTIME,STATE=@STATE ,IDENTICATION=@IDENTICATION  WHERE UPID=@UPID";

        /// <summary>
        /// Only approvals whose IDENTICATION equals the application's IDENTIFICATIONS count. Rows
        /// recorded for the same SID under any other identification value are ignored.
        /// </summary>
        const string IsExitIdentificationApproval_sql = "select a.* from T_CG_APPLY a,T_CG_JDSQSP j where a.SID=j.SID and a.IDENTIFICATIONS=j.IDENTICATION  "+
                                                        "and a.SID=@SID and j.REPORTEDID=@REPORTEDID";
        const string GetIdentificationApprovalBySIDAndReportedID_sql = "select j.UPID from T_CG_APPLY a,T_CG_JDSQSP j where a.SID=j.SID and a.IDENTIFICATIONS=j.IDENTICATION "+
                                                        "and a.SID=@SID and j.REPORTEDID=@REPORTEDID";

        /// <summary>
        /// Subqueries a and b turn the distinct accepting and reported organisation ids for this
        /// SID and IDENTICATION into names from t_sys_org. The inner joins back to c then drop any
        /// approval whose ACCEPTID or REPORTEDID has no org row, and the remaining rows are ordered
        /// by REPORTEDTIME.
        /// </summary>
        const string GetIdentificationApprovalBySIDAndNO_sql = "select a.AcceptName,b.ReportName,c.* " +
                        "from (select distinct o.ORG_NAME as AcceptName ,s.ACCEPTID  from t_cg_jdsqsp s,t_sys_org o where s.ACCEPTID=o.ORG_SID and s.SID=@SID and s.IDENTICATION=@IDENTICATION) a,(select distinct o.ORG_NAME as ReportName ,s.REPORTEDID  from t_cg_jdsqsp s,t_sys_org o where s.REPORTEDID=o.ORG_SID and s.SID=@SID and s.IDENTICATION=@IDENTICATION) b ,t_cg_jdsqsp c "+
                        "where a.ACCEPTID=c.ACCEPTID and b.REPORTEDID=c.REPORTEDID and c.SID=@SID and c.IDENTICATION=@IDENTICATION order by c.REPORTEDTIME";

        /// <summary>
        /// 用户添加鉴定申请评价申请
        /// </summary>
        /// <param name="_param"></param>
        /// <returns></returns>
        public int AddUserIdentificationApproval(IdentificationApproval _param)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("UPID", _param.UPID, DbType.VarNumeric);
            parameters.Add("SID", _param.SID, DbType.VarNumeric);
            parameters.Add("ACCEPTID", _param.ACCEPTID, DbType.VarNumeric);
            parameters.Add("REPORTEDID", _param.REPORTEDID, DbType.VarNumeric);
            parameters.Add("REPORTEDTIME", _param.REPORTEDTIME, DbType.DateTime);
            // STATE goes as String and IDENTICATION as VarNumeric, and every name here must match
            // a placeholder in user_add_sql.
            parameters.Add("STATE", _param.STATE, DbType.String);
            parameters.Add("IDENTICATION", _param.IDENTICATION, DbType.VarNumeric);
            return dal.ExecuteNonQuery(user_add_sql, parameters);
        }
        /// <summary>
        /// 更新用户的鉴定申请评价申请
        /// </summary>
        /// <param name="_param"></param>
        /// <returns></returns>
        public int UpdateUserIdentificationApproval(IdentificationApproval _param)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("UPID", _param.UPID, DbType.VarNumeric);
            parameters.Add("SID", _param.SID, DbType.VarNumeric);
            parameters.Add("ACCEPTID", _param.ACCEPTID, DbType.VarNumeric);
            parameters.Add("REPORTEDID", _param.REPORTEDID, DbType.VarNumeric);
            parameters.Add("REPORTEDTIME", _param.REPORTEDTIME, DbType.DateTime);
            parameters.Add("STATE", _param.STATE, DbType.String);
            parameters.Add("IDENTICATION", _param.IDENTICATION, DbType.VarNumeric);
            return dal.ExecuteNonQuery(UPDATE_TCgSbsp, parameters);
        }
        /// <summary>
        /// 判断是否存在该鉴定申请并以同一鉴定标准申请过评价
        /// </summary>
        /// <param name="SID"></param>
        /// <param name="REPORTEDID"></param>
        /// <returns></returns>
        public bool IsExitIdentificationApproval(decimal SID, decimal REPORTEDID)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("SID", SID, DbType.VarNumeric);
            parameters.Add("REPORTEDID", REPORTEDID, DbType.VarNumeric);
            DataSet ds = dal.ExecuteDataset(IsExitIdentificationApproval_sql, parameters);
            // A null DataSet and an empty result both read as no approval.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取UPID根据SID 和鉴定对象
        /// </summary>
        /// <param name="SID"></param>
        /// <param name="REPORTEDID"></param>
        /// <returns></returns>
        public IdentificationApproval GetIdentificationApprovalBySIDAndReportedID(decimal SID, decimal REPORTEDID)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("SID", SID, DbType.VarNumeric);
            parameters.Add("REPORTEDID", REPORTEDID, DbType.VarNumeric);
            DataSet ds = dal.ExecuteDataset(GetIdentificationApprovalBySIDAndReportedID_sql, parameters);
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                IdentificationApprovalDA _identificationDA = new IdentificationApprovalDA();
                // The first query fetches only the UPID. The first row's value is parsed with
                // decimal.Parse, and a second round trip through a new IdentificationApprovalDA
                // loads the full record. When several rows match, no ORDER BY fixes which UPID
                // comes first.
                return _identificationDA.GetIdentificationApproval(decimal.Parse(ds.Tables[0].Rows[0][0].ToString()));
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 获取鉴定返回情况
        /// </summary>
        /// <param name="SID"></param>
        /// <param name="IDENTICATION"></param>
        /// <returns></returns>
        public DataSet GetIdentificationApprovalBySIDAndNO(decimal SID,decimal IDENTICATION)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("SID", SID, DbType.VarNumeric);
            parameters.Add("IDENTICATION", IDENTICATION, DbType.VarNumeric);
            // Both ids are bound once by name and reused in all three parts of the query.
            return dal.ExecuteDataset(GetIdentificationApprovalBySIDAndNO_sql, parameters);
        }
	}
}
