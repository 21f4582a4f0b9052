/*
 * Business-layer entry for administrator records. Every instance method builds a new AdminDA,
 * forwards its argument and returns the data layer's result. The two static list methods share one
 * private static DataSet field, and the other methods work on a single admin, either by ADID or as
 * a model object.
 */
using System.Data;
using PELVETRO.Model;
using PELVETRO.DAL;

namespace PELVETRO.BLL.Content
{
	/// <summary>
	/// TCmsAdminBL 的摘要说明
	/// </summary>
	public  class AdminBL
    {
        #region GetAllAdmins

        /// <summary>
        /// 所有管理员信息
        /// </summary>
        private static DataSet admins = null;

        /// <summary>
        /// 获取所有管理员信息
        /// </summary>
        /// <returns></returns>
        public static DataSet GetAllAdmins()
        {
            return GETALLTCmsAdmins(false);
        }

        /// <summary>
        /// 获取所有管理员信息
        /// </summary>
        /// <param name="reload"></param>
        /// <returns></returns>
        public static DataSet GETALLTCmsAdmins(bool reload)
        {
            // Only a null field or reload=true queries the database, and that fresh DataSet is
            // returned directly; otherwise the stored field is returned as it is.
            if (admins == null || reload)
            {
                DAL.Content.AdminDA dal = new DAL.Content.AdminDA();
                return dal.GETALLTCmsAdmin();
            }
            else
            {
                return admins;
            }
        }

        #endregion
        #region 增加
        /// <summary>
        /// The key comes from the data layer, and Add does not call this method itself.
        /// </summary>
        public int GetPK()
        {
            DAL.Content.AdminDA dal = new DAL.Content.AdminDA();
            return dal.GetPK();   
        }

        /// <summary>
        /// 增加一个管理员信息
        /// </summary>
        /// <param name="admin">管理员信息的对象</param>
        public int Add(PELVETRO.Model.Content.Admin admin)
        {
            DAL.Content.AdminDA dal = new DAL.Content.AdminDA();
            return dal.Add(admin);
        }
        #endregion
        #region 得到一个管理员信息对象
        /// <summary>
        /// 得到一个管理员信息对象
        /// </summary>
        /// <param name="ADID">ID</param>
        /// <returns>管理员信息对象</returns>
        public PELVETRO.Model.Content.Admin GetAdmin(decimal ADID)
        {
            DAL.Content.AdminDA dal = new DAL.Content.AdminDA();
            return dal.GetAdmin(ADID);
        }
        #endregion

        #region 修改管理员信息
        /// <summary>
        /// 修改管理员信息
        /// </summary>
        /// <param name="admin">管理员信息</param>
        public int UpdateAdmin(PELVETRO.Model.Content.Admin admin)
        {
            DAL.Content.AdminDA dal = new DAL.Content.AdminDA();
            return dal.Update(admin);
        }
        #endregion

        #region 删除管理员信息
        /// <summary>
        /// 删除管理员信息
        /// </summary>
        /// <param name="ADID">ID</param>
        public int DeleteAdmin(decimal ADID)
        {
            DAL.Content.AdminDA dal = new DAL.Content.AdminDA();
            // ADID goes through a string round-trip to int: 7 gives 7, a fractional value such as
            // 7.5 throws FormatException, and anything above int.MaxValue throws
            // OverflowException.
            return dal.Delete(int.Parse(ADID.ToString()));
        }
        #endregion
	}
}
