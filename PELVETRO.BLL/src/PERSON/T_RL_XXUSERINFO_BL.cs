/*
 * Passes T_RL_XXUSERINFO record operations to T_RL_XXUSERINFO_DA, one new instance per call. There
 * are three reads: a list by SID, a single row by SID, and a list filtered by SID plus a search
 * string.
 */
using System.Data;
using PELVETRO.Model.PERSON;
using PELVETRO.DAL.PERSON;

namespace PELVETRO.BLL.PERSON
{
    /// <summary>
    ///  团队信息 管理
    /// </summary>
    public class T_RL_XXUSERINFO_BL
    {
        public int Add(T_RL_XXUSERINFO _param)
        {
            T_RL_XXUSERINFO_DA dal = new T_RL_XXUSERINFO_DA();
            return dal.Add(_param);
        }

        public int Update(T_RL_XXUSERINFO _param)
        {
            T_RL_XXUSERINFO_DA dal = new T_RL_XXUSERINFO_DA();
            return dal.Update(_param);
        }

        public int Delete(int SID)
        {
            T_RL_XXUSERINFO_DA dal = new T_RL_XXUSERINFO_DA();
            return dal.Delete(SID);
        }

        /// <summary>
        /// 家庭主要成员(总人数)
        /// </summary>
        /// <returns></returns>
        public DataSet GETALLTRlXxuserinfo(int SID)
        { 
            T_RL_XXUSERINFO_DA dal = new T_RL_XXUSERINFO_DA();
            return dal.GETALLTRlXxuserinfo(SID);
        }

        /// <summary>
        /// Takes the same kind of SID as GETALLTRlXxuserinfo but returns one DataRow instead of a
        /// DataSet.
        /// </summary>
        public DataRow GETTRlXxuserinfo(int SID)
        {
            T_RL_XXUSERINFO_DA dal = new T_RL_XXUSERINFO_DA();
            return dal.GETTRlXxuserinfo(SID);
        }

        /// <summary>
        /// How findstr narrows the result is decided entirely inside T_RL_XXUSERINFO_DA; the string
        /// is passed through unchanged.
        /// </summary>
        public DataSet GETALL(int SID, string findstr)
        {
            T_RL_XXUSERINFO_DA dal = new T_RL_XXUSERINFO_DA();
            return dal.GETALL(SID, findstr);
        }
    }
}
