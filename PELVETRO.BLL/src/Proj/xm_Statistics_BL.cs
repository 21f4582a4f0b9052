/*
 * Supplies project-count statistics by forwarding each call to a new xm_Statistics_DA. Counts are
 * grouped by level, by level and type, or by category and type. They cover either the current day,
 * where only orgsid is given, or a range bounded by begint and endint. Every DataSet is returned
 * as the data layer builds it.
 */
using System.Data;
using PELVETRO.DAL.Proj;
namespace PELVETRO.BLL.Proj
{
    public class xm_Statistics_BL
    {
        /// <summary>
        /// 按级别统计当天提交项目数
        /// </summary>
        /// <returns></returns>
        public DataSet curr_tjsub(int orgsid)
        {
            xm_Statistics_DA temp = new xm_Statistics_DA();
            return temp.curr_tjsub(orgsid);
        }

        /// <summary>
        /// 按级别统计某段时间内项目数
        /// </summary>
        /// <returns></returns>
        public DataSet tjsub(int begint, int endint, int orgsid)
        {
            xm_Statistics_DA temp = new xm_Statistics_DA();
            // begint and endint are forwarded as plain ints without checks, so an empty or
            // reversed range is left to the data layer.
            return temp.tjsub(begint, endint, orgsid);
        }

        /// <summary>
        /// 按级别及类型统计当天提交项目数
        /// </summary>
        /// <returns></returns>
        public DataSet curr_tjsub_lx(int orgsid)
        {
            xm_Statistics_DA temp = new xm_Statistics_DA();
            return temp.curr_tjsub_lx(orgsid);
        }

        /// <summary>
        /// 按级别及类型统计某段时间内项目数
        /// </summary>
        /// <returns></returns>
        public DataSet tjsub_lx(int begint, int endint, int orgsid)
        {
            xm_Statistics_DA temp = new xm_Statistics_DA();
            return temp.tjsub_lx(begint, endint, orgsid);
        }


        /// <summary>
        /// 按分类及类型统计某段时间内项目数
        /// </summary>
        /// <returns></returns>
        public DataSet tjsub_lx_fl(int begint, int endint, int orgsid, string categroy, string lx)
        {
            xm_Statistics_DA temp = new xm_Statistics_DA();
            return temp.tjsub_lx_fl(begint, endint, orgsid,categroy,lx);
        }
    }
}
