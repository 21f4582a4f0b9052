/*
 * Business wrapper over ExpertJoinResultDA that adds, fetches, updates and deletes records by
 * SYSID, looks up the key through GetPK, and reads the full list into a static-backed DataSet.
 * Each call builds a new data-access object and returns its answer unchanged.
 */
using System.Data;
using PELVETRO.Common;
using PELVETRO.DAL.Result;
using PELVETRO.DAL.Result.Ext;
using PELVETRO.Model.Result;
namespace PELVETRO.BLL.Result {
    /// <summary>
    /// ExpertJoinResultBL
    /// </summary>
    public class ExpertJoinResultBL {
        /// <summary>
        /// Static DataSet read by GETALLTCgZjcggls. A query runs whenever the field is null or
        /// reload is true, and the result is returned without being stored here.
        /// </summary>
        private static DataSet expertjoinresults = null;

        public static DataSet GetAllExpertJoinResults() {
            return GETALLTCgZjcggls(false);
        }

        public static DataSet GETALLTCgZjcggls(bool reload) {
            if (expertjoinresults == null || reload) {
                ExpertJoinResultDA _da = new ExpertJoinResultDA();
                return _da.GETALLTCgZjcggl();
            } else
                return expertjoinresults;
        }



        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetPK() {
            ExpertJoinResultDA _expertjoinresult = new ExpertJoinResultDA();
            return _expertjoinresult.GetPK();
        }

        #region 公共方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(ExpertJoinResult expertjoinresult) {
            ExpertJoinResultDA _expertjoinresult = new ExpertJoinResultDA();
            return _expertjoinresult.Add(expertjoinresult);
        }

        /// <summary>
        /// 取Model实体
        /// </summary>
        public ExpertJoinResult GetExpertJoinResult(decimal SYSID) {
            ExpertJoinResultDA _expertjoinresult = new ExpertJoinResultDA();
            return _expertjoinresult.GetExpertJoinResult(SYSID);
        }


        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int UpdateExpertJoinResult(ExpertJoinResult expertjoinresult) {
            ExpertJoinResultDA _expertjoinresult = new ExpertJoinResultDA();
            return _expertjoinresult.Update(expertjoinresult);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int DeleteExpertJoinResult(decimal SYSID) {
            ExpertJoinResultDA _expertjoinresult = new ExpertJoinResultDA();
            // SYSID goes through its string form into int.Parse, so 15m becomes 15, and a
            // fractional value such as 15.5 throws FormatException before the delete.
            return _expertjoinresult.Delete(int.Parse(SYSID.ToString()));
        }

        #endregion
    }
}
