/*
 * Extends the manager user logic with lookups by user id and organization. As a subclass, it
 * shares the base class's static user cache and all its methods.
 */
using System.Data;
using PELVETRO.Model.Manager;
using PELVETRO.DAL.Result;
namespace PELVETRO.BLL.Result
{
	/// <summary>
	/// UserInfoBL 的摘要说明。
	/// </summary>
	public class UserInfoBL:PELVETRO.BLL.Manager.UserinfoBL
	{
		public DataRow GetUserinfoDRByUserid(string userid)
		{
			UserInfoDA userinfoDA = new UserInfoDA();
			return userinfoDA.GetUserinfoDRByUserid(userid);
		}

		public DataSet GetUserinfoDSByUserid(string userid)
		{
			UserInfoDA userinfoDA = new UserInfoDA();
			return userinfoDA.GetUserinfoDSByUserid(userid);
		}

		public decimal GetOrgPSidBySid(decimal OrgSid)
		{
			UserInfoDA userDA= new UserInfoDA();
			return userDA.GetOrgPSidBySid(OrgSid);
		}

		/// <summary>
		/// 根据机构Sid取得机构的信息
		/// </summary>
		/// <param name="sid"></param>
		/// <returns></returns>
		public Org GetOrgBySid(decimal sid)
		{
			UserInfoDA userDA= new UserInfoDA();
			return userDA.GetOrgBySid(sid);
		}

		/// <summary>
		/// 得到用户基本信息
		/// </summary>
		/// <param name="sid"></param>
		/// <returns></returns>
		public DataRow GetUserInfoBySID(int sid)
		{
			// Reads through the manager data layer, making the same call as the inherited
			// GetUserinfoBySID.
			PELVETRO.DAL.Manager.UserinfoDA da = new PELVETRO.DAL.Manager.UserinfoDA();
			return da.GetUserinfoBySID(sid);
		}

		public bool IsRootOrg(decimal sid)
		{
			Org org=this.GetOrgBySid(sid);
			// An organization counts as a root when its parent SID is 0: OrgPsid 0 gives true, 15
			// gives false. A null Org from the lookup makes this line throw
			// NullReferenceException.
			if(org.OrgPsid==0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
	}
}
