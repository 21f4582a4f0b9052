/*
 * Business-layer wrapper for JobInfo records keyed by SID. CRUD and next-key calls go to
 * JobInfoDA. Listings by info type or by comments, and the hit counter, go to JobInfoExtDA. The
 * static GetAllJobInfos and GETALLTCgzhJobinfos share the private jobinfos field; each other
 * method creates its own data-access object and returns the result unchanged.
 */
using PELVETRO.Model.ResultZH;
using PELVETRO.DAL.ResultZH;
using PELVETRO.DAL.ResultZH.Ext;
using System.Data;

namespace PELVETRO.BLL.ResultZH
{
    public class JobInfoBL
    {
        //全部实体：
        private static DataSet jobinfos = null ;

        public static DataSet GetAllJobInfos()
        {
            // Equivalent to calling GETALLTCgzhJobinfos with reload set to false.
            return GETALLTCgzhJobinfos(false);
        }

        //全部列表实体：
        public static DataSet GETALLTCgzhJobinfos(bool reload)
        {
            // The field is returned only when it is set and reload is false. Otherwise a fresh
            // JobInfoDA query result is returned, and the field is not updated.
            if (jobinfos == null || reload)
            {
                JobInfoDA mydal = new JobInfoDA();
                return mydal.GETALLTCgzhJobinfo();
            }
            return jobinfos;
        }


        //获取最大值ID：
        /// <summary>
        /// 获得最大数
        /// </summary>
        public int GetPK()
        {
            JobInfoDA mydal = new JobInfoDA();
            return (mydal.GetPK());
        }


        //新增：
        /// <summary>
        /// 增加记录
        /// </summary>
        public int Add(JobInfo jobinfo)
        {
            JobInfoDA mydal = new JobInfoDA();
            return (mydal.Add(jobinfo));
        }

        //单个实体：
        public JobInfo GetJobInfo(decimal SID)
        {
            JobInfoDA mydal = new JobInfoDA();
            return (mydal.GetJobInfo(SID));
        }

        //修改实体：
        public int UpdateJobInfo(JobInfo jobinfo)
        {
            JobInfoDA mydal = new JobInfoDA();
            return (mydal.Update(jobinfo));
        }

        //删除：
        public int DeleteJobInfo(decimal SID)
        {
            JobInfoDA mydal = new JobInfoDA();
            // SID is formatted and parsed into an int. 9 becomes "9" and then 9, while 9.5 throws
            // FormatException and values above int.MaxValue throw OverflowException.
            return (mydal.Delete(int.Parse(SID.ToString())));
        }

        /// <summary>
        /// 获取动态市场、岗位申请信息列表
        /// </summary>
        public DataSet GetJobInfoListByInfoType(string infotype, int topnum)
        {
            JobInfoExtDA mydal = new JobInfoExtDA();
            // infotype and topnum are forwarded unchanged. The row limit and ordering are applied
            // in JobInfoExtDA.
            return mydal.GetJobInfoListByInfoType(infotype, topnum);
        }

        /// <summary>
        /// 获取动态市场、岗位申请信息列表,根据评论数
        /// </summary>
        public DataSet GetJobInfoListByComments(int topnum)
        {
            JobInfoExtDA mydal = new JobInfoExtDA();
            // Takes only a row limit. The ordering by comments is done by the extension data
            // layer.
            return mydal.GetJobInfoListByComments(topnum);
        }

        /// <summary>
        /// 修改访问量
        /// </summary>
        public int UpdateHIts(decimal Sid)
        {
            JobInfoExtDA mydal = new JobInfoExtDA();
            // Sid is passed as a decimal, with no int conversion, and the extension data layer's
            // int result is returned.
            return mydal.UpdateHIts(Sid);
        }
    }
}
