/*
 * Holds one unit's registration record as a plain data carrier: its identity, contact details,
 * bank account, registration state and audit outcome. Each public property reads and writes its
 * own private field directly, with no validation, conversion or shared state between properties.
 * Nothing in the class orders its calls, so callers may fill the properties in any order, and any
 * property left unset keeps its type's default.
 */
using System;

namespace PELVETRO.Model.Result
{
    /// <summary>
    /// 站点初始化单位数据实体类
    /// </summary>
    public class FirstUnit
    {
        /// <summary>
        /// The constructor sets nothing, so a new instance has 0 in every decimal property, null in
        /// every string property and DateTime.MinValue in RecordDate until a caller assigns them.
        /// </summary>
        public FirstUnit()
        {
        }

        /// <summary>
        /// The ID is a decimal, so an unassigned UnitId reads as 0 rather than null; code that
        /// needs to tell a missing ID apart from a real one must treat 0 as unset.
        /// </summary>
        private decimal _unitid;
        /// <summary>
        /// 单位ID
        /// </summary>
        public decimal UnitId
        {
            set { _unitid = value; }
            get { return _unitid; }
        }
        private decimal _sid;
        /// <summary>
        /// SID
        /// </summary>
        public decimal SID
        {
            set { _sid = value; }
            get { return _sid; }
        }
        private string _unitname;
        /// <summary>
        /// 单位名称
        /// </summary>
        public string UnitName
        {
            set { _unitname = value; }
            get { return _unitname; }
        }
        /// <summary>
        /// The backing field name differs from the property, so UnitCorporateCode is stored in
        /// _unitorganizationcode; renaming either one leaves the other unchanged.
        /// </summary>
        private string _unitorganizationcode;
        /// <summary>
        /// 单位组织机构代码
        /// </summary>
        public string UnitCorporateCode
        {
            set { _unitorganizationcode = value; }
            get { return _unitorganizationcode; }
        }
        private string _unitphone;
        /// <summary>
        /// 单位联系电话
        /// </summary>
        public string TelephoneNumber
        {
            set { _unitphone = value; }
            get { return _unitphone; }
        }
        private string _unitadress;
        /// <summary>
        /// 单位地址
        /// </summary>
        public string PostAddress
        {
            set { _unitadress = value; }
            get { return _unitadress; }
        }
        private string _unitpost;
        /// <summary>
        /// 单位邮政编码
        /// </summary>
        public string PostCode
        {
            set { _unitpost = value; }
            get { return _unitpost; }
        }
        private string _unitwebsite;
        /// <summary>
        /// 单位网站
        /// </summary>
        public string UnitWebsite
        {
            set { _unitwebsite = value; }
            get { return _unitwebsite; }
        }
        private string _unitfax;
        /// <summary>
        /// 单位传真
        /// </summary>
        public string FAX
        {
            set { _unitfax = value; }
            get { return _unitfax; }
        }
        /// <summary>
        /// UnitNature is stored in _unitproperty; the field and property names do not match.
        /// </summary>
        private string _unitproperty;
        /// <summary>
        /// 单位性质
        /// </summary>
        public string UnitNature
        {
            set { _unitproperty = value; }
            get { return _unitproperty; }
        }
        private string _unitlocation;
        /// <summary>
        /// 单位所在地
        /// </summary>
        public string LOCATION
        {
            set { _unitlocation = value; }
            get { return _unitlocation; }
        }
        /// <summary>
        /// AUTHORITIES is stored in _unitregister; the field and property names do not match.
        /// </summary>
        private string _unitregister;
        /// <summary>
        /// 单位主管部门
        /// </summary>
        public string AUTHORITIES
        {
            set { _unitregister = value; }
            get { return _unitregister; }
        }
        private string _contact;
        /// <summary>
        /// 单位联系人
        /// </summary>
        public string ContactPerson
        {
            set { _contact = value; }
            get { return _contact; }
        }
        private string _contactphone;
        /// <summary>
        /// 联系人电话
        /// </summary>
        public string ContactTelephone
        {
            set { _contactphone = value; }
            get { return _contactphone; }
        }
        private string _contactemail;
        /// <summary>
        /// 联系人邮件
        /// </summary>
        public string ContactEmail
        {
            set { _contactemail = value; }
            get { return _contactemail; }
        }
        private string _accountname;
        /// <summary>
        /// 账户名称
        /// </summary>
        public string AccountName
        {
            set { _accountname = value; }
            get { return _accountname; }
        }
        private string _account;
        /// <summary>
        /// 银行账号
        /// </summary>
        public string BankAccount
        {
            set { _account = value; }
            get { return _account; }
        }
        private string _bank;
        /// <summary>
        /// 开户银行
        /// </summary>
        public string BANK
        {
            set { _bank = value; }
            get { return _bank; }
        }
        /// <summary>
        /// OrgCode is a free string with no uniqueness or format check here; keeping one code per
        /// unit is left to whoever assigns it.
        /// </summary>
        private string _orgcode;
        /// <summary>
        /// 当单位登录系统为单位建立帐户时产生的帐户编码，用于内部唯一识别单位用
        /// </summary>
        public string OrgCode
        {
            set { _orgcode = value; }
            get { return _orgcode; }
        }
        /// <summary>
        /// RegType accepts any string; nothing here limits it to the registration and audit states
        /// named in its summary.
        /// </summary>
        private string _regtype;
        /// <summary>
        /// 单位注册审核状态(注册 、 审核通过 、审核不通过 )
        /// </summary>
        public string RegType
        {
            set { _regtype = value; }
            get { return _regtype; }
        }
        /// <summary>
        /// The recorder and auditor IDs are decimals, so each one reads as 0 when unset, in the
        /// same way as UnitId.
        /// </summary>
        private decimal _recorder;
        /// <summary>
        /// 录入人ID
        /// </summary>
        public decimal RECORDER
        {
            set { _recorder = value; }
            get { return _recorder; }
        }
        /// <summary>
        /// RecordDate is a non-nullable DateTime, so an unset date reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        private DateTime _recorddate;
        /// <summary>
        /// 录入日期
        /// </summary>
        public DateTime RecordDate
        {
            set { _recorddate = value; }
            get { return _recorddate; }
        }
        /// <summary>
        /// AuditResult is stored in the field named _approver, which holds the result text and not
        /// an approver's identity; the approver's ID is kept separately in AUDITOR.
        /// </summary>
        private string _approver;
        /// <summary>
        /// 审核结果
        /// </summary>
        public string AuditResult
        {
            set { _approver = value; }
            get { return _approver; }
        }
        private decimal _auditor;
        /// <summary>
        /// 审核人ID
        /// </summary>
        public decimal AUDITOR
        {
            set { _auditor = value; }
            get { return _auditor; }
        }
        /// <summary>
        /// AuditOpinion is stored in _auditadvice, the last field of the class; like every other
        /// string field it stays null until a caller sets it.
        /// </summary>
        private string _auditadvice;
        /// <summary>
        /// 审核意见
        /// </summary>
        public string AuditOpinion
        {
            set { _auditadvice = value; }
            get { return _auditadvice; }
        }
    }
}
