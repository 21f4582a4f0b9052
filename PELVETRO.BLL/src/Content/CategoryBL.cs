/*
 * Business-layer entry point for site categories (栏目) that forwards each request to the data
 * layer. CategoryDA handles the full list, the next key, and add, get, update and delete by CID.
 * CategoryExtDA handles site-scoped queries: the root category, child lists, hit counting, the
 * current position path and the English-name check. Every method builds a new data-access object
 * for the call and keeps no instance state; the only shared state is the static categorys DataSet
 * read by the full-list methods. GetCategorysBySID is the one method that chains two data calls,
 * finding the site root before listing under it.
 */
using System;
using System.Data;
using PELVETRO.Model.Content;
using PELVETRO.DAL.Content;
using PELVETRO.DAL.Content.Ext;
using PELVETRO.Common;

namespace PELVETRO.BLL.Content
{
    /// <summary>
    /// 栏目
    /// </summary>
    public class CategoryBL
    {
        /// <summary>
        /// Static, so one value is shared by every caller in the process; GETALLTCmsCategorys
        /// returns it instead of querying only while it is non-null and no reload is asked for.
        /// </summary>
        private static DataSet categorys = null;

        /// <summary>
        /// 获取所有栏目
        /// </summary>
        /// <returns></returns>
        public static DataSet GetAllCategorys()
        {
            // Passing false lets a held categorys set be reused; when none is held the data layer
            // is queried.
            return GETALLTCmsCategorys(false);
        }

        /// <summary>
        /// 多实例,静态方法
        /// </summary>
        /// <param name="reload"></param>
        /// <returns></returns>
        public static DataSet GETALLTCmsCategorys(bool reload)
        {
            // A true reload always forces a fresh query, even when categorys holds a set.
            if ((categorys == null) || reload)
            {

                CategoryDA da = new CategoryDA();
                // The fresh DataSet is returned as it comes from the data layer.
                return da.GETALLTCmsCategory();
            }
            else return categorys;
        }

        /// <summary>
        /// 得到最大PK加1
        /// </summary>
        /// <returns></returns>
        public int GetPK()
        {
            CategoryDA da = new CategoryDA();
            return da.GetPK();
        }
        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <param name="category"></param>
        /// <returns></returns>
        public int Add(Category category)
        {
            CategoryDA da = new CategoryDA();
            return da.Add(category);
        }
        /// <summary>
        /// 根据category获得实体
        /// </summary>
        /// <param name="CID"></param>
        /// <returns></returns>
        public Category GetCategory(Decimal CID)
        {
            CategoryDA da = new CategoryDA();
            return da.GetCategory(CID);
        }
        /// <summary>
        /// 更新实体
        /// </summary>
        /// <param name="category"></param>
        /// <returns></returns>
        public int UpdateCategory(Category category)
        {
            CategoryDA da = new CategoryDA();
            return da.Update(category);
        }
        /// <summary>
        /// 删除实体
        /// </summary>
        /// <param name="CID"></param>
        /// <returns></returns>
        public int DeleteCategory(Decimal CID)
        {
            CategoryDA da = new CategoryDA();
            // The decimal key reaches the int the data layer takes through its string form: 42m
            // gives "42" and then 42. A value carrying a scale such as 42.0m gives "42.0", which
            // int.Parse rejects with FormatException, and values beyond int range throw
            // OverflowException.
            int id = int.Parse(CID.ToString());
            return da.Delete(id);
        }


        /// <summary>
        /// 根据站点标识号,获取频道数据集
        /// </summary>
        /// <param name="SID"></param>
        /// <returns></returns>
        public DataSet GetCategorysBySID(Decimal SID)
        {
            CategoryExtDA da = new CategoryExtDA();
            // 0 is the parent key used when the site has no root category.
            Decimal precid = 0;
            Category bean = da.GetCategoryRootBySID(SID);
            // With a root of CID 7 the list call becomes GetCategorysBySID(SID, 7); with no root
            // it is GetCategorysBySID(SID, 0).
            if (bean != null) precid = bean.CID;
            return da.GetCategorysBySID(SID, precid);
        }

        /// <summary>
        /// 获取站点根节点
        /// </summary>
        /// <param name="SID">站点id</param>
        /// <returns></returns>
        public Category GetCategoryRootBySID(Decimal SID)
        {
            CategoryExtDA da = new CategoryExtDA();
            return da.GetCategoryRootBySID(SID);
        }

        /// <summary>
        /// 命中统计
        /// </summary>
        /// <param name="CID"></param>
        /// <returns></returns>
        public string HitCategory(Decimal CID)
        {
            CategoryExtDA da = new CategoryExtDA();
            // Returns the string the data layer produces for the hit, not an int count.
            return da.HitCategory(CID);
        }

        /// <summary>
        /// 根据频道编码及站点编码,获取当前频道的路径
        /// </summary>
        /// <param name="SID">站点编码</param>
        /// <param name="CID">频道编码</param>
        /// <returns></returns>
        public DataSet GetCurrentPositionByCID(Decimal SID, Decimal CID)
        {
            CategoryExtDA da = new CategoryExtDA();
            return da.GetCurrentPositionByCID(SID, CID);
        }

        /// <summary>
        /// 根据站点号和英文名,获取对应的栏目实体
        /// </summary>
        /// <param name="SID"></param>
        /// <param name="englishName"></param>
        /// <returns></returns>
        public Category GetCategoryByEnglishName(decimal SID, string englishName)
        {
            CategoryExtDA da = new CategoryExtDA();
            return da.GetCategoryByEnglishName(SID, englishName);
        }

        /// <summary>
        /// 根据父类id,获取子类数据集
        /// </summary>
        /// <param name="precid"></param>
        /// <returns></returns>
        public DataSet GetChildCategoryByPreId(Decimal precid)
        {
            CategoryExtDA da = new CategoryExtDA();
            return da.GetChildCategoryByPreId(precid);
        }


        /// <summary>
        /// 判断英文名是否在他的同级栏目中重复
        /// </summary>
        /// <param name="sid">站点ID</param>
        /// <param name="cid">栏目IＤ</param>
        /// <param name="englishname">栏目英文名</param>
        /// <returns></returns>
        public bool IsExitEnglishName(decimal sid, decimal cid, string englishname)
        {
            CategoryExtDA da = new CategoryExtDA();
            return da.IsExitEnglishName(sid, cid, englishname);
        }
    }
}
