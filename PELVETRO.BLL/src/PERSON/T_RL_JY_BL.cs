/*
 * Business-layer wrapper for T_RL_JY records. Add, Update, Delete and GETALLTRlJy each create a
 * new T_RL_JY_DA, forward their argument unchanged and return its result. No state is shared
 * between calls.
 */
using System.Data;
using PELVETRO.Model.PERSON;
using PELVETRO.DAL.PERSON;

namespace PELVETRO.BLL.PERSON
{
    public class T_RL_JY_BL
    {
        /// <summary>
        /// 新增
        /// </summary>
        public int Add(T_RL_JY _param)
        {
            T_RL_JY_DA mydal = new T_RL_JY_DA();
            return (mydal.Add(_param));
        }

        /// <summary>
        /// 修改
        /// </summary>
        public int Update(T_RL_JY _param)
        {
            T_RL_JY_DA mydal = new T_RL_JY_DA();
            return (mydal.Update(_param));
        }

        /// <summary>
        /// 删除
        /// </summary>
        public int Delete(int SID)
        {
            T_RL_JY_DA mydal = new T_RL_JY_DA();
            return (mydal.Delete(SID));
        }

        /// <summary>
        /// 获得教育程度
        /// </summary>
        public DataSet GETALLTRlJy(int SID)
        {
            T_RL_JY_DA mydal = new T_RL_JY_DA();
            // SID is forwarded unchanged, and the DataSet is returned without filtering.
            return mydal.GETALLTRlJy(SID);
        }
    }
}
