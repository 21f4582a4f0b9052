/*
 * Business-layer access to the table linking research results with committee members.
 * ResultJoinCommitteeDA serves the full list, the next key, and add, get, update and delete by
 * RCID. ResultJoinCommitteeExtDA serves deletion by the SID and PJID pair. Each method creates its
 * own data-access object and returns the result unchanged; the only shared state is the static
 * resultjoincommittees DataSet read by the full-list methods.
 */
using System;
using System.Data;
using PELVETRO.DAL.Result;
using PELVETRO.DAL.Result.Ext;
using PELVETRO.Model.Result;

namespace PELVETRO.BLL.Result
{
    /// <summary>
    /// 科技成果与委员关系表业务逻辑
    /// </summary>
    public class ResultJoinCommitteeBL
    {
        /// <summary>
        /// Static and shared by every caller in the process; returned instead of a query only while
        /// non-null and no reload is asked for.
        /// </summary>
        private static DataSet resultjoincommittees = null;

        /// <summary>
        /// 获取所有成果与委员关系
        /// </summary>
        /// <returns></returns>
        public static DataSet GetAllResultJoinCommittees()
        {
            return GETALLTCgResultCommittees(false);
        }

        /// <summary>
        /// 多实例,静态方法
        /// </summary>
        /// <param name="reload"></param>
        /// <returns></returns>
        public static DataSet GETALLTCgResultCommittees(bool reload)
        {
            // Either a missing set or reload true leads to a fresh query whose DataSet goes
            // straight back to the caller.
            if ((resultjoincommittees == null) || reload)
            {
                ResultJoinCommitteeDA da = new ResultJoinCommitteeDA();
                return da.GETALLTCgResultCommittee();
            }
            else return resultjoincommittees;
        }


        /// <summary>
        /// 得到最大PK加1
        /// </summary>
        /// <returns></returns>
        public int GetPK()
        {
            ResultJoinCommitteeDA da = new ResultJoinCommitteeDA();
            return da.GetPK();
        }
        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <param name="resultjoincommittee"></param>
        /// <returns></returns>
        public int Add(ResultJoinCommittee resultjoincommittee)
        {
            ResultJoinCommitteeDA da = new ResultJoinCommitteeDA();
            return da.Add(resultjoincommittee);
        }
        /// <summary>
        /// 根据resultjoincommittee获得实体
        /// </summary>
        /// <param name="RCID"></param>
        /// <returns></returns>
        public ResultJoinCommittee GetResultJoinCommittee(Decimal RCID)
        {
            ResultJoinCommitteeDA da = new ResultJoinCommitteeDA();
            return da.GetResultJoinCommittee(RCID);
        }
        /// <summary>
        /// 更新实体
        /// </summary>
        /// <param name="resultjoincommittee"></param>
        /// <returns></returns>
        public int UpdateResultJoinCommittee(ResultJoinCommittee resultjoincommittee)
        {
            ResultJoinCommitteeDA da = new ResultJoinCommitteeDA();
            return da.Update(resultjoincommittee);
        }
        /// <summary>
        /// 删除实体
        /// </summary>
        /// <param name="RCID"></param>
        /// <returns></returns>
        public int DeleteResultJoinCommittee(Decimal RCID)
        {
            ResultJoinCommitteeDA da = new ResultJoinCommitteeDA();
            // RCID is turned into an int through its string: 9m becomes 9, while 9.0m becomes
            // "9.0" and makes int.Parse throw FormatException.
            int id = int.Parse(RCID.ToString());
            return da.Delete(id);
        }

        /// <summary>
        /// 根据项目编号和科技成果ＳＩＤ删除记录
        /// </summary>
        /// <param name="SID"></param>
        /// <param name="PJID"></param>
        /// <returns></returns>
        public int DeleteBySidAndPjid(Decimal SID, Decimal PJID)
        {
            ResultJoinCommitteeExtDA da = new ResultJoinCommitteeExtDA();
            // Removes by the SID and PJID pair instead of by RCID, passing both decimals through
            // without conversion; the int returned comes from the data layer.
            return da.DeleteBySidAndPjid(SID, PJID);
        }
    }
}
