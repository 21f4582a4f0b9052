/*
 * Holds the values of one t_standard record as plain data, with each of its eight properties
 * returning or storing its private field unchanged and no validation.
 */
namespace PELVETRO.Model.OTHER
{
    /// <summary>
    /// Unlike DomainType, Userinfo and EquExpert, this class has no [Serializable] attribute, so
    /// formatter-based serialization throws a SerializationException for it.
    /// </summary>
    public class t_standard
    {
        private decimal id;
        private string title;
        /// <summary>
        /// STANDARD_FILE is plain text; nothing here checks that it names an existing file.
        /// </summary>
        private string standardFile;
        private string standardUnit;
        private string standardPerson;
        private string standardTel;
        /// <summary>
        /// STANDARD_NO and STANDARD_TEL are strings, so leading zeros and separators are kept
        /// exactly as assigned.
        /// </summary>
        private string standardNo;
        private decimal recordId;

        public decimal ID
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        public string TITLE
        {
            get
            {
                return this.title;
            }
            set
            {
                this.title = value;
            }
        }

        public string STANDARD_FILE
        {
            get
            {
                return this.standardFile;
            }
            set
            {
                this.standardFile = value;
            }
        }

        public string STANDARD_UNIT
        {
            get
            {
                return this.standardUnit;
            }
            set
            {
                this.standardUnit = value;
            }
        }

        public string STANDARD_PERSON
        {
            get
            {
                return this.standardPerson;
            }
            set
            {
                this.standardPerson = value;
            }
        }

        public string STANDARD_TEL
        {
            get
            {
                return this.standardTel;
            }
            set
            {
                this.standardTel = value;
            }
        }

        public string STANDARD_NO
        {
            get
            {
                return this.standardNo;
            }
            set
            {
                this.standardNo = value;
            }
        }

        /// <summary>
        /// The property name record_id keeps its lowercase form, unlike the upper-case names beside
        /// it, so reflection or name-based binding must match that exact casing.
        /// </summary>
        public decimal record_id
        {
            get
            {
                return this.recordId;
            }
            set
            {
                this.recordId = value;
            }
        }
    }
}
