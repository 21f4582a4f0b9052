/*
 * Holds the values of one CertificateIdent record as plain data; ten properties pass their private
 * fields through unchanged, and four of them are typed as object so they accept values of any
 * type.
 */
namespace PELVETRO.Model.Result
{
    using System;

    public class CertificateIdent
    {
        /// <summary>
        /// IDENTID and SID are separate decimal keys that both read 0 until set; nothing here
        /// relates SID to the SID of an Apply or checks either one.
        /// </summary>
        private decimal identId;
        private decimal sid;
        private string certificateNo;
        private string authority;
        private DateTime approvalDate;
        /// <summary>
        /// These four object fields take any value, such as a string or a byte array; readers must
        /// cast, and a cast to the wrong type throws InvalidCastException at run time.
        /// </summary>
        private object prospectMeasure;
        private object technicalLiterature;
        private object testReport;
        private object opinion;
        private string fileUrl;

        public decimal IDENTID
        {
            get
            {
                return this.identId;
            }
            set
            {
                this.identId = value;
            }
        }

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

        public string CertificateNo
        {
            get
            {
                return this.certificateNo;
            }
            set
            {
                this.certificateNo = value;
            }
        }

        public string AUTHORITY
        {
            get
            {
                return this.authority;
            }
            set
            {
                this.authority = value;
            }
        }

        public DateTime ApprovalDate
        {
            get
            {
                return this.approvalDate;
            }
            set
            {
                this.approvalDate = value;
            }
        }

        /// <summary>
        /// The getter hands back the stored reference, not a copy, so changing a mutable object
        /// obtained here changes what the instance holds.
        /// </summary>
        public object ProspectMeasure
        {
            get
            {
                return this.prospectMeasure;
            }
            set
            {
                this.prospectMeasure = value;
            }
        }

        public object TechnicalLiterature
        {
            get
            {
                return this.technicalLiterature;
            }
            set
            {
                this.technicalLiterature = value;
            }
        }

        public object TestReport
        {
            get
            {
                return this.testReport;
            }
            set
            {
                this.testReport = value;
            }
        }

        public object OPINION
        {
            get
            {
                return this.opinion;
            }
            set
            {
                this.opinion = value;
            }
        }

        /// <summary>
        /// FILEURL is plain text; nothing here checks its format or that it points anywhere.
        /// </summary>
        public string FILEURL
        {
            get
            {
                return this.fileUrl;
            }
            set
            {
                this.fileUrl = value;
            }
        }
    }
}
