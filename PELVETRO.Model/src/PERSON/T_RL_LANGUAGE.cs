/*
 * Holds one language exam record as plain mutable state: a decimal key, four free-text strings and
 * an exam date. Each is exposed through a property that reads and writes its own private field
 * without checks.
 */
using System;

namespace PELVETRO.Model.PERSON
{
    /// <summary>
    /// 外语应试情况实体类
    /// </summary> 
    public class T_RL_LANGUAGE
    {
        /// <summary>
        /// SID stays 0 until set, since decimal fields default to zero, and nothing here assigns
        /// it.
        /// </summary>
        private decimal _sid;
        private string _language;
        private string _proficiency;
        /// <summary>
        /// If it is never set, ExamDate returns default(DateTime), which is DateTime.MinValue, not
        /// null. Callers cannot tell a missing date from that value.
        /// </summary>
        private DateTime _examdate;
        private string _languagecertificate1;
        private string _langcertificateauthority;
        /// <summary>
        /// SID
        /// </summary>
        public decimal SID
        {
            get { return _sid; }
            set { _sid = value; }
        }
        /// <summary>
        /// LANGUAGE
        /// </summary>
        public string LANGUAGE
        {
            get { return _language; }
            set { _language = value; }
        }
        /// <summary>
        /// PROFICIENCY
        /// </summary>
        public string PROFICIENCY
        {
            get { return _proficiency; }
            set { _proficiency = value; }
        }
        /// <summary>
        /// ExamDate
        /// </summary>
        public DateTime ExamDate
        {
            get { return _examdate; }
            set { _examdate = value; }
        }
        /// <summary>
        /// LanguageCertificate1
        /// </summary>
        public string LanguageCertificate1
        {
            get { return _languagecertificate1; }
            set { _languagecertificate1 = value; }
        }
        /// <summary>
        /// LangCertificateAuthority
        /// </summary>
        public string LangCertificateAuthority
        {
            get { return _langcertificateauthority; }
            set { _langcertificateauthority = value; }
        }
    }
}
