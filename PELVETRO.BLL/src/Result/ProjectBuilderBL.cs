/*
 * Forwards project-builder requests to a new ProjectBuilderDA on each call. The static
 * projectbuilders field is read only by the two static list methods, and the instance methods hold
 * no state.
 */
using PELVETRO.Model.Result;
using PELVETRO.DAL.Result;
using System.Data;

namespace PELVETRO.BLL.Result
{
    public class ProjectBuilderBL
    {
        private static DataSet projectbuilders = null;

        public static DataSet GetAllProjectBuilders()
        {
            return GETALLTCgBuilders(false);
        }

        /// <summary>
        /// Goes to the database when the field is null or reload is true, and otherwise returns the
        /// field's object. GetAllProjectBuilders passes false.
        /// </summary>
        public static DataSet GETALLTCgBuilders(bool reload)
        {
            if (projectbuilders == null || reload)
            {
                ProjectBuilderDA dal = new ProjectBuilderDA();
                return dal.GETALLTCgBuilder();
            }
            else
                return projectbuilders;
        }

        public int GetPK()
        {
            ProjectBuilderDA dal = new ProjectBuilderDA();
            return dal.GetPK();
        }

        public int Add(ProjectBuilder projectbuilder)
        {
            ProjectBuilderDA dal = new ProjectBuilderDA();
            return dal.Add(projectbuilder);
        }

        public ProjectBuilder GetProjectBuilder(decimal SID)
        {
            ProjectBuilderDA dal = new ProjectBuilderDA();
            return dal.GetProjectBuilder(SID);
        }

        public int UpdateProjectBuilder(ProjectBuilder projectbuilder)
        {
            ProjectBuilderDA dal = new ProjectBuilderDA();
            return dal.Update(projectbuilder);
        }

        public int DeleteProjectBuilder(decimal SID)
        {
            ProjectBuilderDA dal = new ProjectBuilderDA();
            // Converts the decimal to int through its text form: 5m gives 5, while 5.0m gives
            // "5.0", which throws FormatException.
            return dal.Delete(int.Parse(SID.ToString()));
        }
    }
}
