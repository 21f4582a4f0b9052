/*
 * Models one docking message with thirteen fields declared in one region and their properties in
 * another, each getter returning and each setter storing its field with no checks. CONTENT is
 * typed object, so it holds whatever value is assigned and readers must cast it back. State-like
 * values such as CheckState and IsDocking are kept as strings, so any text, including null, is
 * accepted for them.
 */
using System;

namespace PELVETRO.Model.ResultZH
{
    public class DockingMessageJion
    {
        #region 字段
        private decimal _djid;
        private decimal _itemid;
        private string _itemtype;
        /// <summary>
        /// Because _content is object, a value type assigned to CONTENT is boxed, and a reader that
        /// casts it to the wrong type gets an InvalidCastException at the cast, not at assignment.
        /// </summary>
        private object _content;
        private string _linker;
        private string _unitname;
        private string _telephone;
        private string _mobile;
        private string _email;
        private string _username;
        /// <summary>
        /// PUBTIME is a non-nullable DateTime, defaulting to DateTime.MinValue when never set.
        /// </summary>
        private DateTime _pubtime;
        /// <summary>
        /// CheckState is a string here, while JobInfo keeps CHECKSTATE as a decimal, so values
        /// moved between the two classes need conversion.
        /// </summary>
        private string _checkstate;
        /// <summary>
        /// IsDocking is a string, not a bool, so any text is stored and callers decide how to read
        /// it.
        /// </summary>
        private string _isdocking;
        #endregion

        #region 属性
        public decimal DJID
        {
            get { return _djid; }
            set { _djid = value; }
        }
        public decimal ItemId
        {
            get { return _itemid; }
            set { _itemid = value; }
        }
        public string ItemType
        {
            get { return _itemtype; }
            set { _itemtype = value; }
        }
        public object CONTENT
        {
            get { return _content; }
            set { _content = value; }
        }
        public string LINKER
        {
            get { return _linker; }
            set { _linker = value; }
        }
        public string UnitName
        {
            get { return _unitname; }
            set { _unitname = value; }
        }
        public string TELEPHONE
        {
            get { return _telephone; }
            set { _telephone = value; }
        }
        public string MOBILE
        {
            get { return _mobile; }
            set { _mobile = value; }
        }
        public string EMAIL
        {
            get { return _email; }
            set { _email = value; }
        }
        public string USERNAME
        {
            get { return _username; }
            set { _username = value; }
        }
        public DateTime PUBTIME
        {
            get { return _pubtime; }
            set { _pubtime = value; }
        }
        public string CheckState
        {
            get { return _checkstate; }
            set { _checkstate = value; }
        }
        public string IsDocking
        {
            get { return _isdocking; }
            set { _isdocking = value; }
        }
        #endregion
    }
}
