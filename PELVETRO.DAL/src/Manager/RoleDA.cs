/*
 * Data access for roles, their module rights and their user links, stored in T_SYS_ROLE,
 * T_SYS_ROLE_MODULE and T_SYS_USER_ROLE. Each method fills a QueryParameterCollection whose names
 * match the @ placeholders in its SQL, then runs it through the inherited dal, returning a
 * DataSet, an affected-row count or a scalar. Role ids come from the Oracle sequence
 * seq_t_sys_role, either inside the insert (Add) or drawn first and then reused across two inserts
 * (CopyRole). Deleting a role is split over separate calls for the role row, its user links and
 * its module rights, so a caller removing a role issues each one it needs.
 */
using System;
using System.Data;
using DAL;
using HFFramework.Data;
using PELVETRO.Model.Manager;

namespace PELVETRO.DAL.Manager
{
	public class RoleDA:DABase
	{
		private static string GET_ROLE_BY_ORG_SID="select * from T_SYS_ROLE where org_sid=@org_sid";
		/// <summary>
		/// NEXTVAL and CURRVAL in one Oracle statement yield the same number, so a new role's
		/// SORT_ID equals its SID; ISVALID is always set to '1' here.
		/// </summary>
		private static string ADD_ROLE="insert into T_SYS_ROLE(SID,ROLE_NAME,ISVALID,org_sid,sort_id) values(seq_t_sys_role.nextval,@rolename,'1',@org_sid,seq_t_sys_role.currval)";
		private static string ADD_ROLE_MODULE="insert into T_SYS_ROLE_MODULE(ROLE_SID,MODULE_SID,RIGHT) values(@role_sid,@module_sid,1)";
		private static string UPDATE_ROLE="update T_SYS_ROLE set  role_name=@rolename  where sid=@sid";
		private static string DELETE_ROLE_MODULE="delete from T_SYS_ROLE_MODULE where ROLE_SID=@role_sid and MODULE_SID=@module_sid";
		/// <summary>
		/// The inner join keeps only users linked to the role; the two left joins keep a user even
		/// with no T_SYS_USERDETAIL row or no matching organisation, leaving ORG_SID and ORG_NAME
		/// null.
		/// </summary>
		private static string GET_ROLE_USERS="select aa.*,D.ORG_SID,D.ORG_NAME  from (SELECT A.USER_SID ,A.ROLE_SID,B.USERNAME ,b.SID FROM  T_SYS_USER_ROLE A,T_SYS_USERINFO B WHERE A.USER_SID=B.SID AND A.ROLE_SID=@role_sid ) aa left join T_SYS_USERDETAIL C on aa.SID = C.SID left join   T_SYS_ORG D  on C.ORG_SID=D.ORG_SID ";
		private static string GET_ROLE_MODULE="select * from t_sys_role_module where role_sid=@role_sid";
		private static string GET_ROLE_MODULE_RIGHT="select RIGHT from t_sys_role_module where role_sid=@role_sid and MODULE_SID=@module_sid";
		private static string UPDATE_ROLE_MODULE_RIGHT="update t_sys_role_module set right=@right where role_sid=@role_sid and MODULE_SID=@module_sid";
		private static string DELETE_ROLE="delete from T_SYS_ROLE where sid=@sid";
		private static string DELETE_ROLE_USER="delete from t_sys_user_role where role_sid=@role_sid";
		private static string DELETE_USER_ROLE="delete from t_sys_user_role where user_sid=@user_sid";
		private static string DELETE_ROLE_MODULE_ALL="delete from t_sys_role_module where role_sid=@role_sid";
		/// <summary>
		/// The Oracle (+) outer join lists every valid module once, whether or not the role has a
		/// row for it; modules without a row get right 0, so a role holding only module 7 with
		/// right 1 yields module 7 as 1 and all others as 0.
		/// </summary>
		private static string GET_ROLE_MODULE_RIGHT_ALL_ADMIN=@"select a.sid, a.psid, a.name, a.sort_id, nvl(b.right,0) right 
                                                      from T_SYS_MODULE a,
                                                           (select * from t_sys_role_module where role_sid = @role_sid) b
                                                     where a.sid = b.module_sid(+)
                                                       and a.ISVALID = '1'";
        private static string GET_ROLE_MODULE_RIGHT_USER = @"select a.sid, a.psid, a.name, a.sort_id, nvl(b.right,0) right 
                                                      from (
                                                          select distinct a1.*
                                                            from T_SYS_MODULE a1, t_sys_role_module a2, t_sys_user_role a3
                                                           where a1.sid = a2.module_sid
                                                             and a3.role_sid = a2.role_sid
                                                             and a3.user_sid = @user_sid
                                                            ) a,
                                                           (select * from t_sys_role_module where role_sid = @role_sid) b
                                                     where a.sid = b.module_sid(+)
                                                       and a.ISVALID = '1'";
		/// <summary>
		/// Counts roles of the organisation with exactly this name; CheckRole reads the count.
		/// </summary>
		private static string GET_ORG_ROLE="select count(*)  cnt from t_sys_role where org_sid=@org_sid and  role_Name=@role_name";
		#region 查询企业所有角色
		public DataSet GetRolesByOrgSid(decimal org_sid)
		{
			QueryParameterCollection inParameters = new QueryParameterCollection();

			inParameters.Add("org_sid",org_sid,DbType.Decimal);

			return dal.ExecuteDataset(GET_ROLE_BY_ORG_SID,inParameters);
		}
		#endregion

		#region 添加角色
		/// <summary>
		/// Returns the number of rows inserted; the new SID is not handed back to the caller.
		/// </summary>
		public int Add(Role role)
		{
			QueryParameterCollection inParameters = new QueryParameterCollection();

			inParameters.Add("rolename",role.RoleName,DbType.String);
			inParameters.Add("org_sid",role.OrgSid,DbType.Decimal);

			return dal.ExecuteNonQuery(ADD_ROLE,inParameters);
		}
		#endregion

		#region 修改角色
		public int Update(Role role)
		{
			QueryParameterCollection inParameters = new QueryParameterCollection();

			inParameters.Add("rolename",role.RoleName,DbType.String);
			inParameters.Add("sid",role.SID,DbType.Decimal);

			return dal.ExecuteNonQuery(UPDATE_ROLE,inParameters);
		}
		#endregion

		#region 查询角色用户
		public DataSet GetRoleUsers(decimal role_sid)
		{
			QueryParameterCollection inParameters = new QueryParameterCollection();

			inParameters.Add("role_sid",role_sid,DbType.Decimal);

			return dal.ExecuteDataset(GET_ROLE_USERS,inParameters);
		}
		#endregion

		#region 查询角色模块
		public DataSet GetRoleModules(decimal role_sid)
		{
			QueryParameterCollection inParameters = new QueryParameterCollection();

			inParameters.Add("role_sid",role_sid,DbType.Decimal);

			return dal.ExecuteDataset(GET_ROLE_MODULE,inParameters);
		}
		#endregion
		
		#region 添加角色模块
		/// <summary>
		/// Creates the role-module link with RIGHT fixed at 1; a different value has to be set
		/// afterwards with UpdateRoleModuleRight.
		/// </summary>
		public int AddRoleModule(decimal role_sid,decimal module_sid)
		{
			QueryParameterCollection inParameters = new QueryParameterCollection();

			inParameters.Add("role_sid",role_sid,DbType.Decimal);
			inParameters.Add("module_sid",module_sid,DbType.Decimal);

			return dal.ExecuteNonQuery(ADD_ROLE_MODULE,inParameters);
		}
		#endregion

		#region 删除角色模块
		/// <summary>
		/// Removes one role-module pair; the overload taking only role_sid removes every module
		/// link of the role.
		/// </summary>
		public int DeleteRoleModule(decimal role_sid,decimal module_sid)
		{
			QueryParameterCollection inParameters = new QueryParameterCollection();

			inParameters.Add("role_sid",role_sid,DbType.Decimal);
			inParameters.Add("module_sid",module_sid,DbType.Decimal);

			return dal.ExecuteNonQuery(DELETE_ROLE_MODULE,inParameters);
		}
		#endregion

		#region 查询角色模块权限
		public int GetRoleModuleRight(decimal role_sid,decimal module_sid)
		{
			QueryParameterCollection inParameters = new QueryParameterCollection();

			inParameters.Add("role_sid",role_sid,DbType.Decimal);
			inParameters.Add("module_sid",module_sid,DbType.Decimal);

			object result=dal.ExecuteScalar(GET_ROLE_MODULE_RIGHT,inParameters);

			// A null scalar yields 0, the same value the listing queries show for a module the
			// role has no row for; any other result is parsed from its text as an int.
			return (result==null?0:int.Parse(result.ToString()));
		}
		#endregion

		#region 修改角色模块权限
		/// <summary>
		/// Touches only an existing role-module row, so it returns 0 and adds nothing when
		/// AddRoleModule was not called first for this pair.
		/// </summary>
		public int UpdateRoleModuleRight(decimal role_sid,decimal module_sid,int right)
		{
			QueryParameterCollection inParameters = new QueryParameterCollection();

			inParameters.Add("right",right,DbType.Int32);
			inParameters.Add("role_sid",role_sid,DbType.Decimal);
			inParameters.Add("module_sid",module_sid,DbType.Decimal);

			return dal.ExecuteNonQuery(UPDATE_ROLE_MODULE_RIGHT,inParameters);
		}
		#endregion

		#region 删除角色
		/// <summary>
		/// Deletes only the T_SYS_ROLE row; user links and module rights are removed by
		/// DeleteRoleUser and DeleteRoleModule(role_sid).
		/// </summary>
		public int DeleteRole(decimal role_sid)
		{
			QueryParameterCollection inParameters = new QueryParameterCollection();

			inParameters.Add("sid",role_sid,DbType.Decimal);

			return dal.ExecuteNonQuery(DELETE_ROLE,inParameters);
		}
		#endregion

		#region 删除某个用户的角色
		public int DeleteUserRole(decimal user_sid)
		{
			QueryParameterCollection inParameters = new QueryParameterCollection();

			inParameters.Add("user_sid",user_sid,DbType.Decimal);

			return dal.ExecuteNonQuery(DELETE_USER_ROLE,inParameters);
		}
		#endregion

		#region 删除角色下所有用户
		/// <summary>
		/// Unlinks every user from the role, whereas DeleteUserRole removes every role from one
		/// user.
		/// </summary>
		public int DeleteRoleUser(decimal role_sid)
		{
			QueryParameterCollection inParameters = new QueryParameterCollection();

			inParameters.Add("role_sid",role_sid,DbType.Decimal);

			return dal.ExecuteNonQuery(DELETE_ROLE_USER,inParameters);
		}
		#endregion

		#region 删除角色所有模块权限
		public int DeleteRoleModule(decimal role_sid)
		{
			QueryParameterCollection inParameters = new QueryParameterCollection();

			inParameters.Add("role_sid",role_sid,DbType.Decimal);

			return dal.ExecuteNonQuery(DELETE_ROLE_MODULE_ALL,inParameters);
		}
		#endregion

		#region 获取角色
		/// <summary>
		/// Returns null when no row has this SID; otherwise builds a Role from the first row.
		/// </summary>
		public Role GetRoleBySid(decimal role_sid)
		{
			QueryParameterCollection inParameters = new QueryParameterCollection();

			inParameters.Add("role_sid",role_sid,DbType.Decimal);

			DataSet ds = dal.ExecuteDataset("SELECT * FROM T_SYS_ROLE WHERE SID=@role_sid",inParameters);

			Role role=null;
			if(ds!=null && ds.Tables[0].Rows.Count>0)
			{
				DataRow dr = ds.Tables[0].Rows[0];
				role=new Role();
				role.ISVALID=dr["ISVALID"].ToString();
				// ORG_SID and SORT_ID are parsed from their text, so both columns must hold
				// numbers for this to succeed.
				role.OrgSid=decimal.Parse(dr["ORG_SID"].ToString());
				role.RoleName=dr["ROLE_NAME"].ToString();
				// SID is taken from the argument rather than read back from the row.
				role.SID=role_sid;
				role.SortId=int.Parse(dr["SORT_ID"].ToString());
			}
			return role;
		}
		#endregion

		#region 查询管理员界面模块权限信息
		public DataSet GetRoleModuleRightAll(decimal role_sid)
		{
			QueryParameterCollection inParameters = new QueryParameterCollection();

			inParameters.Add("role_sid",role_sid,DbType.Decimal);

			return dal.ExecuteDataset(GET_ROLE_MODULE_RIGHT_ALL_ADMIN, inParameters);
		}
        #endregion

        #region 查询机构管理员界面模块权限信息
        public DataSet GetRoleModuleRightAll(decimal role_sid, decimal user_sid)
        {
            QueryParameterCollection inParameters = new QueryParameterCollection();

            inParameters.Add("role_sid", role_sid, DbType.Decimal);
            inParameters.Add("user_sid", user_sid, DbType.Decimal);

            return dal.ExecuteDataset(GET_ROLE_MODULE_RIGHT_USER, inParameters);
        }
        #endregion

        #region 检查建立同名角色
        /// <summary>
        /// Returns true when the organisation already has a role with this name, so the caller can
        /// refuse a duplicate.
        /// </summary>
        public bool CheckRole(decimal org_sid,string role_name)
		{
			bool _flag=false;
			QueryParameterCollection inParameters = new QueryParameterCollection();

			inParameters.Add("org_sid",org_sid,DbType.Decimal);
			inParameters.Add("role_name",role_name,DbType.AnsiString);

			object result=dal.ExecuteScalar(GET_ORG_ROLE,inParameters);
			// A null scalar, or text that int.Parse rejects (caught and ignored), leaves the
			// result false, the same as a zero count.
			if(result!=null)
			{
				try
				{
					int cnt=int.Parse(result.ToString());
					if(cnt>0)
					{
						_flag=true;
					}
					else
					{
						_flag=false;
					}
				}
				catch{}
			}

			return _flag;
		}
		#endregion


		#region 复制角色
		/// <summary>
		/// 复制角色
		/// </summary>
		/// <param name="org_sid">要复制到的机构</param>
		/// <param name="role_sid">要复制的角色</param>
		/// <returns></returns>
		public int CopyRole(decimal org_sid,string[] role_sid)
		{
			// Sums the affected-row counts of both inserts for every role copied: copying one role
			// that has 3 module rows adds 1 + 3 = 4.
			int result=0;
			string strsql;
			foreach(string str in role_sid)
			{
				// The new id is drawn before the inserts so the same value can be written into
				// both the role row and its module rows.
				object obrole_sid=dal.ExecuteScalar("select seq_t_sys_role.nextval from dual");

				string renewrole_sid=obrole_sid.ToString();

				//复制角色
				strsql="insert into t_sys_role "+
					" (sid, role_name, isvalid, sort_id, org_sid)"+
					"   select @new_sid, role_name, isvalid, sort_id, @org_sid"+
					"     from t_sys_role"+
					"    where sid=@sid";

				// The copy keeps the source role's name, ISVALID and SORT_ID and only swaps in the
				// new SID and the target organisation.
				QueryParameterCollection roleParameters = new QueryParameterCollection();
				roleParameters.Add("new_sid",renewrole_sid,DbType.AnsiString);
				roleParameters.Add("org_sid",org_sid,DbType.Decimal);
				roleParameters.Add("sid",str,DbType.AnsiString);

				// A source id with no matching role inserts 0 rows here and 0 below, yet the
				// sequence value drawn for it is still used up.
				result+=dal.ExecuteNonQuery(strsql,roleParameters);

				//复制模块访问权限
				strsql="insert into t_sys_role_module"+
					"  (role_sid, module_sid, right)"+
					"  select @new_sid, module_sid, right from t_sys_role_module where role_sid=@sid";

				// Module rows are copied with their RIGHT values unchanged, keyed to the new role
				// id.
				QueryParameterCollection moduleParameters = new QueryParameterCollection();
				moduleParameters.Add("new_sid",renewrole_sid,DbType.AnsiString);
				moduleParameters.Add("sid",str,DbType.AnsiString);

				result+=dal.ExecuteNonQuery(strsql,moduleParameters);
			}

			// The count covers rows inserted across all roles in role_sid, not the number of roles
			// copied.
			return result;
		}
		#endregion
	}
}
