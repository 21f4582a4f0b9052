/*
 * Describes one laboratory record through twenty-two private fields, each wrapped by a public
 * property with a plain setter and getter. Nothing is computed, validated or linked: names,
 * contact details, counts, two dates and two decimal identifiers are kept exactly as assigned. An
 * instance starts with decimals at 0, strings at null and both dates at DateTime.MinValue, and is
 * meant to be filled field by field after construction.
 */
using System;

namespace PELVETRO.Model.OTHER
{
    /// <summary>
    /// Laboratory:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
   public   class Laboratory
    {
        #region 字段
        private decimal _laboratoryid;
        private string _laboratoryname;
        private string _laboratoryenglishname;
        private string _replyingunitname;
        private string _replyingunitpro;
        /// <summary>
        /// LaboratoryTypeId is a string even though LABORATORYID and RecordId are decimals, so
        /// comparing a type id with a numeric id needs an explicit conversion by the caller.
        /// </summary>
        private string _laboratorytypeid;
        /// <summary>
        /// BuildOverDate and ApprovalDate are non-nullable DateTime values, so a missing date
        /// cannot be told apart from one explicitly set to DateTime.MinValue.
        /// </summary>
        private DateTime _buildoverdate;
        private string _laboratoryreacher;
        /// <summary>
        /// AREA, TotalEquipment and TotalPersonNumber take any decimal, including negatives or
        /// fractions such as 12.5 persons, because the setters perform no range check.
        /// </summary>
        private decimal _area;
        private decimal _totalequipment;
        private decimal _totalpersonnumber;
        private string _addresscode;
        private string _postaddress;
        /// <summary>
        /// PostCode is held as text, so a code such as "010020" keeps its leading zero and all six
        /// characters, where a numeric type would read 10020.
        /// </summary>
        private string _postcode;
        private string _laboratoryurl;
        private string _laboratorylead;
        /// <summary>
        /// Telephone, e-mail and fax are free text here; no format is enforced, so any string,
        /// empty or null, is stored as given.
        /// </summary>
        private string _laboratorytelephone;
        private string _laboratoryemail;
        private string _laboratoryfax;
        private DateTime _approvaldate;
        private string _approvalunit;
        /// <summary>
        /// RecordId is a separate decimal from LABORATORYID; nothing in this class keeps the two
        /// related or unique.
        /// </summary>
        private decimal _recordid;
        public decimal LABORATORYID
        {
            set { _laboratoryid = value; }
            get { return _laboratoryid; }
        }
        public string LABORATORYNAME
        {
            set { _laboratoryname = value; }
            get { return _laboratoryname; }
        }
        public string LaboratoryEnglishName
        {
            set { _laboratoryenglishname = value; }
            get { return _laboratoryenglishname; }
        }
        public string ReplyingUnitName
        {
            set { _replyingunitname = value; }
            get { return _replyingunitname; }
        }
        public string ReplyingUnitPro
        {
            set { _replyingunitpro = value; }
            get { return _replyingunitpro; }
        }
        public string LaboratoryTypeId
        {
            set { _laboratorytypeid = value; }
            get { return _laboratorytypeid; }
        }
        public DateTime BuildOverDate
        {
            set { _buildoverdate = value; }
            get { return _buildoverdate; }
        }
        public string LaboratoryReacher
        {
            set { _laboratoryreacher = value; }
            get { return _laboratoryreacher; }
        }
        public decimal AREA
        {
            set { _area = value; }
            get { return _area; }
        }
        public decimal TotalEquipment
        {
            set { _totalequipment = value; }
            get { return _totalequipment; }
        }
        public decimal TotalPersonNumber
        {
            set { _totalpersonnumber = value; }
            get { return _totalpersonnumber; }
        }
        public string AddressCode
        {
            set { _addresscode = value; }
            get { return _addresscode; }
        }
        public string PostAddress
        {
            set { _postaddress = value; }
            get { return _postaddress; }
        }
        public string PostCode
        {
            set { _postcode = value; }
            get { return _postcode; }
        }
        public string LaboratoryUrl
        {
            set { _laboratoryurl = value; }
            get { return _laboratoryurl; }
        }
        public string LaboratoryLead
        {
            set { _laboratorylead = value; }
            get { return _laboratorylead; }
        }
        public string LaboratoryTelephone
        {
            set { _laboratorytelephone = value; }
            get { return _laboratorytelephone; }
        }
        public string LaboratoryEmail
        {
            set { _laboratoryemail = value; }
            get { return _laboratoryemail; }
        }
        public string LaboratoryFax
        {
            set { _laboratoryfax = value; }
            get { return _laboratoryfax; }
        }
        public DateTime ApprovalDate
        {
            set { _approvaldate = value; }
            get { return _approvaldate; }
        }
        public string ApprovalUnit
        {
            set { _approvalunit = value; }
            get { return _approvalunit; }
        }
        public decimal RecordId
        {
            set { _recordid = value; }
            get { return _recordid; }
        }
        #endregion
    }
}
