/*
 * Holds one user record as a serializable bag of values: identity and contact strings, birth,
 * record and audit dates, and three decimal identifiers. Every property is a plain pass-through to
 * a private field, so nothing here trims, validates or links values, and no rule such as which
 * audit fields go together is kept by this class. Unset strings stay null, decimals stay 0 and
 * DateTime fields stay DateTime.MinValue, so code reading a fresh instance must treat those
 * defaults as "not set".
 */
using System;

namespace PELVETRO.Model.Manager
{
   /// <summary>
   /// The runtime formatters driven by this attribute (binary and SOAP) write private fields by
   /// name, not properties, so renaming or retyping any underscore field changes the serialized
   /// form and can stop older serialized data from loading.
   /// </summary>
   [Serializable]
    public  class UserDetail
    {
       /// <summary>
       /// Decimal identifier; it defaults to 0, which cannot be told apart from a real 0 key
       /// because the type is not nullable.
       /// </summary>
       private decimal _SID;
        /// <summary>
        /// SID
        /// </summary>
        public decimal SID
        {
            get { return _SID; }
            set { _SID = value; }
        }

        private string _USERNAME;
        /// <summary>
        /// USERNAME
        /// </summary>
        public string USERNAME
        {
            get { return _USERNAME; }
            set { _USERNAME = value; }
        }

        private string _SEX;
        /// <summary>
        /// SEX
        /// </summary>
        public string SEX
        {
            get { return _SEX; }
            set { _SEX = value; }
        }

        /// <summary>
        /// Value type: a missing birthday cannot be null and reads as DateTime.MinValue unless
        /// something is assigned.
        /// </summary>
        private DateTime _BIRTHDAY;
        /// <summary>
        /// BIRTHDAY
        /// </summary>
        public DateTime BIRTHDAY
        {
            get { return _BIRTHDAY; }
            set { _BIRTHDAY = value; }
        }

        private string _NATIVEPLACE;
        /// <summary>
        /// NATIVEPLACE
        /// </summary>
        public string NATIVEPLACE
        {
            get { return _NATIVEPLACE; }
            set { _NATIVEPLACE = value; }
        }

        private string _NATION;
        /// <summary>
        /// NATION
        /// </summary>
        public string NATION
        {
             get { return _NATION; }
            set { _NATION = value; }
        }

        private string _ZJMM;
        /// <summary>
        /// ZJMM
        /// </summary>
        public string ZJMM
        {
             get { return _ZJMM; }
            set { _ZJMM = value; }
        }

        private string _HEADSHIP;
        /// <summary>
        /// HEADSHIP
        /// </summary>
        public string HEADSHIP
        {
            get { return _HEADSHIP; }
            set { _HEADSHIP = value; }
        }

        private string _DISTINCTION;
        /// <summary>
        /// DISTINCTION
        /// </summary>
        public string DISTINCTION
        {
             get { return _DISTINCTION; }
            set { _DISTINCTION = value; }
        }

        /// <summary>
        /// TELEPHONE, MOBILE, FAX and EMAIL are plain strings with no format check, so any text or
        /// null passes through unchanged.
        /// </summary>
        private string _TELEPHONE;
        /// <summary>
        /// TELEPHONE
        /// </summary>
        public string TELEPHONE
        {
             get { return _TELEPHONE; }
            set { _TELEPHONE = value; }
        }

        private string _MOBILE;
        /// <summary>
        /// MOBILE
        /// </summary>
        public string MOBILE
        {
            get { return _MOBILE; }
            set { _MOBILE = value; }
        }

        private string _FAX;
        /// <summary>
        /// FAX
        /// </summary>
        public string FAX
        {
            get { return _FAX; }
            set { _FAX = value; }
        }

        private string _EMAIL;
        /// <summary>
        /// EMAIL
        /// </summary>
        public string EMAIL
        {
            get { return _EMAIL; }
            set { _EMAIL = value; }
        }

        private string _PHOTO;
        /// <summary>
        /// PHOTO
        /// </summary>
        public string PHOTO
        {
            get { return _PHOTO; }
            set { _PHOTO = value; }
        }

        /// <summary>
        /// DutyFlag has no doc comment; like the other text fields it is a free-form string with no
        /// allowed-value check.
        /// </summary>
        private string _DutyFlag;

        public string DutyFlag
        {
            get { return _DutyFlag; }
            set { _DutyFlag = value; }
        }
        private string _CorpName;
        /// <summary>
        /// CorpName
        /// </summary>
        public string CorpName
        {
            get { return _CorpName; }
            set { _CorpName = value; }
        }

        private string _DEPARTMENT;
        /// <summary>
        /// DEPARTMENT
        /// </summary>
        public string DEPARTMENT
        {
             get { return _DEPARTMENT; }
            set { _DEPARTMENT = value; }
        }

        private string _CertificateType;
        /// <summary>
        /// CertificateType
        /// </summary>
        public string CertificateType
        {
             get { return _CertificateType; }
            set { _CertificateType = value; }
        }

        private string _CertificateNo;
        /// <summary>
        /// CertificateNo
        /// </summary>
        public string CertificateNo
        {
            get { return _CertificateNo; }
            set { _CertificateNo = value; }
        }

        private string _GRADE;
        /// <summary>
        /// GRADE
        /// </summary>
        public string GRADE
        {
            get { return _GRADE; }
            set { _GRADE = value; }
        }

        private string _SPECIALITY;
        /// <summary>
        /// SPECIALITY
        /// </summary>
        public string SPECIALITY
        {
            get { return _SPECIALITY; }
            set { _SPECIALITY = value; }
        }

        /// <summary>
        /// RecordDate, like AuditDate and BIRTHDAY, is a non-nullable DateTime, so an unset value
        /// is DateTime.MinValue, not null.
        /// </summary>
        private DateTime _RecordDate;
        /// <summary>
        /// RecordDate
        /// </summary>
        public DateTime RecordDate
        {
             get { return _RecordDate; }
            set { _RecordDate = value; }
        }

        /// <summary>
        /// STATE is kept as a string, so any text, including null or empty, is accepted and no set
        /// of states is enforced here.
        /// </summary>
        private string _STATE;
        /// <summary>
        /// STATE
        /// </summary>
        public string STATE
        {
            get { return _STATE; }
            set { _STATE = value; }
        }

        private string _RegisterType;
        /// <summary>
        /// RegisterType
        /// </summary>
        public string RegisterType
        {
             get { return _RegisterType; }
            set { _RegisterType = value; }
        }

        /// <summary>
        /// AuditOpinion, AuditRes, AuditUserid and AuditDate are four separate fields; setting one
        /// does not set or clear the others, so a partly filled audit is possible.
        /// </summary>
        private string _AuditOpinion;
        /// <summary>
        /// AuditOpinion
        /// </summary>
        public string AuditOpinion
        {
             get { return _AuditOpinion; }
            set { _AuditOpinion = value; }
        }

        private string _AuditRes;
        /// <summary>
        /// AuditRes
        /// </summary>
        public string AuditRes
        {
             get { return _AuditRes; }
            set { _AuditRes = value; }
        }

        /// <summary>
        /// Decimal, like SID and OrgSid, so an unassigned audit user reads as 0.
        /// </summary>
        private decimal _AuditUserid;
        /// <summary>
        /// AuditUserid
        /// </summary>
        public decimal AuditUserid
        {
             get { return _AuditUserid; }
            set { _AuditUserid = value; }
        }
        
        private DateTime _AuditDate;
        /// <summary>
        /// AuditDate
        /// </summary>
        public DateTime AuditDate
        {
            get { return _AuditDate; }
            set { _AuditDate = value; }
        }

        /// <summary>
        /// OrgSid is the last field; being decimal it defaults to 0 when never assigned.
        /// </summary>
        private decimal _OrgSid;
        /// <summary>
        /// OrgSid
        /// </summary>
        public decimal OrgSid
        {
             get { return _OrgSid; }
            set { _OrgSid = value; }
        } 

    }
}
