/*
 * Loads whole tables of equipment, projects, results, staff information and literature, using one
 * unfiltered SELECT * per method, each returned as a DataSet from the inherited dal helper.
 */
using System.Data;
using HFFramework.Data;
using PELVETRO.Common;

namespace PELVETRO.DAL.web.Search
{
    public class FullTextSearchDA : global::DAL.DABase
    {
		#region function


        //获取所有的设备信息
        public DataSet GetAllEquipment()
        {
            // Every row and column is loaded into memory, so the cost grows with the size of the
            // table.
            return dal.ExecuteDataset("select * from t_jc_equipment");
        }
        //获取所有的项目信息

        public DataSet GetAllProject()
        {
            return dal.ExecuteDataset("select * from t_xm_project");
        }
        //获取成果信息

        public DataSet GetAllResult()
        {
            return dal.ExecuteDataset("select * from t_cg_apply");
        }
        //获取人员基本信息

        public DataSet GetAllHuman()
        {
            return dal.ExecuteDataset("select * from t_rl_xxuserinfo");
        }

        //获取文献信息

        public DataSet GetAllTeckdata()
        {
            return dal.ExecuteDataset("select * from SCIENCE_DATA");
        }

        #endregion
    }
}
