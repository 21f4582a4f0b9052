/*
 * Holds one admin-type record as plain mutable data. Each of the twelve private fields has one
 * public property whose setter stores the value unchanged and whose getter returns it. There is no
 * constructor, validation or conversion, so callers fill and read the object property by property,
 * in any order. Until a property is set, its decimals read 0, its strings read null and AddDate
 * reads DateTime.MinValue.
 */
using System;

namespace PELVETRO.Model.Content
{
    /// <summary>
    /// Admin:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class Admin
    {
        #region 字段
        private decimal _adid;
        private decimal _sid;
        /// <summary>
        /// USERID is a string, while ADID and SID are decimals, and this class converts between
        /// neither kind, so a numeric user key must be turned into text before it is assigned here.
        /// </summary>
        private string _userid;
        private string _categorypower;
        private string _state;
        private string _truename;
        private string _fromer;
        private string _adminrole;
        private string _siteadmin;
        private string _categoryadmin;
        private string _adminadmin;
        /// <summary>
        /// DateTime is a value type, so AddDate is never null: an instance whose date was never set
        /// reports DateTime.MinValue instead of an absent value, and code that tests for "no date"
        /// has to compare against that.
        /// </summary>
        private DateTime _adddate;
        public decimal ADID
        {
            set { _adid = value; }
            get { return _adid; }
        }
        public decimal SID
        {
            set { _sid = value; }
            get { return _sid; }
        }
        public string USERID
        {
            set { _userid = value; }
            get { return _userid; }
        }
        public string CategoryPower
        {
            set { _categorypower = value; }
            get { return _categorypower; }
        }
        public string STATE
        {
            set { _state = value; }
            get { return _state; }
        }
        public string TrueName
        {
            set { _truename = value; }
            get { return _truename; }
        }
        public string FROMER
        {
            set { _fromer = value; }
            get { return _fromer; }
        }
        public string AdminRole
        {
            set { _adminrole = value; }
            get { return _adminrole; }
        }
        public string SiteAdmin
        {
            set { _siteadmin = value; }
            get { return _siteadmin; }
        }
        public string CategoryAdmin
        {
            set { _categoryadmin = value; }
            get { return _categoryadmin; }
        }
        public string AdminAdmin
        {
            set { _adminadmin = value; }
            get { return _adminadmin; }
        }
        public DateTime AddDate
        {
            set { _adddate = value; }
            get { return _adddate; }
        }
		#endregion
    }
}
