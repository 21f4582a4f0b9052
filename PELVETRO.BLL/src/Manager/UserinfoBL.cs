/*
 * Handles user accounts, their detail records and role links, with each method building its own
 * data-access objects. A static DataSet of all users is shared by every instance and thread.
 * GetAllUserinfo loads it on first use, and Add and UpdateUserDetail reload it after writing.
 * Passwords go through SecureUtil.CreateDbPassword before every write or lookup, so stored values
 * and login checks use the same conversion. Updating a user writes the main row first, then
 * updates or inserts the detail row keyed by that user's SID.
 */
using System;
using System.Data;
using PELVETRO.Model.Manager;
using PELVETRO.DAL.Manager;
using PELVETRO.Common;
namespace PELVETRO.BLL.Manager
{
	public class UserinfoBL
	{

		/// <summary>
		/// Shared across the process: callers all get this same DataSet reference, so a change one
		/// caller makes to its rows is seen by every other caller until the next reload.
		/// </summary>
		private static DataSet userinfo=null;
		public static DataSet GetAllUserinfo()
		{
			return GetAllUserinfo(false);
		}
		public static DataSet GetAllUserinfo(bool reload)
		{
			// Queries only when nothing is cached yet or the caller asks for a reload; otherwise
			// the earlier result comes back without a database call.
			if(userinfo==null || reload)
			{
				UserinfoDA da=new UserinfoDA();
				userinfo=da.GetUserinfo();
			}
			return userinfo;
		}

		#region 添加用户信息
		public int Add(Userinfo userinfo)
		{
			UserinfoDA da=new UserinfoDA();
            // The caller's object is changed in place, so after this line its PASSWD holds the
            // converted value, not the plain text.
            userinfo.PASSWD = SecureUtil.CreateDbPassword(userinfo.PASSWD);
			int rst=da.Add(userinfo);
            // Refreshes the static cache so GetAllUserinfo callers see the new user.
            GetAllUserinfo(true);
            return rst;
		}
		#endregion

		#region 修改用户信息
		public int UpdateUserinfo(Userinfo user,UserDetail det)
		{
			UserinfoDA da=new UserinfoDA();
			int rst = da.UpdateUserinfo(user);
			// A result below 1 means the main row was not updated. The detail step is then
			// skipped, so no detail is written for a failed account update, and the cache is not
			// reloaded on this path.
			if(rst<1)
			{
				return rst;
			}

			return UpdateUserDetail(user.USERID,det);
		}

		/// <summary>
		/// 更新用户详细信息
		/// </summary>
		/// <param name="userid"></param>
		/// <param name="det"></param>
		/// <returns></returns>
		public int UpdateUserDetail(string userid,UserDetail det)
		{
			UserinfoDA da=new UserinfoDA();
            // The user's row is read only to obtain the SID that keys the detail record.
            DataRow dr = da.GetUserinfoByUserID(userid);
            if (dr == null)
            {
                // Returns 0, the same value as an update that changed nothing, when no user has
                // this id.
                return 0;
            }

            det.SID = StringUtil.Convert2Decimal(dr["SID"]);
			UserDetailDA da1 = new UserDetailDA();
			int rst=da1.Update(det);
			// Acts as an upsert: a 0 count from Update is taken to mean no detail row exists yet,
			// so one is inserted. For example, a new user with no detail gets 0 from Update, and
			// Add's count is returned instead.
			if(rst==0)
			{//update failure,insert userdetail
				rst=da1.Add(det);
			}
            GetAllUserinfo(true);
            return rst;
		}
		#endregion
		
		public DataRow GetUserinfoBySID(int sid)
		{
			UserinfoDA da = new UserinfoDA();
			return da.GetUserinfoBySID(sid);
		}

		/// <summary>
		/// 根据用户SID得到角色
		/// </summary>
		/// <param name="user_sid"></param>
		/// <returns></returns>
		public DataSet GetUserRoleByUserSID(int user_sid)
		{
			UserinfoDA da=new UserinfoDA();
			return da.GetUserRoleByUserSID(user_sid);
		}

		/// <summary>
		/// 得到用户没有的角色
		/// </summary>
		/// <param name="user_sid"></param>
		/// <returns></returns>
		public DataSet GetNotUserRoleByUserSID(int user_sid)
		{
			UserinfoDA da=new UserinfoDA();
			return da.GetNotUserRoleByUserSID(user_sid);
		}

		public int AddRoles2User(string user_sid,Role[] roles)
		{
			UserinfoDA da=new UserinfoDA();
			return da.AddRoles2User(user_sid,roles);
		}

		public int DeleteRolesFromUser(string user_sid,Role[] roles)
		{
			UserinfoDA da=new UserinfoDA();
			return da.DeleteRolesFromUser(user_sid,roles);
		}

		public Userinfo GetUserByUseridAndPasswd(string userid,string passwd)
		{
			UserinfoDA da=new UserinfoDA();
            // The plain password gets the same CreateDbPassword conversion used by Add and
            // UpdatePasswd, so the query compares like with like.
            DataSet ds = da.GetUserByUseridAndPasswd(userid, SecureUtil.CreateDbPassword(passwd));
			// Null covers both a missing DataSet and no matching row. If several rows match, only
			// the first is used.
			if(ds==null  || ds.Tables[0]==null || ds.Tables[0].Rows.Count==0) return null;

			Userinfo user=new Userinfo();
			user.SID=decimal.Parse(ds.Tables[0].Rows[0]["SID"].ToString());
			user.USERID=ds.Tables[0].Rows[0]["USERID"].ToString();
			user.USERNAME=ds.Tables[0].Rows[0]["USERNAME"].ToString();
            user.LoginTimes = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["LOGIN_TIMES"]);
            // Not read from the row: the last-login time is left at DateTime's default value.
            user.LastLoginTime = new DateTime();
            user.THEME = ds.Tables[0].Rows[0]["THEME"].ToString();
            return user;
		}

		public UserDetail GetUserDetail(decimal user_sid)
		{
			UserDetailDA da=new UserDetailDA();
			DataSet ds=da.GetUserDetailBySID(user_sid);
			if(ds==null  || ds.Tables[0]==null || ds.Tables[0].Rows.Count==0) return null;

            UserDetail det = new UserDetail();
            // SID and ORG_SID go through decimal.Parse and throw on a null or non-numeric column.
            // The other date and number columns use the StringUtil converters instead.
            det.SID = decimal.Parse(ds.Tables[0].Rows[0]["SID"].ToString());
            det.AuditDate = StringUtil.Convert2DateTime(ds.Tables[0].Rows[0]["AUDIT_DATE"]);
            det.AuditOpinion = ds.Tables[0].Rows[0]["AUDIT_OPINION"].ToString();
            det.AuditRes = ds.Tables[0].Rows[0]["AUDIT_RES"].ToString();
            det.OrgSid = decimal.Parse(ds.Tables[0].Rows[0]["ORG_SID"].ToString());
            det.STATE = ds.Tables[0].Rows[0]["STATE"].ToString();
            det.AuditRes = ds.Tables[0].Rows[0]["AUDIT_RES"].ToString();
            det.AuditUserid = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["AUDIT_USERID"].ToString());
            det.BIRTHDAY = StringUtil.Convert2DateTime(ds.Tables[0].Rows[0]["BIRTHDAY"].ToString());
            det.CertificateNo = ds.Tables[0].Rows[0]["CERTIFICATE_NO"].ToString();
            det.CertificateType = ds.Tables[0].Rows[0]["CERTIFICATE_TYPE"].ToString();
            det.CorpName = ds.Tables[0].Rows[0]["CORP_NAME"].ToString();
            det.DEPARTMENT = ds.Tables[0].Rows[0]["DEPARTMENT"].ToString();
            det.DISTINCTION = ds.Tables[0].Rows[0]["DISTINCTION"].ToString();
            det.DutyFlag = ds.Tables[0].Rows[0]["DUTY_FLAG"].ToString();
            det.EMAIL = ds.Tables[0].Rows[0]["EMAIL"].ToString();
            det.FAX = ds.Tables[0].Rows[0]["FAX"].ToString();
            det.GRADE = ds.Tables[0].Rows[0]["GRADE"].ToString();
            det.HEADSHIP = ds.Tables[0].Rows[0]["HEADSHIP"].ToString();
            det.MOBILE = ds.Tables[0].Rows[0]["MOBILE"].ToString();
            det.NATION = ds.Tables[0].Rows[0]["NATION"].ToString();
            det.NATIVEPLACE = ds.Tables[0].Rows[0]["NATIVEPLACE"].ToString();
            det.PHOTO = ds.Tables[0].Rows[0]["PHOTO"].ToString();
            det.RecordDate = StringUtil.Convert2DateTime(ds.Tables[0].Rows[0]["RECORD_DATE"].ToString());
            det.RegisterType = ds.Tables[0].Rows[0]["REGISTER_TYPE"].ToString();
            det.SEX = ds.Tables[0].Rows[0]["SEX"].ToString();
            det.SPECIALITY = ds.Tables[0].Rows[0]["SPECIALITY"].ToString();
            det.TELEPHONE = ds.Tables[0].Rows[0]["TELEPHONE"].ToString();
            det.USERNAME = ds.Tables[0].Rows[0]["USERNAME"].ToString();
            det.ZJMM = ds.Tables[0].Rows[0]["ZJMM"].ToString();
            return det;
		}

		/// <summary>
		/// 根据机构sid得到用户
		/// </summary>
		/// <param name="orgsid"></param>
		/// <returns></returns>
		public DataSet GetUserByOrgSid(decimal orgsid)
		{
			UserinfoDA userinfoDA = new UserinfoDA();
			return userinfoDA.GetUserByOrgSid(orgsid);
		}

		/// <summary>
		/// 为角色赋予用户
		/// </summary>
		/// <param name="role_sid"></param>
		/// <param name="user_sid4Add"></param>
		/// <param name="users4Delete"></param>
		/// <returns></returns>
		public int AddUsers2Role(decimal role_sid, System.Collections.ArrayList user_sid4Add, System.Collections.ArrayList users4Delete)
		{
			// Sum of the counts returned by the delete and add calls. For example, if deleting
			// returns 2 and adding returns 1, the method returns 3.
			int rst = 0;
			UserinfoDA da = new UserinfoDA();
			// Either list may be null to skip that step. Removal runs before addition, so a SID
			// present in both lists is removed and then added back.
			if(users4Delete!=null)
			{
				decimal[] users = new decimal[users4Delete.Count];
				int i=0;
				foreach(object o in users4Delete)
				{
					// Items may be anything whose ToString prints a decimal, such as boxed ints or
					// numeric strings. Anything else makes decimal.Parse throw before any database
					// call.
					users[i++] =decimal.Parse(o.ToString());
				}
				//删除不需要的用户
				rst = rst + da.DeleteUsersFromRole(role_sid, users);
			}
			if(user_sid4Add != null)
			{
				decimal[] users = new decimal[user_sid4Add.Count];
				int i=0;
				foreach(object o in user_sid4Add)
				{
					users[i++] =decimal.Parse(o.ToString());
				}

				//增加需要添加的用户
				rst = rst + da.AddUsers2Role(role_sid, users);
			}
			return rst;
		}

		/// <summary>
		/// 更新用户界面风格
		/// </summary>
		/// <param name="user_sid"></param>
		/// <param name="skin"></param>
		public int UpdateUserManagerSkin(decimal user_sid,string skin)
		{
			return new UserinfoDA().UpdateUserManagerSkin(user_sid,skin);
		}

		/// <summary>
		/// 修改用户状态
		/// </summary>
		/// <param name="sid"></param>
		/// <param name="state"></param>
		public int UpdateUserState(decimal sid,string state)
		{
			return new UserDetailDA().UpdateUserState(sid,state);
		}
		/// <summary>
		/// 根据机构单位获取用户信息
		/// </summary>
		/// <param name="org_sid"></param>
		/// <returns></returns>
		public DataSet GetAllUserByOrgSid(decimal org_sid)
		{
			UserinfoDA userinfoDA=new UserinfoDA();
			return userinfoDA.GetAllUserByOrgSid(org_sid);
		}
		/// <summary>
		/// 更改用户密码
		/// </summary>
		/// <param name="sid"></param>
		/// <param name="passwdNew"></param>
		/// <param name="passwdOld"></param>
		/// <returns></returns>
		public int UpdatePasswd(decimal sid,string passwdNew,string passwdOld)
		{
            // Both passwords get the same conversion, so the old one can be matched against the
            // stored value.
            return new UserinfoDA().UpdatePasswd(sid, SecureUtil.CreateDbPassword(passwdNew), SecureUtil.CreateDbPassword(passwdOld));
		}
		/// <summary>
		/// 管理员更改用户密码
		/// </summary>
		/// <param name="sid"></param>
		/// <param name="passwdNew"></param>
		/// <returns></returns>
		public int UpdatePasswd(decimal sid,string passwdNew)
		{
            return new UserinfoDA().UpdatePasswd(sid, SecureUtil.CreateDbPassword(passwdNew));
		}
		/// <summary>
		/// 删除用户信息及用户详细信息，角色对应表
		/// </summary>
		/// <param name="sid"></param>
		public int DeleteUser(decimal sid)
		{
			//删除用户角色
			RoleDA roleDA=new RoleDA();
			// Role links and the detail row are removed before the user row, and their counts are
			// ignored. Only the count from deleting the user row is returned, and the static user
			// cache is not reloaded here.
			roleDA.DeleteUserRole(sid);
			//删除用户详细
			UserDetailDA userdetailDA=new UserDetailDA();
			userdetailDA.Delete(sid);
			//删除用户登陆信息
			UserinfoDA userinfoDA=new UserinfoDA();
			
			return userinfoDA.DeleteUserinfo(sid);
		}

		public DataSet SearchUser(decimal org_sid, string keyword)
		{
			return new UserinfoDA().SearchUser(org_sid, keyword);
		}
		public DataSet GetOrgUser(decimal org_sid)
		{
			return new UserinfoDA().GetOrgUser(org_sid);
		}
	}
}
