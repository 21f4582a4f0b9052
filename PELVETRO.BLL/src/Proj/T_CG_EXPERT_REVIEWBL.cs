/*
 * Business layer over the T_CG_EXPERT_REVIEW class whose methods run the queries. The model type
 * with the same name is written out in full as PELVETRO.Model.Proj.T_CG_EXPERT_REVIEW wherever a
 * record is passed in. A static DataSet keeps the GETALLTCgCommittee list for all callers and is
 * refreshed only when reload is requested. Getallex queries without touching it, and the other
 * methods forward to a new query object each call.
 */
using PELVETRO.DAL.Proj;
using System.Data;

namespace PELVETRO.BLL.Proj
{
    public class T_CG_EXPERT_REVIEWBL
    {
        //获得列表
        private static DataSet Expertinfo = null;
        /// <summary>
        /// Same as calling GetAllExpertReviewinfo(false): returns the stored list and loads it only
        /// on first use.
        /// </summary>
        public static DataSet GetAllExpertReviewinfo()
        {
            return GetAllExpertReviewinfo(false);
        }

        /// <summary>
        /// 得到所有列表数据
        /// </summary>
        /// <param name="reload">是否重新加载数据库</param>
        /// <returns>Dataset</returns>
        public static DataSet GetAllExpertReviewinfo(bool reload)
        {
            // With reload true it always queries again and replaces the shared field, so every
            // later caller gets the new list.
            if (Expertinfo == null || reload)
            {
                T_CG_EXPERT_REVIEW dlchange = new T_CG_EXPERT_REVIEW();
                Expertinfo = dlchange.GETALLTCgCommittee();
            }
            return Expertinfo;
        }

        public DataSet ZJXMPSLIST(int COMMITTEESID)
        {
            T_CG_EXPERT_REVIEW dlchange = new T_CG_EXPERT_REVIEW();
            return dlchange.ZJXMPSLIST(COMMITTEESID);
        }
           /// <summary>
           /// Differs from ZJXMPSLIST only in forwarding a CORDID instead of a committee SID.
           /// </summary>
           public DataSet ZJXMPSLIST1(int CORDID)
        {
            T_CG_EXPERT_REVIEW dlchange = new T_CG_EXPERT_REVIEW();
            return dlchange.ZJXMPSLIST1(CORDID);
        }
        //获得列表
        public static DataSet Getallex()
        {

            T_CG_EXPERT_REVIEW dlchange = new T_CG_EXPERT_REVIEW();
            DataSet ds1 = dlchange.GETALLTCgCommittee();
            return ds1;
        }

        public static DataRow GetExpertinfo(int sid)
        {
            T_CG_EXPERT_REVIEW dlchange = new T_CG_EXPERT_REVIEW();
            return dlchange.GETExpert(sid);
        }
        public int delete_expert(int sid)
        {
            T_CG_EXPERT_REVIEW dlchange = new T_CG_EXPERT_REVIEW();
            return dlchange.Delete(sid);
        }
        //添加方法
        public int Add(PELVETRO.Model.Proj.T_CG_EXPERT_REVIEW einfo)
        {
            T_CG_EXPERT_REVIEW dlexpertinfo = new T_CG_EXPERT_REVIEW();
            return dlexpertinfo.Add(einfo);
        }

        /// <summary>
        /// The record to change is identified by the contents of einfo as the data layer reads
        /// them.
        /// </summary>
        public int Update(PELVETRO.Model.Proj.T_CG_EXPERT_REVIEW einfo)
        {
            T_CG_EXPERT_REVIEW expert = new T_CG_EXPERT_REVIEW();
            return expert.Update(einfo);
        }




        public int updateinfo(PELVETRO.Model.Proj.T_CG_EXPERT_REVIEW einfo, int id)
        {
            T_CG_EXPERT_REVIEW expert = new T_CG_EXPERT_REVIEW();
            return expert.Update(einfo);
        }



        public int getExpert_curid()
        {
            int cirrid;
            T_CG_EXPERT_REVIEW dlchange = new T_CG_EXPERT_REVIEW();
            cirrid = dlchange.getExpert_curid();
            return cirrid;
        }

        /// <summary>
        /// Looks up one row by committee SID, project id and user id together. All three are passed
        /// to GETXMPS unchanged.
        /// </summary>
        public DataRow GETXMPS(int COMMITTEE_SID, int PROJECT_ID, string USERID)
        {
            T_CG_EXPERT_REVIEW dlchange = new T_CG_EXPERT_REVIEW();
            return dlchange.GETXMPS(COMMITTEE_SID, PROJECT_ID, USERID);
        }
        public DataSet GETXMFS(int COMMITTEE_SID, int PROJECT_ID)
        {
            T_CG_EXPERT_REVIEW dlchange = new T_CG_EXPERT_REVIEW();
            return dlchange.GETXMFS(COMMITTEE_SID, PROJECT_ID);
        }
        /// <summary>
        /// Returns the float worked out by the data layer for one committee and project; no
        /// rounding or range check happens here.
        /// </summary>
        public float JSFS(int COMMITTEE_SID, int PROJECT_ID)
        {
            T_CG_EXPERT_REVIEW dlchange = new T_CG_EXPERT_REVIEW();
            return dlchange.JSFS(COMMITTEE_SID, PROJECT_ID);
        }

        /// <summary>
        /// USERID is a string here, matching GETXMPS, while committee and project ids are ints.
        /// </summary>
        public DataSet GETEXPERPS(string USERID)
        {
            T_CG_EXPERT_REVIEW dlchange = new T_CG_EXPERT_REVIEW();
            return dlchange.GETEXPERPS(USERID);
        }
    }
}
