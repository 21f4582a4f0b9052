/*
 * Passes historical professional and technical post records to T_RL_ZYJSZW_LS_DA, creating a new
 * data-access object per call and returning its result unchanged, with no state kept between
 * calls.
 */
using System;
using System.Data;

namespace PELVETRO.BLL.PERSON
{
    public class T_RL_ZYJSZW_LS_BL
    {
        public int Add(Model.PERSON.T_RL_ZYJSZW_LS _param)
        {
            DAL.PERSON.T_RL_ZYJSZW_LS_DA ba = new DAL.PERSON.T_RL_ZYJSZW_LS_DA();
            return ba.Add(_param);
        }


        public int Update(Model.PERSON.T_RL_ZYJSZW_LS _param)
        {
            DAL.PERSON.T_RL_ZYJSZW_LS_DA ba = new DAL.PERSON.T_RL_ZYJSZW_LS_DA();
            return ba.Update(_param);
        }
        public int Delete(int SID)
        {
            DAL.PERSON.T_RL_ZYJSZW_LS_DA ba = new DAL.PERSON.T_RL_ZYJSZW_LS_DA();
            return ba.Delete(SID);
        }

        /// <summary>
        /// 获取专业技术职务--历史数据
        /// </summary>
        /// <returns></returns>
        public DataSet GETALLTRlZyjszw(string SID)
        {
            // SID arrives here as a string, unlike the int keys of Delete and GETsingle, and is
            // forwarded without conversion.
            DAL.PERSON.T_RL_ZYJSZW_LS_DA ba = new DAL.PERSON.T_RL_ZYJSZW_LS_DA();
            return ba.GETALLTRlZyjszw(SID);
        }
        /// <summary>
        /// The data layer decides how dt1 selects the returned table.
        /// </summary>
        public DataTable GETsingle(int sid, DateTime dt1)
        {
            DAL.PERSON.T_RL_ZYJSZW_LS_DA ba = new DAL.PERSON.T_RL_ZYJSZW_LS_DA();
            return ba.GETsingle(sid, dt1);

        }

    }
}
