/*
 * Business-layer front for organization records, where each method builds a new OrgDA and forwards
 * to it. Most calls are single forwards. The array overload of Delete works on one OrgDA inside a
 * transaction: for each organization it removes the role-module, role and user links before the
 * organization row, and it undoes the batch on the first failure.
 */
using System;
using System.Data;
using PELVETRO.Model.Manager;
using PELVETRO.DAL.Manager;
using PELVETRO.Common;

namespace PELVETRO.BLL.Manager
{
    /// <summary>
    ///  组织机构业务层接口
    /// </summary>
    public class OrgBL
    {
        /// <summary>
        /// 取得所有组织机构列表
        /// </summary>
        /// <returns>数据列表</returns>
        public DataSet GetAllOrg()
        {
            OrgDA dal = new OrgDA();
            return dal.GetAllOrg();
        }

        /// <summary>
        /// 按组织机构编号查找组织机构
        /// </summary>
        /// <param name="sid">组织机构编号</param>
        /// <returns>组织机构对象</returns>
        public Org GetOrgBySid(decimal sid)
        {
            OrgDA dal = new OrgDA();
            return dal.GetOrgBySid(sid);
        }

        /// <summary>
        /// 添加一个组织机构
        /// </summary>
        /// <param name="_param">组织机构对象</param>
        /// <returns>影响记录行数，1成功，0失败</returns>
        public int Add(Org _param)
        {
            OrgDA dal = new OrgDA();
            return dal.Add(_param);
        }
        
        /// <summary>
        /// 修改一个机构
        /// </summary>
        /// <param name="_param">组织机构对象</param>
        /// <returns>影响记录行数，1成功，0失败</returns>
        public int Update(Org _param)
        {
            OrgDA dal = new OrgDA();
            return dal.Update(_param);
        }

        /// <summary>
        /// 删除一个机构
        /// </summary>
        /// <param name="sid">组织机构编号</param>
        /// <returns>影响记录行数，1成功，0失败</returns>
        public  int Delete(int sid)
        {
            try {
                OrgDA dal = new OrgDA();
                return dal.Delete(sid);
            }catch{
                // Any exception is reported as 0, the same value as a delete that matched no row.
                return 0;
            }
        }

        /// <summary>
        /// 删除多个机构
        /// </summary>
        /// <param name="org_sid">组织机构编号</param>
        /// <returns>删除的记录行数，-1失败</returns>
        public int Delete(int[] org_sid)
        {
            int ret = 0;
            int rett = 0;
            OrgDA dal = new OrgDA();
            // One OrgDA carries the whole transaction, so every delete below must go through this
            // same instance.
            dal.BeginTrans();
            foreach (int org in org_sid)
            {
                rett = 0;
                try
                {
                    // For each id, the links are removed first and the organization row last, in
                    // this order.
                    dal.DeleteOrgRolesMod(org);
                    dal.DeleteOrgRoles(org);
                    dal.DeleteOrgUsers(org);
                    rett = dal.Delete(org);
                }
                catch (Exception ex)
                {
                    // The exception is only written to the console. rett stays 0, so the check
                    // below treats the throw as a failure.
                    Console.WriteLine(ex.Message);
                }
                // A throw or a delete that affects no row calls Rollback and returns -1 at once,
                // leaving the remaining ids unprocessed. For {3, 7} where both deletes return 1
                // the result is 2. If the delete for 7 returns 0, the result is -1.
                if (rett < 1)
                {
                    dal.Rollback();
                    return -1;
                }
                else
                {
                    ret = ret + rett;
                }
            }
            // An empty array skips the loop, commits an empty transaction and returns 0.
            dal.CommitTrans();
            return ret;
        }
        /// <summary>
        /// 按组织机构默认标识查找组织机构
        /// </summary>
        /// <param name="psid">组织机构默认标识</param>
        /// <returns>数据列表</returns>
        public DataSet GetOrgByPsid(decimal psid)
        {
            OrgDA dal = new OrgDA();
            return dal.GetOrgByPsid(psid);
        }
    }
}
