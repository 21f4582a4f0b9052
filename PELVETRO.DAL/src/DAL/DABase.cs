/*
 * Base for the data-access classes. It reads the database type and connection string from app
 * settings once, gives each instance its own DataAccess, and offers transaction control and
 * ROWNUM-based paging over a caller's SQL.
 */
using System.Data;
using HFFramework.Data;
using System.Configuration;
using System.Data.Common;

namespace DAL
{
    public class DABase
    {
        public DataAccess dal;
        private static string _strDbType;
        private static string _strConn;

        /// <summary>
        /// Runs once before the type is first used, so the settings are read and the default
        /// database set a single time.
        /// </summary>
        static DABase()
        {
            _strDbType = ConfigurationSettings.AppSettings["DatabaseType"];
            _strConn = ConfigurationSettings.AppSettings["ConnectionString"];
            DataAccessFactory.SetDefaultDatabase(_strDbType, _strConn);
        }
        /// <summary>
        /// Each instance gets its own DataAccess, and the transaction methods below act only on
        /// this field.
        /// </summary>
        public DABase()
        {
            dal = DataAccessFactory.CreateDataAccess(_strDbType, _strConn);
        }

        #region 数据库操作相关方法
        public void BeginTrans()
        {
            dal.BeginTransaction();
        }

        public void CommitTrans()
        {
            dal.CommitTransaction();
        }

        public void Rollback()
        {
            dal.RollbackTransaction();
        }
        #endregion


        #region 分页支持
        /// <summary>
        /// 得到总页数
        /// </summary>
        /// <param name="sql">总数SQL语句</param>
        /// <returns></returns>
        public int GetPageCount(string sql,int itemsPerPage) {
            string cntsql = "select count(*) as CNT from (" + sql + ")";//计算总数
            DataSet ds = dal.ExecuteDataset(cntsql);
            int cnt = int.Parse(ds.Tables[0].Rows[0]["CNT"].ToString());
            // Ceiling division: 25 rows at 10 per page gives 25 % 10 = 5, so 2 + 1 = 3 pages; an
            // itemsPerPage of 0 throws.
            return cnt % itemsPerPage == 0 ? cnt / itemsPerPage : cnt / itemsPerPage + 1;//总页数
        }
        /// <summary>
        /// 分页取数
        /// </summary>
        /// <param name="sql">查询SQL语句</param>
        /// <param name="pageIndex">开始页码</param>
        /// <param name="itemsPerPage">页记录数</param>
        /// <returns></returns>
        public DataSet GetDataByPageInfo(string sql,   int pageIndex, int itemsPerPage) {

            // pageIndex is 1-based, so page 2 at 10 per page keeps ROWNUM 11 through 20.
            sql = " SELECT  *   FROM (SELECT ROWNUM AS ROW_NUMBER_, AA.* FROM ( " + sql + ") AA) WHERE ROW_NUMBER_ > " + (pageIndex - 1) * itemsPerPage + "    AND ROW_NUMBER_ <=" + (pageIndex) * itemsPerPage;
            return dal.ExecuteDataset(sql);

        }
        #endregion

    }
}
