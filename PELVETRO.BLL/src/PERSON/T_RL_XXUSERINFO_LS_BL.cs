/*
 * Forwards user-information calls to T_RL_XXUSERINFO_LS_DA, creating a new data-access object in
 * each method and returning its result untouched. No state is kept between calls.
 */
using System;
using PELVETRO.Model.PERSON;
using System.Data;
using PELVETRO.DAL.PERSON;


namespace PELVETRO.BLL.PERSON
{
    public class T_RL_XXUSERINFO_LS_BL
    {

        public int Add(T_RL_XXUSERINFO_LS _param)
        {
            T_RL_XXUSERINFO_LS_DA dal = new T_RL_XXUSERINFO_LS_DA();
            return dal.Add(_param);
        }

        public int Update(T_RL_XXUSERINFO_LS _param)
        {
            T_RL_XXUSERINFO_LS_DA dal = new T_RL_XXUSERINFO_LS_DA();
            return dal.Update(_param);
        }


        public DataSet GETALLTRlXxuserinfo(int orgsid)
        {
            T_RL_XXUSERINFO_LS_DA dal = new T_RL_XXUSERINFO_LS_DA();
            return dal.GETALLTRlXxuserinfo(orgsid);
        }

        public DataSet GETTRlXxuserinfo(string USERNAME, string WORKUNIT)
        {
            T_RL_XXUSERINFO_LS_DA dal = new T_RL_XXUSERINFO_LS_DA();
            return dal.GETTRlXxuserinfo(USERNAME, WORKUNIT);
        }

        /// <summary>
        /// Returns one DataTable, unlike the other readers here, which return a DataSet.
        /// </summary>
        public DataTable GETsingle(int sid, DateTime dt1)
        {
            T_RL_XXUSERINFO_LS_DA dal = new T_RL_XXUSERINFO_LS_DA();
            return dal.GETsingle(sid, dt1);

        }

        /// <summary>
        /// tablename reaches the data layer unchanged; no check on it happens in this class.
        /// </summary>
        public DataSet get_colname(string tablename)
        {

            T_RL_XXUSERINFO_LS_DA dal = new T_RL_XXUSERINFO_LS_DA();
            return dal.get_colname(tablename);

        }
    }
}
