/*
 * Looks up organisations in t_sys_org, and the organisation a user is bound to through
 * t_sys_userdetail, using the inherited dal. Each method builds its own parameter collection, runs
 * one query and turns the first column of the result into a name or a number, giving null or 0
 * when nothing comes back. get_unitname chains two queries and runs the second only when the first
 * yields no value.
 */
using System;
using System.Data;
using HFFramework.Data;
namespace PELVETRO.DAL.Proj
{
	
	public class UnitDA:global::DAL.DABase
	{
      
		 //显示
        private const string SHOWUNIT = "select org_sid,org_name,MANAGE_DEP,org_psid from t_sys_org order by org_sid";
        /// <summary>
        /// Matches the exact name, so organisations sharing a name give several rows.
        /// </summary>
        private const string SHOWUNIT_id = "select org_sid,org_name,MANAGE_DEP,org_psid from t_sys_org where org_name=@org_name";
        private const string SHOWUNIT_name = "select org_name from t_sys_org where org_sid=@org_sid";
		
        private const string GetUnit_Manager ="select contact_person_sid from t_sys_org where org_sid=@orgsid";


        //通过当前用户编号获取当前用户绑定的机构名称
        private const string get_unitname_1 = "select a.org_name from t_sys_org a,t_sys_userdetail b where a.org_sid=b.org_sid and a.org_psid=(select c.org_sid from t_sys_org c,t_sys_userdetail d where c.org_sid=d.org_sid and  d.sid=1) and b.sid=@sid";
      
        /// <summary>
        /// Fallback lookup: the name of the user's parent organisation, when that parent sits
        /// directly under organisation 1.
        /// </summary>
        private const string get_unitname_2 = "select a.org_name from t_sys_org a,t_sys_userdetail b where a.org_sid=b.org_sid and a.org_sid=(select distinct c.org_sid from t_sys_org c,t_sys_userdetail d where c.org_sid=d.org_sid and  c.org_psid=1 and c.org_sid=(select e.org_psid from t_sys_org e, t_sys_userdetail f where e.org_sid=f.org_sid and  f.sid=@sid))";

        //获取
        public string get_unitname(int sid)
        {
            QueryParameterCollection querys = new QueryParameterCollection();
            querys.Add("sid", sid, DbType.VarNumeric);
            // First try: the user's own organisation name, but only when its parent is the
            // organisation bound to user 1.
            object bigwidesd = this.dal.ExecuteScalar(get_unitname_1, querys);
            // A NULL column arrives as DBNull, whose text is "", so x1 is then not null and the
            // fallback is skipped; only a null result from ExecuteScalar reaches it.
            String x1 = (bigwidesd == null) ? null : Convert.ToString(bigwidesd.ToString());
            if (x1 == null)
            {
                QueryParameterCollection querys2 = new QueryParameterCollection();
                querys2.Add("sid", sid, DbType.VarNumeric);
                object widesd = this.dal.ExecuteScalar(get_unitname_2, querys2);
                x1 = (widesd == null) ? null : Convert.ToString(widesd.ToString());
            }
            return x1;
        }

        public DataSet GETALLTUnit()
        {
            // Rows come back ordered by org_sid, with parent ids in org_psid for building the
            // tree.
            return this.dal.ExecuteDataset(SHOWUNIT);
        }

        /// <summary>
        /// ExecuteScalar reads the first column, so this is the org_sid of the first organisation
        /// with that name, or 0 when none.
        /// </summary>
        public int GETALLTUnit_id(string org_name)
        {
            QueryParameterCollection querys = new QueryParameterCollection();
            querys.Add("org_name", org_name, DbType.AnsiString);
            object result = this.dal.ExecuteScalar(SHOWUNIT_id, querys);
            return (result == null) ? 0 : int.Parse(result.ToString());
        }
        /// <summary>
        /// Null when no organisation has this id.
        /// </summary>
        public string GETALLTUnit_name(int org_sid)
        {
            QueryParameterCollection querys = new QueryParameterCollection();
            querys.Add("org_sid", org_sid, DbType.VarNumeric);
            object result = this.dal.ExecuteScalar(SHOWUNIT_name, querys);
            // An existing row with a NULL org_name gives an empty string, not null.
            return (result == null) ? null : result.ToString();
        }

        //获取当前单位负责人
        public int getunit_manager(int org_sid)
        {
            QueryParameterCollection querys = new QueryParameterCollection();
            querys.Add("orgsid", org_sid, DbType.VarNumeric);
            object result = this.dal.ExecuteScalar(GetUnit_Manager, querys);
            // Convert.ToInt32 also turns a null result into 0, so 0 stands for both a NULL contact
            // person and no matching organisation.
            int value = (result == DBNull.Value) ? 0 : System.Convert.ToInt32(result);
            return   value == 0 ? 0 : value;
        }
	}
}
