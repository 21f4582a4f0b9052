using System.Data;
using System.Transactions;
using PELVETRO.Model;
using PELVETRO.DAL;
using PELVETRO.Model.Manager;
using PELVETRO.DAL.Manager;

namespace PELVETRO.BLL.Manager
{
    /// <summary>
    /// 角色管理实现
    /// </summary>
    public class RoleBL
    {
        /// <summary>
        /// 得到角色数据表
        /// </summary>
        /// <returns></returns>
        public DataSet GetRolesByOrgSid(decimal org_sid)
        {
            // Every method creates a new RoleDA per call and keeps no state, so RoleBL instances
            // can be shared freely.
            RoleDA roleDA = new RoleDA();
            return roleDA.GetRolesByOrgSid(org_sid);
        }

        /// <summary>
        /// 角色增加
        /// </summary>
        /// <param name="role"></param>
        /// <returns></returns>
        public int Add(Role role)
        {
            RoleDA roleDA = new RoleDA();
            return roleDA.Add(role);
        }

        /// <summary>
        /// 角色修改
        /// </summary>
        /// <param name="role"></param>
        /// <returns></returns>
        public int Update(Role role)
        {
            RoleDA roleDA = new RoleDA();
            return roleDA.Update(role);
        }

        /// <summary>
        /// 得到角色下的用户列表
        /// </summary>
        /// <param name="role_sid">角色SID</param>
        /// <returns></returns>
        public DataSet GetRoleUsers(decimal role_sid)
        {
            RoleDA roleDA = new RoleDA();
            return roleDA.GetRoleUsers(role_sid);
        }

        /// <summary>
        /// 得到角色下的模块列表 
        /// </summary>
        /// <param name="role_sid">角色SID</param>
        /// <returns></returns>
        public DataSet GetRoleModules(decimal role_sid)
        {
            RoleDA roleDA = new RoleDA();
            return roleDA.GetRoleModules(role_sid);
        }
        
        /// <summary>
        /// 为角色增加一个模块的权限
        /// </summary>
        /// <param name="role_sid">角色SID</param>
        /// <param name="module_sid">模块SID</param>
        /// <returns></returns>
        public int AddRoleModule(decimal role_sid, decimal module_sid)
        {
            RoleDA roleDA = new RoleDA();
            return roleDA.AddRoleModule(role_sid, module_sid);
        }
 
        /// <summary>
        /// 删除角色下 指定一个模块的权限
        /// </summary>
        /// <param name="role_sid">角色SID</param>
        /// <param name="module_sid">模块SID</param>
        /// <returns></returns>
        public int DeleteRoleModule(decimal role_sid, decimal module_sid)
        {
            RoleDA roleDA = new RoleDA();
            return roleDA.DeleteRoleModule(role_sid,  module_sid);
        }

        /// <summary>
        /// 获得角色指定的模块权限
        /// </summary>
        /// <param name="role_sid">角色SID</param>
        /// <param name="module_sid">模块SID</param>
        /// <returns></returns>
        public int GetRoleModuleRight(decimal role_sid, decimal module_sid)
        {
            RoleDA roleDA = new RoleDA();
            return roleDA.GetRoleModuleRight(role_sid, module_sid);
        }

        /// <summary>
        /// 修改角色指定的模块权限
        /// </summary>
        /// <param name="role_sid">角色SID</param>
        /// <param name="module_sid">模块SID</param>
        /// <param name="right">模块权限</param>
        /// <returns></returns>
        public int UpdateRoleModuleRight(decimal role_sid, decimal module_sid, int right)
        {
            RoleDA roleDA = new RoleDA();
            // The right value is passed through unchecked; its range and meaning are decided by
            // the data layer.
            return roleDA.UpdateRoleModuleRight(role_sid,module_sid,right);
        }

        /// <summary>
        /// 删除角色（如果删除失败，则说明，该角色下的用户只剩一个角色，需要用户新增一个角色才能删除。该方法返回-1）
        /// </summary>
        /// <param name="role_sid">角色ID</param>
        /// <returns>返回-1该角色已经被用户使用且只剩一个角色</returns>
        public int DeleteRole(decimal role_sid)
        {
            RoleDA roleDA = new RoleDA();
            // User and module links are removed before the role row itself, so the role is not
            // left referenced by those rows when it is deleted.
            using (TransactionScope scope = new TransactionScope())
            {
                roleDA.DeleteRoleUser(role_sid);
                roleDA.DeleteRoleModule(role_sid);

                try
                {
                    // Any exception from the role delete is turned into -1; the user and module links
                    // removed above are rolled back when this fails.
                    int result = roleDA.DeleteRole(role_sid);
                    scope.Complete();
                    return result;
                }
                catch
                {
                    // The documented meaning of -1 is that some user of this role has no other role
                    // and must be given another one first.
                    return -1;
                }
            }
         }

        /// <summary>
        /// 按照角色SID得到一个角色信息
        /// </summary>
        /// <param name="role_sid">角色SID</param>
        /// <returns></returns>
        public Role GetRoleBySid(decimal role_sid)
        {
            RoleDA roleDA = new RoleDA();
            return roleDA.GetRoleBySid(role_sid);
        }

        /// <summary>
        /// 得到和角色相关的所有模块权限
        /// </summary>
        /// <param name="role_sid">角色SID</param>
        /// <returns></returns>
        public DataSet GetRoleModuleRightAll(decimal role_sid)
        {
            RoleDA roleDA = new RoleDA();
            return roleDA.GetRoleModuleRightAll(role_sid);
        }

        /// <summary>
        /// 得到和角色相关的所有模块权限
        /// </summary>
        /// <param name="role_sid">角色SID</param>
        /// <param name="user_sid">用户SID</param>
        /// <returns></returns>
        public DataSet GetRoleModuleRightAll(decimal role_sid, decimal user_sid)
        {
            RoleDA roleDA = new RoleDA();
            // This overload also takes user_sid, so the rights returned can depend on the user as
            // well as the role.
            return roleDA.GetRoleModuleRightAll(role_sid, user_sid);
        }

        /// <summary>
        /// 角色复制
        /// </summary>
        /// <param name="org_sid">机构SID</param>
        /// <param name="role_sid">角色SID</param>
        /// <returns></returns>
        public int CopyRole(decimal org_sid, string[] role_sid)
        {
            RoleDA roleDA = new RoleDA();
            // Each entry of role_sid is passed through as a string, unparsed here; an empty array
            // is handed on as is.
            return roleDA.CopyRole(org_sid, role_sid);
        }

        /// <summary>
        /// 鉴定角色是否重名
        /// </summary>
        /// <param name="org_sid"></param>
        /// <param name="role_name"></param>
        /// <returns></returns>
        public bool CheckRole(decimal org_sid, string role_name)
        {
            RoleDA roleDA = new RoleDA();
            // The duplicate-name check is scoped to org_sid, so the same role name can exist in
            // different organisations.
            return roleDA.CheckRole(org_sid, role_name);
        }
    }
}
