/*
 * Business-layer access to module records through ModuleDA. Each method creates its own ModuleDA
 * and passes its arguments straight through, so no state is kept between calls. GetModule is the
 * only method with logic of its own: it turns the first row of the returned DataSet into a Module,
 * or returns null.
 */
using System.Data;
using PELVETRO.DAL.Manager;
using PELVETRO.Model.Manager;

namespace PELVETRO.BLL.Manager
{
    /// <summary>
    /// 模块管理类 
    /// </summary>
    public class ModuleBL
    {
        /// <summary>
        /// 获取所有模块
        /// </summary>
        /// <returns></returns>
        public DataSet GetAllModule()
        {
            ModuleDA m = new ModuleDA();
            return m.GetAllModule();
        }

        /// <summary>
        /// 获取模块信息
        /// </summary>
        /// <param name="sid"></param>
        /// <returns></returns>
        public Module GetModule(decimal sid)
        {
            // Stays null when the query gives no DataSet, no table or no rows, so callers must
            // check for null rather than expect an exception.
            Module module = null;
            ModuleDA m = new ModuleDA();
            DataSet ds = m.GetModule(sid);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                module = new Module();
                module.ADDRESS = ds.Tables[0].Rows[0]["ADDRESS"].ToString();
                module.ISVALID = ds.Tables[0].Rows[0]["ISVALID"].ToString();
                module.MEMO = ds.Tables[0].Rows[0]["MEMO"].ToString();
                module.NAME = ds.Tables[0].Rows[0]["NAME"].ToString();
                // PSID and SORT_ID go through their string form. A database null becomes an empty
                // string, which decimal.Parse rejects with FormatException. The text columns in
                // the same case just become empty strings.
                module.PSID = decimal.Parse(ds.Tables[0].Rows[0]["PSID"].ToString());
                // SID is copied from the argument, not read back from the row.
                module.SID = sid;
                module.SortId = decimal.Parse(ds.Tables[0].Rows[0]["SORT_ID"].ToString());
                module.VISIABLE = ds.Tables[0].Rows[0]["VISIABLE"].ToString();
            }

            return module;
        }

        /// <summary>
        /// 获取指定用户所能维护的模块信息
        /// </summary>
        /// <param name="user_sid"></param>
        /// <returns></returns>
        public DataSet GetModuleByUserSID(decimal user_sid)
        {
            ModuleDA m = new ModuleDA();
            return m.GetModuleByUserSID(user_sid);
        }

        /// <summary>
        /// 新增加模块信息BL
        /// </summary>
        /// <param name="module"></param>
        /// <returns></returns>
        public int AddModule(Module module)
        {
            return new ModuleDA().Add(module);
        }

        public int Update(Module _param)
        {
            return new ModuleDA().Update(_param);
        }
    }
}
