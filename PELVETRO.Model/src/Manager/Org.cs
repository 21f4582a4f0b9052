/*
 * Holds one organization's registration record as serializable fields: identity, contact, bank
 * account and audit details, each behind a plain get/set property. The class does no validation
 * and computes nothing, so every value is returned exactly as it was assigned. Numeric ids are
 * decimal and default to 0, strings default to null and dates to DateTime.MinValue, so a freshly
 * constructed Org cannot be told apart from one whose fields were deliberately set to those
 * values.
 */
using System;

namespace PELVETRO.Model.Manager
{
    [Serializable]
    public class Org
    {
        private decimal _OrgSid;
        /// <summary>
        /// Refers to another organization only by number, with no object reference, so looking up
        /// or checking the linked record is up to the caller; 0 is also what an unset value reads
        /// as.
        /// </summary>
        private decimal _OrgPsid;
        private string _OrgName;
        private string _OrgProperty;
        private string _ManageDep;
        private string _OrgCode;
        private string _ArtificialPerson;
        private string _ADDRESS;
        private string _PostCode;
        /// <summary>
        /// The contact is stored twice, as a display name and as a numeric id in _ContactPersonSid;
        /// neither setter updates the other, so the two can disagree if only one is changed.
        /// </summary>
        private string _ContactPerson;
        private decimal _ContactPersonSid;
        private string _FAX;
        private string _TEL;
        private string _EMAIL;
        private string _AccountName;
        /// <summary>
        /// The account number is kept as a string, so leading zeros and any separators stay exactly
        /// as given instead of being lost to a numeric conversion.
        /// </summary>
        private string _BankAccount;
        private string _BANK;
        private string _RegType;
        /// <summary>
        /// The registering and auditing people are numeric ids, while the matching audit result and
        /// opinion are free text; nothing links RECORDER to RecordDate or AUDITOR to AuditResult,
        /// so callers set each pair together.
        /// </summary>
        private decimal _RECORDER;
        /// <summary>
        /// Reads as DateTime.MinValue when never assigned.
        /// </summary>
        private DateTime _RecordDate;
        /// <summary>
        /// Any string is accepted; the set of possible audit results is not defined in this class.
        /// </summary>
        private string _AuditResult;
        private decimal _AUDITOR;
        private string _AuditOpinion;
        /// <summary>
        /// Kept apart from TEL; both are strings with no format check.
        /// </summary>
        private string _MOBILE;

        /// <summary>
        /// SID
        /// </summary>
        public decimal OrgSid
        {
            get { return _OrgSid; }
            set { _OrgSid = value; }
        }
        /// <summary>
        /// 所属机构SID
        /// </summary>
        public decimal OrgPsid
        {
            get { return _OrgPsid; }
            set { _OrgPsid = value; }
        }
        /// <summary>
        /// 机构名称
        /// </summary>
        public string OrgName
        {
            get { return _OrgName; }
            set { _OrgName = value; }
        }
        /// <summary>
        /// 机构性质
        /// </summary>
        public string OrgProperty
        {
            get { return _OrgProperty; }
            set { _OrgProperty = value; }
        }
        /// <summary>
        /// 主管部门
        /// </summary>
        public string ManageDep
        {
            get { return _ManageDep; }
            set { _ManageDep = value; }
        }
        /// <summary>
        /// 机构代码
        /// </summary>
        public string OrgCode
        {
            get { return _OrgCode; }
            set { _OrgCode = value; }
        }
        /// <summary>
        /// 法人
        /// </summary>
        public string ArtificialPerson
        {
            get { return _ArtificialPerson; }
            set { _ArtificialPerson = value; }
        }
        /// <summary>
        /// 地址
        /// </summary>
        public string ADDRESS
        {
            get { return _ADDRESS; }
            set { _ADDRESS = value; }
        }
        /// <summary>
        /// 邮编
        /// </summary>
        public string PostCode
        {
            get { return _PostCode; }
            set { _PostCode = value; }
        }
        /// <summary>
        /// 联系人
        /// </summary>
        public string ContactPerson
        {
            get { return _ContactPerson; }
            set { _ContactPerson = value; }
        }
        /// <summary>
        /// 联系人SID
        /// </summary>
        public decimal ContactPersonSid
        {
            get { return _ContactPersonSid; }
            set { _ContactPersonSid = value; }
        }
        /// <summary>
        /// 传真
        /// </summary>
        public string FAX
        {
            get { return _FAX; }
            set { _FAX = value; }
        }
        /// <summary>
        /// 电话
        /// </summary>
        public string TEL
        {
            get { return _TEL; }
            set { _TEL = value; }
        }
        /// <summary>
        /// Email
        /// </summary>
        public string EMAIL
        {
            get { return _EMAIL; }
            set { _EMAIL = value; }
        }
        /// <summary>
        /// 账户名称
        /// </summary>
        public string AccountName
        {
            get { return _AccountName; }
            set { _AccountName = value; }
        }
        /// <summary>
        /// 银行帐号
        /// </summary>
        public string BankAccount
        {
            get { return _BankAccount; }
            set { _BankAccount = value; }
        }
        /// <summary>
        /// 银行名称
        /// </summary>
        public string BANK
        {
            get { return _BANK; }
            set { _BANK = value; }
        }
        /// <summary>
        /// 注册类型
        /// </summary>
        public string RegType
        {
            get { return _RegType; }
            set { _RegType = value; }
        }
        /// <summary>
        /// 注册人
        /// </summary>
        public decimal RECORDER
        {
            get { return _RECORDER; }
            set { _RECORDER = value; }
        }
        /// <summary>
        /// 注册日期
        /// </summary>
        public DateTime RecordDate
        {
            get { return _RecordDate; }
            set { _RecordDate = value; }
        }
        /// <summary>
        /// 审核结果
        /// </summary>
        public string AuditResult
        {
            get { return _AuditResult; }
            set { _AuditResult = value; }
        }
        /// <summary>
        /// 审核人
        /// </summary>
        public decimal AUDITOR
        {
            get { return _AUDITOR; }
            set { _AUDITOR = value; }
        }
        /// <summary>
        /// 审核意见
        /// </summary>
        public string AuditOpinion
        {
            get { return _AuditOpinion; }
            set { _AuditOpinion = value; }
        }
        /// <summary>
        /// 移动电话
        /// </summary>
        public string MOBILE
        {
            get { return _MOBILE; }
            set { _MOBILE = value; }
        }
    }
}
