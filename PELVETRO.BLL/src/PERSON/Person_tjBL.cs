/*
 * Statistics facade over Person_tjDA. Each method creates one data-access object and returns the
 * aggregate it computes, with no further work at this layer. Four methods return a DataSet, while
 * age_tj returns a single DataRow.
 */
using System.Data;
using PELVETRO.Model;
using PELVETRO.DAL;
using PELVETRO.DAL.PERSON;

namespace PELVETRO.BLL.PERSON
{
    /// <summary>
    /// Person_tjBL 的摘要说明
    /// </summary>
    public class Person_tjBL
    {
        #region 统计组织机构表人员数量
        /// <summary>
        /// 统计组织机构表人员数量
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet zz_tj()
        {
            Person_tjDA peoplt_tj = new Person_tjDA();
            // The DataSet is returned as built by Person_tjDA.
            return peoplt_tj.zz_tj();
        }
        #endregion

        #region 获取各年龄段人员的统计
        /// <summary>
        /// 获取各年龄段人员的统计
        /// </summary>
        /// <returns>DataRow</returns>
        public DataRow age_tj()
        {
            Person_tjDA peoplt_tj = new Person_tjDA();
            // Returns one DataRow rather than a table; what comes back when there is no data is
            // decided by Person_tjDA.
            return peoplt_tj.age_tj();
        }
        #endregion

        #region 统计职称级别
        /// <summary>
        /// 统计职称级别
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet zc_tj()
        {
            Person_tjDA peoplt_tj = new Person_tjDA();
            return peoplt_tj.zc_tj();
        }
        #endregion

        #region 统计人员职务
        /// <summary>
        /// 统计人员职务
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet mc_tj()
        {
            Person_tjDA peoplt_tj = new Person_tjDA();
            // No caching here: each call runs the data-layer query again.
            return peoplt_tj.mc_tj();
        }
        #endregion

        #region 统计学历
        /// <summary>
        /// 统计学历
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet xl_tj()
        {
            Person_tjDA peoplt_tj = new Person_tjDA();
            return peoplt_tj.xl_tj();
        }
        #endregion
    }
}
