/*
 * Thin business wrapper over T_RL_ZYJSZW_DA in which each method creates a new data-access object
 * and returns its result unchanged. It covers insert, update, delete by SID and a DataSet lookup
 * for one SID.
 */
using System.Data;
using PELVETRO.Common;
using PELVETRO.DAL.PERSON;
using PELVETRO.Model.PERSON;
using System.Data.OleDb;
namespace PELVETRO.BLL.PERSON {
    /// <summary>
    /// T_RL_ZYJSZW_BL
    /// </summary>
    public class T_RL_ZYJSZW_BL {
        public int Add(T_RL_ZYJSZW _param) {
            T_RL_ZYJSZW_DA FDA = new T_RL_ZYJSZW_DA();
            return FDA.Add(_param);
        }
        public int Update(T_RL_ZYJSZW _param) {
            T_RL_ZYJSZW_DA FDA = new T_RL_ZYJSZW_DA();
            return FDA.Update(_param);
        }
        /// <summary>
        /// Delete already takes an int, so no string conversion of the key happens here.
        /// </summary>
        public int Delete(int SID) {
            T_RL_ZYJSZW_DA FDA = new T_RL_ZYJSZW_DA();
            return FDA.Delete(SID);
        }

        /// <summary>
        /// GETALLTRlZyjszw
        /// 根据表的yjnf_sid字段得到个人的专业技术职务
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet GETALLTRlZyjszw(int SID) {
            T_RL_ZYJSZW_DA _da = new T_RL_ZYJSZW_DA();
            return _da.GETALLTRlZyjszw(SID);
        }
    }
}
