/*
 * Pass-through for T_RL_SHZW records. Each method creates a T_RL_SHZW_DA and returns its result,
 * with no state kept between calls.
 */
using PELVETRO.DAL.PERSON;
using PELVETRO.Model.PERSON;
using System.Data;


namespace PELVETRO.BLL.PERSON
{
    /// <summary>
    /// 社会兼职(总人数) 管理
    /// </summary>
    public class T_RL_SHZW_BL
    {
        public int Add(T_RL_SHZW _param)
        {
            T_RL_SHZW_DA dal = new T_RL_SHZW_DA();
            return dal.Add(_param);
        }

        public int Update(T_RL_SHZW _param)
        {
            T_RL_SHZW_DA dal = new T_RL_SHZW_DA();
            return dal.Update(_param);
        }

        public int Delete(int SID)
        {
            T_RL_SHZW_DA dal = new T_RL_SHZW_DA();
            return dal.Delete(SID);
        }

        public DataSet GETALLTRlShzw(int sid)
        {
            T_RL_SHZW_DA dal = new T_RL_SHZW_DA();
            return dal.GETALLTRlShzw(sid);
        }

        /// <summary>
        /// Returns a single DataRow. Whatever the data layer gives for an id with no match is
        /// passed back as is.
        /// </summary>
        public DataRow GETTRlShzw(int ID)
        {
            T_RL_SHZW_DA dal = new T_RL_SHZW_DA();
            return dal.GETTRlShzw(ID);
        }
    }
}
