/*
 * Business-layer wrapper over xm_introduceDA for rows keyed by a project id. It covers setting up
 * rows for a project, changing one field value, removing a project's rows and reading one row by
 * field name. Each method uses a new data-access object and returns its result unchanged.
 */
using System.Data;
using PELVETRO.DAL;

namespace PELVETRO.BLL.Proj
{
    public class xm_introduceBL
    {
        /// <summary>
        /// 初始化内容
        /// </summary>
        /// <param name="projectid">项目id</param>
        public  int Add(int projectid)
        {
          
                xm_introduceDA myda = new xm_introduceDA();
                // Only the project id is passed; the content of the rows being set up is left
                // entirely to xm_introduceDA.Add.
                return (myda.Add(projectid));
           
        }
        /// <summary>
        /// 修改单行
        /// </summary>
        public int updatesingle(int Project_id, string zdm, string zdz)
        {
           
                xm_introduceDA myda = new xm_introduceDA();
                // zdm and zdz reach the data layer as given. The int it returns is handed back
                // unchanged.
                int i = myda.updatesingle(Project_id, zdm, zdz);
                return (i);
            
        }
        /// <summary>
        /// 删除行
        /// </summary>
        public  int delete_xmin(int proid)
        {
            
                xm_introduceDA myda = new xm_introduceDA();
                // This method is named delete_xmin here, but it calls the data layer's Delete with
                // the project id.
                int i = myda.Delete(proid);
                return (i);
            
        }

        /// <summary>
        /// 取得表xm_introduce单行
        /// </summary>
        public DataRow GETTXmIntroduce(int projid, string zdm)
        {
          
                xm_introduceDA myda = new xm_introduceDA();
                // Returns a single DataRow rather than a DataSet, chosen by project id and zdm
                // together.
                return (myda.GETTXmIntroduce(projid, zdm));
           
        }
    }
}
