/*
 * Business-layer wrapper for T_RL_USERINFO records. Each method creates a new T_RL_USERINFO_DA,
 * forwards the entity or SID unchanged and returns the data layer's int or DataSet. Nothing is
 * cached, so every read reflects the data layer at the moment of the call.
 */
using System.Data;
using PELVETRO.Model.PERSON;
using PELVETRO.DAL.PERSON;

namespace PELVETRO.BLL.PERSON
{
    public class T_RL_USERINFO_BL
    {
        /// <summary>
        /// 新增(外部表示学生登录，内部表示老师登录)
        /// </summary>
        public int Add(T_RL_USERINFO _param)
        {
            T_RL_USERINFO_DA mydal = new T_RL_USERINFO_DA();
            return (mydal.Add(_param));
        }

        /// <summary>
        /// 修改(外部表示学生登录，内部表示老师登录)
        /// </summary>
        public int Update(T_RL_USERINFO _param)
        {
            T_RL_USERINFO_DA mydal = new T_RL_USERINFO_DA();
            return (mydal.Update(_param));
        }

        /// <summary>
        /// 删除
        /// </summary>
        public int Delete(int SID)
        {
            T_RL_USERINFO_DA mydal = new T_RL_USERINFO_DA();
            return (mydal.Delete(SID));
        }

        /// <summary>
        ///  获得人才登陆记录
        /// </summary>
        public DataSet GETALLTRlUserinfo()
        {
            T_RL_USERINFO_DA mydal = new T_RL_USERINFO_DA();
            // Takes no filter, so the rows returned are exactly those the data layer's
            // GETALLTRlUserinfo selects.
            return mydal.GETALLTRlUserinfo();
        }
    }
}
