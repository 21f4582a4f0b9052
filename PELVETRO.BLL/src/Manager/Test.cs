/*
 * Thin wrapper around ClobTestDA that inserts a ClobTest model, reads stored CLOB rows back as a
 * DataSet and pages user info. Each method creates its own ClobTestDA and returns its result
 * directly.
 */
using PELVETRO.Model.Manager;
using PELVETRO.DAL.Manager;
using System.Data;

namespace PELVETRO.BLL.Manager
{
    public class Test
    {
        #region 插入一个clob
        /// <summary>
        /// 插入一个clob
        /// </summary>
        /// <param name="test">测试类</param>
        /// <returns></returns>
        public int insertClobTest(ClobTest test)
        {
            // Returns the data layer's int result for the insert.
            return new ClobTestDA().Add(test);
        }
        #endregion

        #region 获得clob对象
        /// <summary>
        /// 获得clob对象
        /// </summary>
        /// <returns></returns>
        public DataSet getClobTest()
        {
            return new ClobTestDA().getClobTest();
        }
        #endregion

        #region 获得用户信息
        /// <summary>
        /// 获得用户信息
        /// </summary>
        /// <param name="pageIndex">页数</param>
        /// <param name="pageCount">页码</param>
        public DataSet GetUserInfo(int pageIndex, int pageCount)
        {
            // pageIndex and pageCount go to the data layer in the same order, and it decides which
            // rows they select.
            return new ClobTestDA().GetUserInfo(pageIndex, pageCount);
        }
        #endregion

    }
}
