/*
 * Business-layer access to recruitment positions (招聘职位). Each method creates a HireJobDA, forwards
 * the call and returns its result, covering the full list, the next id, add, get by ITEM_ID,
 * update and delete. The static hirejobs DataSet is the only state shared between calls and is
 * read by the full-list methods.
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
    public class HireJobBL
    {
        /// <summary>
        /// Shared by every caller in the process; returned instead of a query only while non-null
        /// and reload is false.
        /// </summary>
        private static DataSet hirejobs = null;

        /// <summary>
        /// 获取所有招聘职位
        /// </summary>
        /// <returns></returns>
        public static DataSet GetAllHireJobs()
        {
            return GETALLTCgzhHirejobs(false);
        }

        /// <summary>
        /// 多实例,静态方法
        /// </summary>
        /// <param name="reload"></param>
        /// <returns></returns>
        public static DataSet GETALLTCgzhHirejobs(bool reload)
        {
            // A true reload or a missing set goes to HireJobDA, and its DataSet is handed back
            // unchanged.
            if ((hirejobs == null) || reload)
            {

                HireJobDA da = new HireJobDA();
                return da.GETALLTCgzhHirejob();
            }
            else return hirejobs;
        }

        /// <summary>
        /// 得到最大ID加1
        /// </summary>
        /// <returns></returns>
        public int GetPK()
        {
            HireJobDA da = new HireJobDA();
            return da.GetPK();
        }
        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <param name="hirejob"></param>
        /// <returns></returns>
        public int Add(HireJob hirejob)
        {
            HireJobDA da = new HireJobDA();
            return da.Add(hirejob);
        }
        /// <summary>
        /// 根据流水号获得对象
        /// </summary>
        /// <param name="ITEM_ID"></param>
        /// <returns></returns>
        public HireJob GetHireJob(Decimal ITEM_ID)
        {
            HireJobDA da = new HireJobDA();
            return da.GetHireJob(ITEM_ID);
        }
        /// <summary>
        /// 更新实体
        /// </summary>
        /// <param name="hirejob"></param>
        /// <returns></returns>
        public int UpdateHireJob(HireJob hirejob)
        {
            HireJobDA da = new HireJobDA();
            return da.Update(hirejob);
        }
        /// <summary>
        /// 删除实体
        /// </summary>
        /// <param name="ITEM_ID"></param>
        /// <returns></returns>
        public int DeleteHireJob(Decimal ITEM_ID)
        {
            HireJobDA da = new HireJobDA();
            // ITEM_ID is converted through its string form: 58m gives 58, but 58.0m gives "58.0"
            // and int.Parse throws FormatException; values past int.MaxValue throw
            // OverflowException.
            int id = int.Parse(ITEM_ID.ToString());
            return da.Delete(id);
        }
    }
}
