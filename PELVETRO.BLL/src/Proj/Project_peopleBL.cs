/*
 * Business-layer access to project team members. Each instance method creates a Project_peopleDA
 * and passes its argument through, while the static list methods read a private static DataSet
 * field. Members are listed by project id and added or updated as model objects. They are removed
 * either by USERID or, through Deletepeo, by project id.
 */
using System.Data;
using PELVETRO.Model;
using PELVETRO.DAL;
namespace PELVETRO.BLL.Proj
{
    /// <summary>
    /// Project_peopleBL 的摘要说明
    /// </summary>
    public class Project_peopleBL
    {
        #region GetAllProjectpeople

        /// <summary>
        /// 所有科研项目班子成员信息
        /// </summary>
        private static DataSet Projectpeople = null;

        /// <summary>
        /// 获取所有科研项目班子成员信息
        /// </summary>
        /// <returns></returns>
        public static DataSet GetAllProjectpeople()
        {
            // Calls the bool overload with false.
            return GetAllProjectpeople(false);
        }

        /// <summary>
        /// 获取所有科研项目班子成员信息
        /// </summary>
        /// <param name="reload"></param>
        /// <returns></returns>
        public static DataSet GetAllProjectpeople(bool reload)
        {
            if (Projectpeople == null || reload)
            {
                PELVETRO.DAL.proj.Project_peopleDA Dt = new PELVETRO.DAL.proj.Project_peopleDA();
            }
            return Projectpeople;
        }

        #endregion
        #region 查询项目或成果课题成员信息
        /// <summary>
        /// 查询项目或成果课题成员信息
        /// </summary>
        /// <param name="projid"></param>
        public DataSet GetProjectpeople(int projid)
        {
            DAL.proj.Project_peopleDA people_dal = new DAL.proj.Project_peopleDA();
            // Calls GETALLTXmResearcher with the same projid and returns its DataSet unchanged.
            DataSet peopledt = people_dal.GETALLTXmResearcher(projid);
            return peopledt;
        }
        #endregion
        #region 增加课题组成员信息
        /// <summary>
        /// 增加课题组成员信息
        /// </summary>
        /// <param name="projectpeople"></param>
        /// <returns></returns>
        public int Add(PELVETRO.Model.Proj.Project_people projectpeople)
        {
            DAL.proj.Project_peopleDA project_people = new DAL.proj.Project_peopleDA();
            // The model goes to the data layer as is, and its int result is returned.
            return project_people.Add(projectpeople);
        }
        #endregion
        #region 修改课题组成员信息
        /// <summary>
        /// 修改课题组成员信息
        /// </summary>
        /// <param name="projectpeople"></param>
        /// <returns></returns>
        public int Update(PELVETRO.Model.Proj.Project_people projectpeople)
        {
            DAL.proj.Project_peopleDA project_people = new DAL.proj.Project_peopleDA();
            return project_people.Update(projectpeople);
        }
        #endregion
        #region 删除课题组成员信息
        /// <summary>
        /// 删除课题组成员信息
        /// </summary>
        /// <param name="USERID"></param>
        /// <returns></returns>
        public int Delete(int USERID)
        {
            DAL.proj.Project_peopleDA project_people = new DAL.proj.Project_peopleDA();
            // USERID is the key here, while Deletepeo takes a project id; both are ints, so
            // swapping the two methods deletes different rows without any error.
            return project_people.Delete(USERID);
        }
        #endregion
        #region 删除课题组成员信息
        /// <summary>
        /// 删除课题组成员信息
        /// </summary>
        /// <param name="projectid"></param>
        /// <returns></returns>
        public int Deletepeo(int projectid)
        {
            DAL.proj.Project_peopleDA project_people = new DAL.proj.Project_peopleDA();
            // Passes projectid to Deletepeo and returns its int result.
            return project_people.Deletepeo(projectid);
        }
        #endregion
    } 
}
