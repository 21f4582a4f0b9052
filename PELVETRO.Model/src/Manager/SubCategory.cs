/*
 * Holds one row as six fields behind get/set properties with no logic; the Serializable attribute
 * makes its private fields, and their names, part of any field-based serialized form.
 */
using System;

namespace PELVETRO.Model.Manager{
    /// <summary>
    /// Sub_Category:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class SubCategory
    {
        public SubCategory()
        { }
        #region Model
        private decimal _sid;
        private decimal _usersid;
        private decimal _categorysid;
        /// <summary>
        /// FLAG is free text, and no set of allowed values is enforced.
        /// </summary>
        private string _flag;
        /// <summary>
        /// StartDate and EndDate are stored independently, with no check that EndDate follows
        /// StartDate; if unset, both read as DateTime.MinValue.
        /// </summary>
        private DateTime _startdate;
        private DateTime _enddate;
        public decimal SID
        {
            set { _sid = value; }
            get { return _sid; }
        }
        public decimal UserSid
        {
            set { _usersid = value; }
            get { return _usersid; }
        }
        public decimal CategorySid
        {
            set { _categorysid = value; }
            get { return _categorysid; }
        }
        public string FLAG
        {
            set { _flag = value; }
            get { return _flag; }
        }
        public DateTime StartDate
        {
            set { _startdate = value; }
            get { return _startdate; }
        }
        public DateTime EndDate
        {
            set { _enddate = value; }
            get { return _enddate; }
        }
        #endregion Model

    }
}
