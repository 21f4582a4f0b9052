/*
 * Holds the values of one Project_people entry as plain data; nine properties return or store
 * their private fields unchanged, with no checks between them.
 */
namespace PELVETRO.Model.Proj
{
    public class Project_people
    {
        /// <summary>
        /// USERID and PROJECT_ID are int rather than decimal as in the other models, so their range
        /// ends at 2,147,483,647, and an explicit cast of a larger decimal key into them throws
        /// OverflowException.
        /// </summary>
        private int userId;
        private int projectId;
        private string name;
        /// <summary>
        /// ID_NUMBER is text, so leading zeros and letters are kept as assigned.
        /// </summary>
        private string idNumber;
        private string enterprise;
        private string technologyLevel;
        /// <summary>
        /// WORK_TIMES is text, so any arithmetic on it needs parsing first.
        /// </summary>
        private string workTimes;
        /// <summary>
        /// SORT is a string, so ordering by it is lexical: "10" sorts before "2", unlike the
        /// numeric DomainType.SortId.
        /// </summary>
        private string sort;
        private string realm;

        /// <summary>
        /// Both int keys read as 0 when unassigned, the same as an explicit 0.
        /// </summary>
        public int USERID
        {
            get
            {
                return this.userId;
            }
            set
            {
                this.userId = value;
            }
        }

        public int PROJECT_ID
        {
            get
            {
                return this.projectId;
            }
            set
            {
                this.projectId = value;
            }
        }

        public string NAME
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        public string ID_NUMBER
        {
            get
            {
                return this.idNumber;
            }
            set
            {
                this.idNumber = value;
            }
        }

        public string ENTERPRISE
        {
            get
            {
                return this.enterprise;
            }
            set
            {
                this.enterprise = value;
            }
        }

        public string TECHNOLOGY_LEVEL
        {
            get
            {
                return this.technologyLevel;
            }
            set
            {
                this.technologyLevel = value;
            }
        }

        public string WORK_TIMES
        {
            get
            {
                return this.workTimes;
            }
            set
            {
                this.workTimes = value;
            }
        }

        public string SORT
        {
            get
            {
                return this.sort;
            }
            set
            {
                this.sort = value;
            }
        }

        public string REALM
        {
            get
            {
                return this.realm;
            }
            set
            {
                this.realm = value;
            }
        }
    }
}
