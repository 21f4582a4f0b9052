/*
 * Computes staff statistics from T_RL_XXUSERINFO. Four methods return counts grouped by political
 * status, technical title, nation and qualification, each as a DataSet of value/count rows. age_tj
 * returns a single row of age-band counts.
 */
using System.Data;
using HFFramework.Data;

namespace PELVETRO.DAL.PERSON
{
    public class Person_tjDA:global::DAL.DABase
    {
        #region 变量 ###############
        const string zztj = "select POLITICAL_STATUS,count(*) from T_RL_XXUSERINFO group by POLITICAL_STATUS";
        const string zctj = "select TECHNIQUE_HEADSHIP,count(*) from T_RL_XXUSERINFO group by TECHNIQUE_HEADSHIP";
        const string mctj = "select NATION,count(*) from T_RL_XXUSERINFO group by NATION";
        const string xltj = "select QULIFICATION,count(*) from T_RL_XXUSERINFO group by QULIFICATION";
        /// <summary>
        /// Age is the current year minus the birth year, ignoring month and day. The bands are
        /// under 30, 30 to 39, 40 to 49, and 50 or over. The outer select limits itself to one
        /// table row so that the scalar subqueries appear only once.
        /// </summary>
        const string agetj = "select '三十岁以下',(select count(*) from T_RL_XXUSERINFO where to_char(Sysdate,'yyyy')-to_char(BIRTHDAY,'yyyy')<30),'三十岁至四十岁',(select count(*) from T_RL_XXUSERINFO where to_char(Sysdate,'yyyy')-to_char(BIRTHDAY,'yyyy')>=30 and to_char(Sysdate,'yyyy')-to_char(BIRTHDAY,'yyyy')<40),'四十岁至五十岁',(select count(*) from T_RL_XXUSERINFO where to_char(Sysdate,'yyyy')-to_char(BIRTHDAY,'yyyy')>=40 and to_char(Sysdate,'yyyy')-to_char(BIRTHDAY,'yyyy')<50),'五十岁以上',(select count(*) from T_RL_XXUSERINFO where to_char(Sysdate,'yyyy')-to_char(BIRTHDAY,'yyyy')>=50) from T_RL_XXUSERINFO where rownum=1";

        #endregion
        #region 统计######################
        /// <summary>
        /// Returns one row of eight columns that alternate between a band label and its count. If
        /// the table is empty the query yields no row, so Rows[0] throws; null is returned only
        /// when the dataset itself is null.
        /// </summary>
        public DataRow age_tj()
        {
            DataSet dataset = dal.ExecuteDataset(agetj);
            if (dataset != null)
            {
                return dataset.Tables[0].Rows[0];
            }
            else
                return null;
        }
        public DataSet zz_tj()
        {
            return dal.ExecuteDataset(zztj);
        }
        public DataSet zc_tj()
        {
            return dal.ExecuteDataset(zctj);
        }
        public DataSet mc_tj()
        {
            return dal.ExecuteDataset(mctj);
        }
        public DataSet xl_tj()
        {
            return dal.ExecuteDataset(xltj);
        }
        #endregion
    }
}
