/*
 * Business layer for T_CG_EXPERT_APPLY records over T_CG_EXPERT_APPLYDA. The full list is kept in
 * a static DataSet shared by every caller in the process. GetAllExperinfo and
 * GetAllExpertinfo(false) reuse it once it has been loaded, and GetAllExpertinfo(true) replaces
 * it. Getallex always queries and leaves the shared list alone. The remaining methods create a
 * data-access object per call and return its result.
 */
using PELVETRO.DAL.Proj;
using PELVETRO.Model.Proj;
using System.Data;

namespace PELVETRO.BLL.Proj
{
    public class T_CG_EXPERT_APPLYBL
    {
        //获得列表
        private static DataSet Expertinfo = null;
        public static DataSet GetAllExperinfo()
        {
            return GetAllExpertinfo(false);
        }

        /// <summary>
        /// 得到所有列表数据
        /// </summary>
        /// <param name="reload">是否重新加载数据库</param>
        /// <returns>Dataset</returns>
        public static DataSet GetAllExpertinfo(bool reload)
        {
            // A data-layer query that returned null leaves the field null, so the next call
            // queries again.
            if (Expertinfo == null || reload)
            {
                T_CG_EXPERT_APPLYDA dlchange = new T_CG_EXPERT_APPLYDA();
                Expertinfo = dlchange.GETALLTCgExpertApply();
            }
            return Expertinfo;
        }
        //获得列表
        public static DataSet Getallex()
        {
            T_CG_EXPERT_APPLYDA dlchange = new T_CG_EXPERT_APPLYDA();
            DataSet ds1 = dlchange.GETALLTCgExpertApply();
            return ds1;
        }

        public static DataRow GetExpertinfo(int sid)
        {
            T_CG_EXPERT_APPLYDA dlchange = new T_CG_EXPERT_APPLYDA();
            return dlchange.GETExpert(sid);
        }
        public int delete_expert(int sid)
        {
            T_CG_EXPERT_APPLYDA dlchange = new T_CG_EXPERT_APPLYDA();
            return dlchange.Delete(sid);
        }
        //添加方法
        public int Add(T_CG_EXPERT_APPLY einfo)
        {
            T_CG_EXPERT_APPLYDA dlexpertinfo = new T_CG_EXPERT_APPLYDA();
            return dlexpertinfo.Add(einfo);
        }

        public int updateinfo(T_CG_EXPERT_APPLY einfo)
        {
            T_CG_EXPERT_APPLYDA expert = new T_CG_EXPERT_APPLYDA();
            return expert.Update(einfo);
        }
        public int getExpert_curid()
        {
            int cirrid;
            T_CG_EXPERT_APPLYDA dlchange = new T_CG_EXPERT_APPLYDA();
            cirrid = dlchange.getExpert_curid();
            return cirrid;
        }
        public DataSet GETUSERTABLE()
        {
            T_CG_EXPERT_APPLYDA dlchange = new T_CG_EXPERT_APPLYDA();
            return dlchange.GETUSERTABLE();
        }
        public DataSet GETSINGLEUSER(string xm)
        {
            T_CG_EXPERT_APPLYDA dlchange = new T_CG_EXPERT_APPLYDA();
            return dlchange.GETSINGLEUSER(xm);
        }
    }
}
