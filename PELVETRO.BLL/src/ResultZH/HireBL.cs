/*
 * Business-layer access to company recruitment (企业招聘) records. Every method builds a new HireDA
 * and forwards the call, covering the full list, the next key, add, get by COM_ID, update and
 * delete. The static hires DataSet is the only shared state and is read by the full-list methods.
 */
using System;
using System.Data;
using System.Web;
using PELVETRO.Common;
using PELVETRO.Model.ResultZH;
using PELVETRO.DAL.ResultZH;
using PELVETRO.DAL.ResultZH.Ext;

namespace PELVETRO.BLL.ResultZH
{
    #region HireBL
    /// <summary>
    /// HireBL
    /// </summary>
    public class HireBL
    {

        /// <summary>
        /// Shared by every caller in the process; returned in place of a query only while non-null
        /// and reload is false.
        /// </summary>
        private static DataSet hires = null;

        /// <summary>
        /// 获取所有企业招聘
        /// </summary>
        /// <returns></returns>
        public static DataSet GetAllHires()
        {
            return GETALLTCgzhHires(false);
        }

        /// <summary>
        /// 多实例,静态方法
        /// </summary>
        /// <param name="reload"></param>
        /// <returns></returns>
        public static DataSet GETALLTCgzhHires(bool reload)
        {
            // A true reload or no held set sends the call to HireDA, whose DataSet is returned as
            // is.
            if ((hires == null) || reload)
            {
                HireDA da = new HireDA();
                return da.GETALLTCgzhHire();
            }
            else return hires;
        }

        /// <summary>
        /// 得到最大PK加1
        /// </summary>
        /// <returns></returns>
        public int GetPK()
        {
            HireDA da = new HireDA();
            return da.GetPK();
        }
        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <param name="hire"></param>
        /// <returns></returns>
        public int Add(Hire hire)
        {
            HireDA da = new HireDA();
            return da.Add(hire);
        }
        /// <summary>
        /// 根据ComId获得实体
        /// </summary>
        /// <param name="COM_ID"></param>
        /// <returns></returns>
        public Hire GetHire(Decimal COM_ID)
        {
            HireDA da = new HireDA();
            return da.GetHire(COM_ID);
        }
        /// <summary>
        /// 更新实体
        /// </summary>
        /// <param name="hire"></param>
        /// <returns></returns>
        public int UpdateHire(Hire hire)
        {
            HireDA da = new HireDA();
            return da.Update(hire);
        }
        /// <summary>
        /// 删除实体
        /// </summary>
        /// <param name="COM_ID"></param>
        /// <returns></returns>
        public int DeleteHire(Decimal COM_ID)
        {
            HireDA da = new HireDA();
            // COM_ID becomes an int via its string: 120m gives 120, but 120.0m gives "120.0" and
            // int.Parse throws FormatException; values above int.MaxValue throw OverflowException.
            int id = int.Parse(COM_ID.ToString());
            return da.Delete(id);
        }
    }
    #endregion
}
