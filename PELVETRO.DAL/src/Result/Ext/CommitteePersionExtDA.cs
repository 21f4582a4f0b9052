/*
 * Reads and rewrites the links between committee members and applications, building named
 * parameters and running them through the inherited dal. Lookups come in pairs that differ only in
 * the member type they match, OSTYPE '1' for the PJ variants and '2' for the JD variants. They
 * join T_CG_COMMITTEE, the link table T_CG_ZJCGGL and T_CG_APPLY, filtered by project, application
 * or area. The two batch save methods load the member to learn its PJID, delete all of that
 * member's links, then insert one ExpertJoinResult per application with STATE "x". The
 * single-application save inserts only when the pair has no link yet.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using HFFramework.Data;

using PELVETRO.Model.Result;

namespace PELVETRO.DAL.Result.Ext
{

    /// <summary>
    /// 专家管理业务类
    /// </summary>
    public class CommitteePersionExtDA : CommitteePersionDA
    {
        #region //SQL语句区
        //按照专家类型获得申请书评审专家的SQL
        private const string GetPJTaskedCommitteePersionsByHightechArea_sql = "select distinct c.*  from  T_CG_COMMITTEE c,T_CG_ZJCGGL z,T_CG_APPLY a where c.OSTYPE='1' AND a.HIGHTECH_AREA like @HIGHTECHAREA AND z.SID= a.SID AND z.COMMITTEE_SID=c.COMMITTEE_SID AND c.PJID=@PJID ORDER BY c.ORDERS ";

        //按照专家类型获得申请书会评专家的SQL
        private const string GetJDTaskedCommitteePersionsByHightechArea_sql = "select distinct c.*  from  T_CG_COMMITTEE c,T_CG_ZJCGGL z,T_CG_APPLY a where c.OSTYPE='2' AND a.HIGHTECH_AREA like @HIGHTECHAREA AND z.SID= a.SID AND z.COMMITTEE_SID=c.COMMITTEE_SID AND c.PJID=@PJID ORDER BY c.ORDERS ";

        //按照专家类型和专家的ID查询其对应的已经结束结果确认的申请SQL
        private const string GetPJResultByCommitteePersionsID_sql = "select a.*  from  T_CG_COMMITTEE c,T_CG_ZJCGGL z,T_CG_APPLY a where c.COMMITTEE_SID = @COMMITTEESID  AND  c.OSTYPE='1' AND  z.SID= a.SID AND z.COMMITTEE_SID=c.COMMITTEE_SID AND c.PJID=@PJID ORDER BY c.ORDERS ,a.SID";

        //按照专家类型和专家的ID查询其对应的已经结束结果确认的申请SQL
        private const string GetJDResultByCommitteePersionsID_sql = "select a.*  from  T_CG_COMMITTEE c,T_CG_ZJCGGL z,T_CG_APPLY a where c.COMMITTEE_SID = @COMMITTEESID  AND  c.OSTYPE='2' AND  z.SID= a.SID AND z.COMMITTEE_SID=c.COMMITTEE_SID AND c.PJID=@PJID ORDER BY c.ORDERS ,a.SID";

        //根据委员ID从专家评审专家表中删除一个委员所对应的所有委员的评审结果
        private const string DeleteFromExpertJoinResultByCommitteeSid_sql = "delete from T_CG_ZJCGGL where COMMITTEE_SID = @COMMITTEESID";

        //通过行业类型和项目ID查借其对应的申请列表SQL
        private const string GetApplyByHightechAreaAndPjid_sql = "select a.* from T_CG_APPLY a , T_CG_RESULT_COMMITTEE r where a.HIGHTECH_AREA like @HIGHTECHAREA and r.SID=a.SID and r.PJID=@PJID order by a.SID ";

        //判断某个委员和申请是否存在对应的评审记录的SQL
        private const string IsResultExpertByOneApply_sql = "select * from T_CG_ZJCGGL where SID=@SID and COMMITTEE_SID=@COMMITTEESID";

        //通过委员和申请的ID删除在专家评审结果表中对应的记录
        private const string DeleteResultExpertByOneApply_sql = "delete from T_CG_ZJCGGL where SID=@SID and COMMITTEE_SID=@COMMITTEESID";

        //按照申请ID查询到一个申请的所有对应的所有评审专家的列表
        private const string GetPJTaskedCommitteePersionsBySID_sql = "select distinct c.*  from  T_CG_COMMITTEE c,T_CG_ZJCGGL z,T_CG_APPLY a where c.OSTYPE='1'  AND z.SID= a.SID AND z.COMMITTEE_SID=c.COMMITTEE_SID AND c.PJID=@PJID  AND a.SID=@SID ORDER BY c.ORDERS ";

        //按照申请ID查询到一个申请的所有对应的所有会议专家的列表
        private const string GetJDTaskedCommitteePersionsBySID_sql = "select distinct c.*  from  T_CG_COMMITTEE c,T_CG_ZJCGGL z,T_CG_APPLY a where c.OSTYPE='2' AND z.SID= a.SID AND z.COMMITTEE_SID=c.COMMITTEE_SID AND c.PJID=@PJID AND a.SID=@SID ORDER BY c.ORDERS ";

        //按照类型和申请ID查询所有评委列表
        private const string GetPJCommitteePersionsBySID_sql = "select distinct c.*  from  T_CG_COMMITTEE c,T_CG_ZJCGGL z where c.OSTYPE='1'  AND z.COMMITTEE_SID=c.COMMITTEE_SID  AND z.SID=@SID ORDER BY c.ORDERS ";

        //按照类型和申请ID查询所有到会质询委员的委员列表
        private const string GetJDCommitteePersionsBySID_sql = "select distinct c.*  from  T_CG_COMMITTEE c,T_CG_ZJCGGL z where c.OSTYPE='2' AND  z.COMMITTEE_SID=c.COMMITTEE_SID  AND z.SID=@SID ORDER BY c.ORDERS ";
        #endregion

        #region //方法区
        /// <summary>
        /// 通过专家类型和项目ID查找对应的专家列表
        /// </summary>
        /// <param name="pjid"></param>
        /// <param name="ostype"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public DataSet GetCommitteePersions(decimal pjid, string ostype, string state)
        {
            // OSTYPE is always bound, whether or not a state filter is applied.
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("PJID", pjid, System.Data.DbType.VarNumeric);
            parameters.Add("OSTYPE", ostype, System.Data.DbType.AnsiStringFixedLength);
            string sql = ""; 
            // A null or empty state drops the z.STATE condition, so every T_CG_ZJSQ row joined to
            // a member of this project and type is returned.
            if (string.IsNullOrEmpty(state))
            {
                sql="select c.*,z.* from  T_CG_COMMITTEE c,T_CG_ZJSQ z where c.COMMITTEE_SID=z.COMMITTEE_SID and c.PJID=@PJID and c.OSTYPE=@OSTYPE  ORDER BY c.ORDERS ";
            }
            else
            {
                // STATE is bound only in this branch because only this SQL text refers to @STATE.
                parameters.Add("STATE", state, System.Data.DbType.AnsiStringFixedLength);
                 sql="select c.*,z.* from  T_CG_COMMITTEE c,T_CG_ZJSQ z where c.COMMITTEE_SID=z.COMMITTEE_SID and c.PJID=@PJID and c.OSTYPE=@OSTYPE and z.STATE=@STATE ORDER BY c.ORDERS ";
            }
              
            // Each row carries the columns of both tables (c.*, z.*), so a member with several
            // T_CG_ZJSQ rows appears once per row.
            return this.dal.ExecuteDataset(sql, parameters);

        }

        /// <summary>
        /// 按照硬件、软件、信息行业类型取得专家列表
        /// </summary>
        /// <param name="PJID"></param>
        /// <param name="HightechArea"></param>
        /// <returns></returns>
        public DataSet GetPJTaskedCommitteePersionsByHightechArea(decimal PJID, string HightechArea)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("PJID", PJID, System.Data.DbType.VarNumeric);
            // Wrapping the area in % makes LIKE match it anywhere in HIGHTECH_AREA; a null or
            // empty area yields "%%", which matches every non-null HIGHTECH_AREA.
            parameters.Add("HIGHTECHAREA", "%" + HightechArea + "%", System.Data.DbType.String);
            // distinct folds a member linked to several applications in the area into one row,
            // ordered by ORDERS.
            return this.dal.ExecuteDataset(GetPJTaskedCommitteePersionsByHightechArea_sql, parameters);
        }
        /// <summary>
        /// 按照硬件、软件、信息行业类型取得专家列表
        /// </summary>
        /// <param name="PJID"></param>
        /// <param name="HightechArea"></param>
        /// <returns></returns>
        public DataSet GetJDTaskedCommitteePersionsByHightechArea(decimal PJID, string HightechArea)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("PJID", PJID, System.Data.DbType.VarNumeric);
            // Same lookup and wildcard wrapping as the PJ variant, but the SQL keeps only members
            // with OSTYPE '2'.
            parameters.Add("HIGHTECHAREA", "%" + HightechArea + "%", System.Data.DbType.AnsiStringFixedLength);
            return this.dal.ExecuteDataset(GetJDTaskedCommitteePersionsByHightechArea_sql, parameters);
        }
        /// <summary>
        /// 按照申请ID查询到一个申请的所有评审专家的列表
        /// </summary>
        /// <param name="PJID"></param>
        /// <param name="SID"></param>
        /// <returns></returns>
        public DataSet GetPJTaskedCommitteePersionsBySID(decimal PJID, decimal SID)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("PJID", PJID, System.Data.DbType.VarNumeric);
            parameters.Add("SID", SID, System.Data.DbType.VarNumeric);
            // Returns type '1' members of the given project that have a link row to application
            // SID, one row per member.
            return this.dal.ExecuteDataset(GetPJTaskedCommitteePersionsBySID_sql, parameters);
        }
        /// <summary>
        /// 按照申请ID查询到一个申请的所有会议专家的列表
        /// </summary>
        /// <param name="PJID"></param>
        /// <param name="SID"></param>
        /// <returns></returns>
        public DataSet GetJDTaskedCommitteePersionsBySID(decimal PJID, decimal SID)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("PJID", PJID, System.Data.DbType.VarNumeric);
            parameters.Add("SID", SID, System.Data.DbType.VarNumeric);
            // Same as the PJ variant but for type '2' members.
            return this.dal.ExecuteDataset(GetJDTaskedCommitteePersionsBySID_sql, parameters);
        }
        /// <summary>
        /// 根据专家ID查到该专家所对应的所有的申请
        /// </summary>
        /// <param name="PJID"></param>
        /// <param name="CommitteePersionsID"></param>
        /// <returns></returns>
        public DataSet GetPJResultByCommitteePersionsID(decimal PJID, decimal CommitteePersionsID)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("PJID", PJID, System.Data.DbType.VarNumeric);
            parameters.Add("COMMITTEESID", CommitteePersionsID, System.Data.DbType.VarNumeric);
            // Returns application rows rather than member rows, one per link. Because the member
            // is fixed, the ORDERS sort is constant and rows come out in SID order.
            return this.dal.ExecuteDataset(GetPJResultByCommitteePersionsID_sql, parameters);
        }
        /// <summary>
        /// 根据专家ID查到该专家所对应的所有的申请
        /// </summary>
        /// <param name="PJID"></param>
        /// <param name="CommitteePersionsID"></param>
        /// <returns></returns>
        public DataSet GetJDResultByCommitteePersionsID(decimal PJID, decimal CommitteePersionsID)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("PJID", PJID, System.Data.DbType.VarNumeric);
            parameters.Add("COMMITTEESID", CommitteePersionsID, System.Data.DbType.VarNumeric);

            // Same as the PJ variant, but the member must have OSTYPE '2'; a member of the other
            // type yields an empty table.
            return this.dal.ExecuteDataset(GetJDResultByCommitteePersionsID_sql, parameters);
        }
        /// <summary>
        /// 通过专家ID删除某个专家的评估结果
        /// </summary>
        /// <param name="COMMITTEESID"></param>
        public int DeleteFromExpertJoinResultByCommitteeSid(decimal COMMITTEESID)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("COMMITTEESID", COMMITTEESID, System.Data.DbType.VarNumeric);
            // Removes every link of the member, whatever the application or project, and returns
            // the affected row count from ExecuteNonQuery.
            return this.dal.ExecuteNonQuery(DeleteFromExpertJoinResultByCommitteeSid_sql, parameters);
        }

        /// <summary>
        /// 根据行业类型组装出一个申请列表
        /// </summary>
        /// <returns></returns>
        public DataSet GetApplyByHightechAreaAndPjid(decimal PJID, string HightechArea)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("PJID", PJID, System.Data.DbType.VarNumeric);
            parameters.Add("HIGHTECHAREA", "%" + HightechArea + "%", System.Data.DbType.String);
            // Applications come from T_CG_RESULT_COMMITTEE rows of the project. There is no
            // distinct, so an application with several such rows is returned once per row.
            return this.dal.ExecuteDataset(GetApplyByHightechAreaAndPjid_sql, parameters);
        }
        /// <summary>
        /// 保存专家的评审结果通过行业类型
        /// </summary>
        /// <param name="HightechArea"></param>
        /// <param name="COMMITTEESID"></param>
        public void SaveResultExpertByHightechArea(string HightechArea, decimal COMMITTEESID)
        {
            // The member is loaded first; if it does not exist the method returns before anything
            // is deleted.
            CommitteePersionDA da = new CommitteePersionDA();
            CommitteePersion cp = da.GetCommitteePersion(COMMITTEESID);
            if (cp == null) return;
            // The project comes from the member itself, so only applications of the member's own
            // project are linked.
            decimal PJID = cp.PJID;
            // The delete runs before the inserts, so the save replaces rather than merges: links
            // the member had outside this area are dropped.
            this.DeleteFromExpertJoinResultByCommitteeSid(COMMITTEESID);
            DataSet ds = this.GetApplyByHightechAreaAndPjid(PJID, HightechArea);
            // Each returned application row becomes one new link row for the member.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ExpertJoinResultDA erda = new ExpertJoinResultDA();
                // A key is fetched per row before the insert; the cast unboxes, so GetPK must
                // return a boxed decimal or an InvalidCastException is thrown.
                decimal SYSID = (decimal)erda.GetPK();
                ExpertJoinResult er = new ExpertJoinResult();
                er.CommitteeSid = COMMITTEESID;
                // SID is parsed from the column's text, so any column type whose string form is a
                // decimal works; a DBNull value makes decimal.Parse throw.
                er.SID = decimal.Parse(dr["SID"].ToString());
                er.SYSID = SYSID;
                // Every link created in this class starts with STATE "x".
                er.STATE = "x";
                erda.Add(er);
            }
        }
        /// <summary>
        /// 保存专家评审结果通过申请列表
        /// </summary>
        /// <param name="ApplyDataSet"></param>
        /// <param name="COMMITTEESID"></param>
        public void SaveResultExpertByApplyDataSet(DataSet ApplyDataSet, decimal COMMITTEESID)
        {
            // Same replace-all flow as SaveResultExpertByHightechArea, but the applications come
            // from the caller instead of a query.
            CommitteePersionDA da = new CommitteePersionDA();
            CommitteePersion cp = da.GetCommitteePersion(COMMITTEESID);
            if (cp == null) return;
            decimal PJID = cp.PJID;
            // All existing links of the member are removed before the caller's rows are inserted.
            this.DeleteFromExpertJoinResultByCommitteeSid(COMMITTEESID);
            // Only Tables[0] is read and it must have a SID column. An empty table leaves the
            // member with no links at all.
            foreach (DataRow dr in ApplyDataSet.Tables[0].Rows)
            {
                ExpertJoinResultDA erda = new ExpertJoinResultDA();
                decimal SYSID = (decimal)erda.GetPK();
                ExpertJoinResult er = new ExpertJoinResult();
                er.CommitteeSid = COMMITTEESID;
                er.SID = decimal.Parse(dr["SID"].ToString());
                er.SYSID = SYSID;
                er.STATE = "x";

                erda.Add(er);
            }
        }
        /// <summary>
        /// 判断某个委员和申请是否存委员评审结果中
        /// </summary>
        /// <param name="SID"></param>
        /// <param name="COMMITTEESID"></param>
        /// <returns></returns>
        public bool IsResultExpertByOneApply(decimal SID, decimal COMMITTEESID)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("SID", SID, System.Data.DbType.VarNumeric);
            parameters.Add("COMMITTEESID", COMMITTEESID, System.Data.DbType.VarNumeric);
            DataSet ds = this.dal.ExecuteDataset(IsResultExpertByOneApply_sql, parameters);
            // True when at least one link row exists for the pair; duplicate rows still count as
            // true.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// 删除某个委员和申请的评审结果
        /// </summary>
        /// <param name="SID"></param>
        /// <param name="COMMITTEESID"></param>
        /// <returns></returns>
        public int DeleteResultExpertByOneApply(decimal SID, decimal COMMITTEESID)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("SID", SID, System.Data.DbType.VarNumeric);
            parameters.Add("COMMITTEESID", COMMITTEESID, System.Data.DbType.VarNumeric);
            // Returns the number of link rows removed, 0 when the pair had none.
            return this.dal.ExecuteNonQuery(DeleteResultExpertByOneApply_sql, parameters);
        }
        /// <summary>
        /// 为一个申请，根据一个委员添加一条评审记录
        /// </summary>
        /// <param name="apply"></param>
        /// <param name="COMMITTEESID"></param>
        public void SaveResultExpertByOneApply(Apply apply, decimal COMMITTEESID)
        {
            // A null apply does nothing and raises no error.
            if (apply != null)
            {
                // The check before insert keeps repeated calls from adding a second link for the
                // same pair; unlike the batch saves, no existing link is deleted.
                if (!IsResultExpertByOneApply(apply.SID, COMMITTEESID))
                {
                    ExpertJoinResultDA erda = new ExpertJoinResultDA();
                    decimal SYSID = (decimal)erda.GetPK();
                    ExpertJoinResult er = new ExpertJoinResult();

                    er.CommitteeSid = COMMITTEESID;
                    er.SID = apply.SID;
                    er.STATE = "x";
                    er.SYSID = SYSID;
                    erda.Add(er);
                }
            }
        }
        /// <summary>
        /// 根据申请ID查询可选的评委专家
        /// </summary>
        /// <param name="SID"></param>
        /// <returns></returns>
        public DataSet GetPJCommitteePersionsBySID(decimal SID)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("SID", SID, System.Data.DbType.VarNumeric);
            // Unlike GetPJTaskedCommitteePersionsBySID, this neither filters by project nor joins
            // T_CG_APPLY, so any type '1' member linked to SID is returned, whatever its PJID.
            return this.dal.ExecuteDataset(GetPJCommitteePersionsBySID_sql, parameters);
        }
        /// <summary>
        /// 根据申请ID查询可选的会议质询专家
        /// </summary>
        /// <param name="SID"></param>
        /// <returns></returns>
        public DataSet GetJDCommitteePersionsBySID(decimal SID)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("SID", SID, System.Data.DbType.VarNumeric);
            // Same as GetPJCommitteePersionsBySID but for type '2' members.
            return this.dal.ExecuteDataset(GetJDCommitteePersionsBySID_sql, parameters);
        }
        #endregion
    }

}
