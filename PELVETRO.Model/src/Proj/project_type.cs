/*
 * Holds a project type as three string properties with no validation. Its identifier SId is text,
 * unlike the decimal SID keys of the other model classes.
 */
namespace PELVETRO.Model.Proj
{
    public class Project_type
    {
        private string sId;

        public string SId
        {
            get { return sId; }
            set { sId = value; }
        }
        private string typeName;

        public string TYPE_NAME
        {
            get { return typeName; }
            set { typeName = value; }
        }
        private string typeNo;

        public string TYPE_NO
        {
            get { return typeNo; }
            set { typeNo = value; }
        }    

    }

}
