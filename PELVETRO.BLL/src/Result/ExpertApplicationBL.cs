/*
 * Business layer for ExpertApplication records. Basic add, read, update, delete and key generation
 * go to ExpertApplicationDA. Per-user queries such as requirements, earlier applications,
 * confirmed evaluations and committee results go to ExpertApplicationExtDA. Each method builds its
 * data-access object when called, and the static expertapplications field is the only shared
 * state.
 */
using System.Data;
using PELVETRO.DAL.Result;
using PELVETRO.DAL.Result.Ext;
using PELVETRO.Model.Result;

namespace PELVETRO.BLL.Result
{
    public class ExpertApplicationBL
    {
        //获得列表
        private static DataSet expertapplications = null;
        public static DataSet GetAllExpertApplications()
        {
            return GETALLTCgZjsqs(false);            
        }
        /// <summary>
        /// 得到所有列表数据
        /// </summary>
        /// <param name="reload">是否重新加载数据库</param>
        /// <returns>Dataset</returns>
        public static DataSet GETALLTCgZjsqs(bool reload)
        {
            // When the field is null or reload is true, the fresh query result is returned
            // directly without being stored in expertapplications. The field itself is returned
            // only when it is non-null and reload is false.
            if (expertapplications == null || reload)
            {
                ExpertApplicationDA dlExpertApplication = new ExpertApplicationDA();
                return dlExpertApplication.GETALLTCgZjsq();
            }
            return expertapplications;
        }
        public int GetPK()
        {
            ExpertApplicationDA dl = new ExpertApplicationDA();
            return dl.GetPK();
        }

        public int Add(ExpertApplication expertapplication)
        {
            ExpertApplicationDA dl = new ExpertApplicationDA();
            return dl.Add(expertapplication);
        }


        public ExpertApplication GetExpertApplication(decimal ZJSID)
        {
            ExpertApplicationDA dl = new ExpertApplicationDA();
            return dl.GetExpertApplication(ZJSID);
        }


        public int UpdateExpertApplication(ExpertApplication expertapplication)
        {
            ExpertApplicationDA dl = new ExpertApplicationDA();
            return dl.Update(expertapplication);
        }

        /// <summary>
        /// ZJSID goes through its string form into int.Parse. 42 becomes "42" and then 42, but a
        /// value carrying scale such as 42.0 gives "42.0", which int.Parse rejects with
        /// FormatException. Values outside the int range throw OverflowException.
        /// </summary>
        public int DeleteExpertApplication(decimal ZJSID)
        {
            ExpertApplicationDA dl = new ExpertApplicationDA();
            return dl.Delete(int.Parse(ZJSID.ToString()));
        }

        public DataSet GetMyAllRequire(string usersid)
        {
            ExpertApplicationExtDA dl = new ExpertApplicationExtDA();
            return dl.GetMyAllRequire(usersid);
        }
        //判断专家是否应征过。
        public bool IsExitRequire(decimal PJID, string usersid)
        {
            ExpertApplicationExtDA dl = new ExpertApplicationExtDA();
            return  dl.IsExitRequire(PJID,usersid);
        
        }
        /// <summary>
        /// 我的已确认评审专家
        /// </summary>
        public DataSet GetMyConfirmedEvaluation(char OsType, decimal UserSid, char State)
        {
            ExpertApplicationExtDA dl = new ExpertApplicationExtDA();
            return dl.GetMyConfirmedEvaluation(OsType, UserSid, State);
        }

        /// <summary>
        /// 根据评审委员会SID获得评分结果
        /// </summary>
        /// <param name="COMMITTEESID">评审委员会SID</param>
        /// <returns></returns>
        public DataSet GetResultListByCommitteeSid(decimal COMMITTEESID,decimal USERSID)
        {
            ExpertApplicationExtDA dl = new ExpertApplicationExtDA();
            return dl.GetResultListByCommitteeSid(COMMITTEESID,USERSID);
        }

    }
}
