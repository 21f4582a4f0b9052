/*
 * Data access for user accounts in T_SYS_USERINFO, their detail rows in T_SYS_USERDETAIL,
 * organisations in T_SYS_ORG and the user-role link table T_SYS_USER_ROLE. SQL is held in
 * constants, and each method binds named parameters and passes them to the inherited dal helper.
 * Results come back as a DataSet, a single DataRow or an affected-row count. Login checks,
 * password changes and theme and name updates touch only T_SYS_USERINFO. The role methods insert
 * or delete link rows one call per pair and sum the counts. Organisation queries either take one
 * org directly or walk the org tree downward.
 */
using System;
using System.Data;
using HFFramework.Data;
using  PELVETRO.Model.Manager; 
using DAL;

namespace PELVETRO.DAL.Manager
{
	/// <summary>
	/// UserinfoDA 的摘要说明。
	/// </summary>
	public class UserinfoDA:DABase
	{
		#region SQL
		/// <summary>
		/// 获取所有人员的信息
		/// </summary>
		private const string GET_ALL_USERINFO="SELECT a.SID,a.USERID,a.PASSWD,a.USERNAME AS NIKENAME,\r\n                                a.LAST_LOGIN_TIME,a.LAST_IP,a.LOGIN_TIMES,a.THEME,a.REG_TIME,\r\n                                b.SID,b.USERNAME,b.SEX,b.BIRTHDAY,b.NATIVEPLACE,b.NATION,b.ZJMM,\r\n                                b.HEADSHIP,b.DISTINCTION,b.TELEPHONE,b.MOBILE,b.FAX,b.EMAIL,b.PHOTO,\r\n                                b.DUTY_FLAG,b.CORP_NAME,b.DEPARTMENT,b.CERTIFICATE_TYPE,b.CERTIFICATE_NO,b.GRADE,b.SPECIALITY,\r\n                                b.RECORD_DATE,b.STATE,b.REGISTER_TYPE,b.AUDIT_OPINION,b.AUDIT_RES,b.AUDIT_USERID,b.AUDIT_DATE,\r\n                                b.ORG_SID,C.ORG_NAME FROM T_SYS_USERINFO A,  T_SYS_USERDETAIL B, T_SYS_ORG C \r\n                                WHERE A.SID=B.SID(+) AND B.ORG_SID=C.ORG_SID(+)";
		/// <summary>
		/// 得到用户信息
		/// </summary>
		private const string GET_USERINFO = @"select * from T_SYS_USERINFO where sid=@sid";
		/// <summary>
		/// 根据用户ID获得用户信息
		/// </summary>
		private const string GET_USERINFOBYUSERID = @"select * from T_SYS_USERINFO where USERID=@userid";
		/// <summary>
		/// 验证用户的ID 和口令
		/// </summary>
		private const string CHECK_USERINFO = @"select * from T_SYS_USERINFO where USERID=@userid and PASSWD=@passwd";
		/// <summary>
		/// 增加用户信息
		/// </summary>
		private const string ADD_USERINFO = @"insert into T_SYS_USERINFO(sid,userid,passwd,username,theme) 
                            values(seq_T_SYS_USERINFO.nextval, @userid,@passwd,@username,'default')";
		/// <summary>
		/// 获取一个人的全部信息
		/// </summary>
		private const string GET_USER_DETAIL = @"SELECT A.* FROM T_SYS_USERDETAIL A,T_SYS_USERINFO B WHERE A.SID=B.SID AND B.USERID=@userid";
		/// <summary>
		/// 得到和用户有关联的角色列表
		/// </summary>
		private const string GET_USER_ROLE = @"SELECT B.ROLE_NAME ,B.SID,B.SORT_ID FROM T_SYS_USERINFO A,T_SYS_ROLE B,T_SYS_USER_ROLE C 
                            WHERE A.SID=C.USER_SID AND C.ROLE_SID=B.SID AND B.ISVALID='1' AND A.SID=@sid ";
		/// <summary>
		/// 得到和用户无关的角色列表
		/// </summary>
		private const string GET_NOT_USER_ROLE = @"SELECT AA.SID,AA.ROLE_NAME,AA.SORT_ID FROM T_SYS_ROLE AA,T_SYS_USERDETAIL BB 
                            WHERE AA.ORG_SID=BB.ORG_SID AND bb.sid=@sid AND  AA.SID NOT IN 
                            (SELECT B.SID  FROM T_SYS_USERINFO A,T_SYS_ROLE B,T_SYS_USER_ROLE C 
                            WHERE A.SID=C.USER_SID AND C.ROLE_SID=B.SID AND B.ISVALID='1' AND A.SID=@sid)";
		//支持多角色设定
		private const string ADD_USER_ROLE = @"insert into T_SYS_USER_ROLE(user_sid,role_sid) values(@user_sid,@role_sid)";
		/// <summary>
		/// Only the one pair matching both keys is removed, so the user's other roles and the
		/// role's other users stay linked.
		/// </summary>
		private const string DEL_USER_ROLE = @"delete from T_SYS_USER_ROLE where user_sid=@user_sid and role_sid=@role_sid";
		/// <summary>
		/// 根据组织机构获得用户的列表
		/// </summary>
		private const string GET_USER_BY_ORG = @"select a.sid,a.userid,a.username from t_sys_userinfo a,t_sys_userdetail b 
                                                where a.sid = b.sid and b.org_sid=@orgsid";
		/// <summary>
		/// 根据基层组织获得人员信息
		/// </summary>
		private const string GET_ALL_USER_BY_ORG_SID = @"select a.sid,a.userid,a.passwd,a.username as NIKENAME, b.username,b.department ,a.reg_time,b.state, c.org_name,c.org_name || ' - ' || b.username as FULLNAME  from t_sys_userinfo a, t_sys_userdetail b, 
            ( select org_sid,org_name from  t_sys_org  start with org_sid=@orgsid  connect by  prior org_sid=org_psid  ) c 
            where  a.sid = b.sid and b.org_sid = c.org_sid";
		/// <summary>
		/// 更新用户的界面风格
		/// </summary>
		private const string UPDATE_USER_MANAGER_SKIN = "update T_SYS_USERINFO set THEME=@theme where sid=@sid";
		/// <summary>
		/// 更改用户口令
		/// </summary>
		private const string UPDATE_USER_PASSWD = "update t_sys_userinfo set passwd=@passwdNew where sid=@sid AND PASSWD=@passwdOld";
		/// <summary>
		/// 强制更改用户口令，不需要原来的口令
		/// </summary>
		private const string UPDATE_USER_PASSWD_FORCE = "update t_sys_userinfo set passwd=@passwdNew where sid=@sid";
		/// <summary>
		/// 根据指定的信息更新个人信息，仅仅是用户姓名
		/// </summary>
		private const string UPDATE_USERINFO = "update t_sys_userinfo set USERNAME=@username where sid=@sid";
		/// <summary>
		/// 删除指定的人员信息
		/// </summary>
		private const string DELETE_USERINFO = "delete from t_sys_userinfo where sid=@sid";
		#endregion


		/// <summary>
		/// 获取所有的人员信息
		/// </summary>
		/// <returns>返回所有人员信息</returns>
		public DataSet GetUserinfo()
		{
			// The (+) marks are Oracle outer joins, so users without a detail row, or with a
			// detail org missing from T_SYS_ORG, are still listed with those columns null. The
			// account USERNAME is aliased NIKENAME so it does not clash with the detail USERNAME.
			return dal.ExecuteDataset(GET_ALL_USERINFO);
		}

		/// <summary>
		/// 增加用户
		/// </summary>
		public int  Add(Userinfo userinfo)
		{
			// The insert takes its sid from seq_T_SYS_USERINFO and fixes theme to 'default'. The
			// method returns the inserted-row count, not the new sid.
			HFFramework.Data.QueryParameterCollection Parameters = new QueryParameterCollection();
			Parameters.Add("userid",userinfo.USERID,DbType.String);
			Parameters.Add("passwd",userinfo.PASSWD,DbType.String);
			Parameters.Add("username",userinfo.USERNAME,DbType.String );
			return dal.ExecuteNonQuery(ADD_USERINFO,Parameters);
		}
	
		/// <summary>
		/// 根据用户的SID
		/// </summary>
		/// <param name="sid">用户的SID</param>
		/// <returns>返回用户信息</returns>
		public DataRow GetUserinfoBySID(int sid)
		{
			HFFramework.Data.QueryParameterCollection Parameters = new QueryParameterCollection();
			Parameters.Add("sid",sid,DbType.Int32);
			DataSet ds = dal.ExecuteDataset(GET_USERINFO,Parameters);
			// The checks cover a null set, no tables and no rows, and null means no such user. If
			// several rows match, only the first is returned.
			if( ds != null && ds.Tables.Count >= 1 && ds.Tables[0].Rows.Count >= 1 )
				return ds.Tables[0].Rows[0];
			else
				return null;
		}

		/// <summary>
		/// 根据用户ID
		/// </summary>
		/// <param name="userid">用户ID</param>
		/// <returns>返回用户信息</returns>
		public DataRow GetUserinfoByUserID(string userid)
		{
			HFFramework.Data.QueryParameterCollection Parameters = new QueryParameterCollection();
			Parameters.Add("userid",userid,DbType.AnsiString);
			DataSet ds = dal.ExecuteDataset(GET_USERINFOBYUSERID,Parameters);
			// This follows the same pattern as GetUserinfoBySID but is keyed on the login id
			// instead of the numeric sid.
			if( ds != null && ds.Tables.Count >= 1 && ds.Tables[0].Rows.Count >= 1 )
				return ds.Tables[0].Rows[0];
			else
				return null;
		}

		/// <summary>
		/// 获得用户的详细信息,根据人员的编号
		/// </summary>
		/// <param name="userid">用户ID</param>
		/// <returns>返回用户信息</returns>
		public DataSet GetUserDetailByID(string userid)
		{
			HFFramework.Data.QueryParameterCollection Parameters = new QueryParameterCollection();
			Parameters.Add("userid",userid,DbType.String);
			// This is an inner join on SID, so a login id that has no detail row yields an empty
			// table.
			return dal.ExecuteDataset(GET_USER_DETAIL,Parameters);
		}

		/// <summary>
		/// 得到和用户有关的角色
		/// </summary>
		/// <param name="user_sid">用户的SID</param>
		/// <returns>角色列表</returns>
		public DataSet GetUserRoleByUserSID(int user_sid)
		{
			HFFramework.Data.QueryParameterCollection Parameters = new QueryParameterCollection();
			Parameters.Add("sid",user_sid,DbType.Int32 );
			// Only roles flagged ISVALID='1' are listed, reached through the link table from the
			// user's sid.
			return dal.ExecuteDataset(GET_USER_ROLE,Parameters );
		}

		/// <summary>
		/// 得到和用户无关的角色列表
		/// </summary>
		/// <param name="user_sid">用户的SID</param>
		/// <returns>角色列表</returns>
		public DataSet GetNotUserRoleByUserSID(int user_sid)
		{
			HFFramework.Data.QueryParameterCollection Parameters = new QueryParameterCollection();
			Parameters.Add("sid",user_sid,DbType.Int32 );
			// Lists roles whose ORG_SID equals the org in the user's detail row and whose SID is
			// not among the user's valid assigned roles. The single @sid value feeds both the
			// outer query and the subquery.
			return dal.ExecuteDataset(GET_NOT_USER_ROLE,Parameters );
		}

		/// <summary>
		/// 查看用户的权限
		/// </summary>
		/// <param name="userid">用户ID</param>
		/// <param name="res_sid">资源的编号</param>
		/// <param name="right">权限类型</param>
		/// <returns>返回用户的权限</returns>
		public DataSet CheckRight(string userid,decimal res_sid,int right)
		{
			return null;
		}

		/// <summary>
		/// 向用户赋予数据库角色
		/// </summary>
		/// <param name="user_sid"></param>
		/// <param name="roles"></param>
		public int AddRoles2User(string user_sid,Role[] roles)
		{
			int rtn=0;
			// Each role is inserted by its own call. An exception from a failing insert reaches
			// the caller and the running count is lost. Otherwise rtn is the number of links
			// added, so 3 roles give 3.
			foreach(Role role in roles)
			{
				QueryParameterCollection Parameters = new QueryParameterCollection();
				Parameters.Add("user_sid",user_sid,DbType.Decimal);
				Parameters.Add("role_sid",role.SID,DbType.Decimal);
				rtn+=dal.ExecuteNonQuery(ADD_USER_ROLE,Parameters);
			}
			return rtn;
		}
		/// <summary>
		/// 向角色赋予用户
		/// </summary>
		/// <param name="role_sid"></param>
		/// <param name="user_sid4Add"></param>
		public int AddUsers2Role(decimal role_sid,decimal[] user_sid4Add)
		{
			int rtn=0;
			foreach(decimal user_sid in user_sid4Add)
			{
				QueryParameterCollection Parameters = new QueryParameterCollection();
				Parameters.Add("user_sid",user_sid,DbType.Decimal);
				Parameters.Add("role_sid",role_sid,DbType.Decimal);
				// A failing insert is caught and ignored here. It adds nothing to rtn and the loop
				// moves on to the next user id.
				try
				{
					rtn+=dal.ExecuteNonQuery(ADD_USER_ROLE,Parameters);
				}
				catch
				{
					
				}
			}
			// The count covers only users actually linked, so 4 ids with one failed insert return
			// 3.
			return rtn;
		}
		
		/// <summary>
		/// 从角色中删除用户
		/// </summary>
		/// <param name="role_sid"></param>
		/// <param name="users4Delete"></param>
		public int DeleteUsersFromRole(decimal role_sid,decimal[] users4Delete)
		{
			int rtn=0;
			foreach(decimal user_sid in users4Delete)
			{
				QueryParameterCollection Parameters = new QueryParameterCollection();
				Parameters.Add("user_sid",user_sid,DbType.Decimal);
				Parameters.Add("role_sid",role_sid,DbType.Decimal);
				// A pair that is not linked deletes 0 rows, so the sum can be smaller than the
				// array length.
				rtn+=dal.ExecuteNonQuery(DEL_USER_ROLE,Parameters);
			}
			return rtn;
		}

		/// <summary>
		///  从用户中删除角色
		/// </summary>
		/// <param name="user_sid"></param>
		/// <param name="roles"></param>
		public int DeleteRolesFromUser(string user_sid,Role[] roles)
		{
			int rtn=0;
			// This mirrors DeleteUsersFromRole, keyed on one user and several roles.
			foreach(Role role in roles)
			{
				QueryParameterCollection Parameters = new QueryParameterCollection();
				Parameters.Add("user_sid",user_sid,DbType.Decimal);
				Parameters.Add("role_sid",role.SID,DbType.Decimal);
				rtn+=dal.ExecuteNonQuery(DEL_USER_ROLE,Parameters);
			}
			return rtn;
		}
		#region 人员管理的CURD
		/// <summary>
		/// 读取用户信息
		/// </summary>
		/// <param name="userid">用户ID</param>
		/// <param name="passwd">用户的口令</param>
		/// <returns></returns>
		public DataSet GetUserByUseridAndPasswd(string userid,string passwd)
		{
			HFFramework.Data.QueryParameterCollection Parameters = new QueryParameterCollection();
			Parameters.Add("userid",userid,DbType.String );
			Parameters.Add("passwd",passwd,DbType.String);

			// userid and passwd are matched exactly as passed, so the caller must supply the
			// password in its stored form. An empty table means the pair did not match.
			return dal.ExecuteDataset(CHECK_USERINFO,Parameters);
		}

		public DataSet GetUserByOrgSid(decimal orgsid)
		{
			HFFramework.Data.QueryParameterCollection Parameters = new QueryParameterCollection();
			Parameters.Add("orgsid",orgsid,DbType.Decimal );
			// Only users whose detail org_sid equals orgsid are returned, with no
			// sub-organisations; GetAllUserByOrgSid walks the tree instead.
			return dal.ExecuteDataset(GET_USER_BY_ORG,Parameters);
		}

		#endregion

		/// <summary>
		/// 更新用户的界面风格
		/// </summary>
		/// <param name="user_sid">用户的SID</param>
		/// <param name="skin">界面风格</param>
		/// <returns>影响的行数</returns>
		public int  UpdateUserManagerSkin(decimal user_sid,string skin)
		{
			HFFramework.Data.QueryParameterCollection Parameters = new QueryParameterCollection();
			Parameters.Add("theme",skin,DbType.String );
			Parameters.Add("sid",user_sid,DbType.Decimal );
			// Returns 0 when no account has that sid.
			return dal.ExecuteNonQuery(UPDATE_USER_MANAGER_SKIN,Parameters);
		}

		/// <summary>
		/// 根据组织机构编号取得组织机构人员
		/// </summary>
		/// <param name="org_sid"></param>
		/// <returns></returns>
		public DataSet GetAllUserByOrgSid(decimal org_sid)
		{
			QueryParameterCollection Parameters = new QueryParameterCollection();
			Parameters.Add("orgsid",org_sid,DbType.Decimal );
			// The inner START WITH ... CONNECT BY PRIOR org_sid=org_psid walks from the given org
			// down through every descendant org, so users of child orgs are included. FULLNAME
			// joins the two names, so org "Finance" and user "Admin" give "Finance - Admin".
			return dal.ExecuteDataset(GET_ALL_USER_BY_ORG_SID,Parameters );
		}

		/// <summary>
		/// 更新人员口令
		/// </summary>
		/// <param name="sid">人员编号</param>
		/// <param name="passwdNew">人员新口令</param>
		/// <param name="passwdOld">原口令</param>
		/// <returns></returns>
		public int UpdatePasswd(decimal sid,string passwdNew,string passwdOld)
		{
			QueryParameterCollection Parameters = new QueryParameterCollection();
			Parameters.Add("sid",sid,DbType.Decimal );
			Parameters.Add("passwdNew",passwdNew,DbType.String );
			Parameters.Add("passwdOld",passwdOld,DbType.String );

			// The WHERE clause also requires the current password, so a wrong old password updates
			// no row and returns 0, which callers can read as rejected.
			return dal.ExecuteNonQuery(UPDATE_USER_PASSWD,Parameters);
		}

		/// <summary>
		/// 更新人员口令,不需要原口令
		/// </summary>
		/// <param name="sid">人员编号</param>
		/// <param name="passwdNew">人员新口令</param>
		/// <returns></returns>
		public int UpdatePasswd(decimal sid,string passwdNew)
		{
			QueryParameterCollection Parameters = new QueryParameterCollection();
			Parameters.Add("sid",sid,DbType.Decimal );
			Parameters.Add("passwdNew",passwdNew,DbType.String );
			// Unlike the other overload, this sets the password for the sid without checking the
			// old one.
			return dal.ExecuteNonQuery(UPDATE_USER_PASSWD_FORCE,Parameters);
		}

		/// <summary>
		/// 更新人员信息
		/// </summary>
		/// <param name="user"></param>
		/// <returns>影响的行数</returns>
		public int UpdateUserinfo(Userinfo user)
		{
			QueryParameterCollection Parameters = new QueryParameterCollection();
			Parameters.Add("sid",user.SID,DbType.Decimal );
			Parameters.Add("username",user.USERNAME,DbType.String );
			// Only the account USERNAME column changes; detail fields are left as they are.
			return dal.ExecuteNonQuery(UPDATE_USERINFO,Parameters);
		}

		/// <summary>
		/// 删除用户信息
		/// </summary>
		/// <param name="sid">用户的SID</param>
		/// <returns>影响的行数</returns>
		public int DeleteUserinfo(decimal sid)
		{
			QueryParameterCollection Parameters = new QueryParameterCollection();
			Parameters.Add("sid",sid,DbType.Decimal );
			// The statement deletes only the account row and names no other table.
			return dal.ExecuteNonQuery(DELETE_USERINFO,Parameters);
		}
		/// <summary>
		/// 根据查询的关键字和查询的列类型查询相关的数据
		/// </summary>
		/// <param name="org_sid">查询条件</param>
		/// <param name="keyword">关键字</param>
		/// <returns>数据</returns>
		public DataSet SearchUser(decimal org_sid,string keyword)
		{
			// Searches the same org subtree as GetAllUserByOrgSid and keeps users whose login id,
			// account name or detail name contains the keyword, newest registration first. The one
			// keyword value is used in all three conditions.
			string sql = @"select a.sid,a.userid,a.passwd,a.username as NIKENAME, b.username,b.department ,a.reg_time,b.state, c.org_name  from t_sys_userinfo a, t_sys_userdetail b, 
            ( select org_sid,org_name from  t_sys_org  start with org_sid=@orgsid  connect by  prior org_sid=org_psid  ) c 
            where  a.sid = b.sid and b.org_sid = c.org_sid and (a.userid like '%' || @keyword || '%'  or a.username like '%' || @keyword || '%'  or b.username like '%' || @keyword || '%' ) order by a.reg_time desc";

			QueryParameterCollection cols = new QueryParameterCollection();
			cols.Add("orgsid",org_sid,DbType.Decimal );
			cols.Add("keyword",keyword,DbType.String );
			return dal.ExecuteDataset(sql,cols);
		}

		public DataSet GetOrgUser(decimal org_sid)
		{
			// Only the given org is searched, with no descendants, unlike SearchUser.
			string sql = @"select a.sid,a.userid,a.passwd,a.username as NIKENAME, b.username,b.department ,a.reg_time,b.state   from t_sys_userinfo a, t_sys_userdetail b  
            where  a.sid = b.sid and b.org_sid = @org_sid";

			QueryParameterCollection cols = new QueryParameterCollection();
			cols.Add("org_sid",org_sid,DbType.Decimal );
			return dal.ExecuteDataset(sql,cols);
		}
	}
}
