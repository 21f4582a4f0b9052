/*
 * Forwards add, update, delete and the two read calls for T_RL_AWARD_HONOR records to
 * T_RL_AWARD_HONORDA. Each call uses a new data-access instance, and the row counts and DataSets
 * it returns are handed back unchanged.
 */
using System.Data;
using PELVETRO.Model.PERSON;
using PELVETRO.DAL.PERSON;

namespace PELVETRO.BLL.PERSON
{
    /// <summary>
    ///  团队成员荣誉称号(总人数) 管理
    /// </summary>
    public class T_RL_AWARD_HONORBL
    {
        public int Add(T_RL_AWARD_HONOR _param)
        {
            T_RL_AWARD_HONORDA dal = new T_RL_AWARD_HONORDA();
            return dal.Add(_param);
        }

        public int Update(T_RL_AWARD_HONOR _param)
        {
            T_RL_AWARD_HONORDA dal = new T_RL_AWARD_HONORDA();
            return dal.Update(_param);
        }

        public int Delete(int SID)
        {
            T_RL_AWARD_HONORDA dal = new T_RL_AWARD_HONORDA();
            return dal.Delete(SID);
        }

        public DataSet GETALLTRlAwardHonor(int SID)
        {
            T_RL_AWARD_HONORDA dal = new T_RL_AWARD_HONORDA();
            return dal.GETALLTRlAwardHonor(SID);
        }

        /// <summary>
        /// Unlike the matching lookup in T_RL_SHZW_BL, this single-id read returns a whole DataSet
        /// rather than a DataRow.
        /// </summary>
        public DataSet GETTRlAwardHonor(int ID)
        {
            T_RL_AWARD_HONORDA dal = new T_RL_AWARD_HONORDA();
            return dal.GETTRlAwardHonor(ID);
        }
    }
}
