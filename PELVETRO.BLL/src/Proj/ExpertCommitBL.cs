/*
 * Forwards expert and committee operations to ExpertCommitDA, creating one per call. The static
 * Expertinfo DataSet holds the full committee list. The first call to GetAllExperCommittinfo, or
 * any call with reload true, fills it from the database, and later calls return that same object.
 */
using PELVETRO.Model.Proj;
using PELVETRO.DAL.Proj;
using System.Data;

namespace PELVETRO.BLL.Proj
{
    public class ExpertCommitBL
    {

        /// <summary>
        /// Static, so the list is shared by every caller in the process and stays until reloaded.
        /// Callers get the same DataSet reference, so changes one caller makes are seen by the
        /// next.
        /// </summary>
        private static DataSet Expertinfo = null;

        public static DataSet GetAllExperCommitinfo()
        {
            return GetAllExperCommittinfo(false);
        }
        public static DataSet GetAllExperCommittinfo(bool reload)
        {
            if (Expertinfo == null || reload == true)
            {
                ExpertCommitDA da = new ExpertCommitDA();
                Expertinfo = da.GETALLTCgCommittee();
            }
            return Expertinfo;
        }


        //根据会议ID查专家列表
        public DataSet XMZPSLIST(int commid)
        {
            ExpertCommitDA da = new ExpertCommitDA();
            return da.XMZPSLIST(commid);
        }

        //根据项目ID查专家列表
        public DataSet XMPSLIST(int projid)
        {
            ExpertCommitDA da = new ExpertCommitDA();
            return da.XMPSLIST(projid);
        }



        //得到所有专家记录
        public static DataSet GetallPS()
        {
            // Always queries the database and leaves Expertinfo as it is, so this result and the
            // held list can differ.
            ExpertCommitDA da = new ExpertCommitDA();
            DataSet dr = da.GETALLTCgCommittee();
            return dr;
        }

        public static DataRow GetExpertinfo(int sid)
        {
            ExpertCommitDA da = new ExpertCommitDA();
            // Returns a single DataRow, not a DataSet like the list methods.
            return da.GETExpert(sid);
        }

        public int delete_expert(int sid)
        {
            ExpertCommitDA da = new ExpertCommitDA();
            return da.Delete(sid);
        }

        public DataRow GETXMPSCOMMIT(int sid)
        {
            ExpertCommitDA da = new ExpertCommitDA();
            return da.GETXMPSCOMMIT(sid);
        }

        public int Add(ExpertCommit einfo)
        {
            ExpertCommitDA ECom = new ExpertCommitDA();
            return ECom.Add(einfo);
        }
        public int Update(ExpertCommit einfo)
        {
            ExpertCommitDA ECom = new ExpertCommitDA();
            return ECom.Update(einfo);
        }



        public int updateinfo(ExpertCommit einfo, int id)
        {
            ExpertCommitDA ECom = new ExpertCommitDA();
            return ECom.Update(einfo);
        }

        public int getExpert_curid()
        {
            int row;

            ExpertCommitDA ECom = new ExpertCommitDA();
            row = ECom.getExpert_curid();
            return row;
        }

        public void Updatefs(int cid, int pid, float fs)
        {
            ExpertCommitDA ECom = new ExpertCommitDA();

            ECom.Updatefs(cid, pid, fs);
        }
    }
}
