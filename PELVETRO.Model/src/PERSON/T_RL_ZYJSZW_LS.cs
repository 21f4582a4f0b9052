/*
 * Holds the values of one T_RL_ZYJSZW_LS record as plain data; its six properties pass their
 * private fields through unchanged, and the class is not marked [Serializable].
 */
namespace PELVETRO.Model.PERSON
{
    using System;

    public class T_RL_ZYJSZW_LS
    {
        private decimal sid;
        private string techniqueHeadship;
        /// <summary>
        /// An unassigned TechniqueHeadshipDate reads as DateTime.MinValue, because a DateTime
        /// cannot be null.
        /// </summary>
        private DateTime techniqueHeadshipDate;
        private string approvalAgency;
        private string methodReceiving;
        /// <summary>
        /// CertificateNum is text, so a value such as "007" keeps its leading zeros, which a
        /// numeric type would drop.
        /// </summary>
        private string certificateNum;

        /// <summary>
        /// SID is decimal and reads as 0 when never set; the class does not tie it to any other
        /// object.
        /// </summary>
        public decimal SID
        {
            get
            {
                return this.sid;
            }
            set
            {
                this.sid = value;
            }
        }

        public string TechniqueHeadship
        {
            get
            {
                return this.techniqueHeadship;
            }
            set
            {
                this.techniqueHeadship = value;
            }
        }

        public DateTime TechniqueHeadshipDate
        {
            get
            {
                return this.techniqueHeadshipDate;
            }
            set
            {
                this.techniqueHeadshipDate = value;
            }
        }

        public string ApprovalAgency
        {
            get
            {
                return this.approvalAgency;
            }
            set
            {
                this.approvalAgency = value;
            }
        }

        public string MethodReceiving
        {
            get
            {
                return this.methodReceiving;
            }
            set
            {
                this.methodReceiving = value;
            }
        }

        public string CertificateNum
        {
            get
            {
                return this.certificateNum;
            }
            set
            {
                this.certificateNum = value;
            }
        }
    }
}
