/*
 * Forwards create, update, delete and read calls for T_RL_WORKS records to a new T_RL_WORKS_DA
 * each time, returning its counts and DataSets untouched.
 */
using System.Data;
using PELVETRO.Model.PERSON;
using PELVETRO.DAL.PERSON;

namespace PELVETRO.BLL.PERSON
{
    /// <summary>
    ///  团队信息(作品与科学、文化、艺术、体育、技术等奖励)(总人数) 管理
    /// </summary>
    public class T_RL_WORKS_BL
    {
        public int Add(T_RL_WORKS _param)
        {
            T_RL_WORKS_DA dal = new T_RL_WORKS_DA();
            return dal.Add(_param);
        }

        public int Update(T_RL_WORKS _param)
        {
            T_RL_WORKS_DA dal = new T_RL_WORKS_DA();
            return dal.Update(_param);
        }

        public int Delete(int SID)
        {
            T_RL_WORKS_DA dal = new T_RL_WORKS_DA();
            return dal.Delete(SID);
        }

        public DataSet GETALLTRlWorks(int SID)
        {
            T_RL_WORKS_DA dal = new T_RL_WORKS_DA();
            return dal.GETALLTRlWorks(SID);
        }

        /// <summary>
        /// The single-id read returns a DataSet, not a DataRow, so callers read the record from the
        /// DataSet's tables themselves.
        /// </summary>
        public DataSet GETTRlWorks(int ID)
        {
            T_RL_WORKS_DA dal = new T_RL_WORKS_DA();
            return dal.GETTRlWorks(ID);
        }
    }
}
