/*
 * Carries one row of data as ten private fields exposed through get/set properties, with no logic
 * of its own. Because the class is marked Serializable, field-based serializers such as
 * BinaryFormatter write the private underscore-named fields, so renaming them breaks reading of
 * instances serialized before the rename.
 */
using System;

namespace PELVETRO.Model.Manager
{
    /// <summary>
    /// Out_Box:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class Outbox
    {
        public Outbox()
        { }
        #region Model
        private decimal _sid;
        private decimal _usersid;
        private string _title;
        /// <summary>
        /// Typed as object, so any value is accepted and callers must cast on read; nothing
        /// constrains what is stored here.
        /// </summary>
        private object _content;
        private string _attachment;
        private DateTime _outdate;
        /// <summary>
        /// A non-nullable DateTime, so a date that was never assigned reads back as
        /// DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _readdate;
        private string _touser;
        private string _sendflag;
        private string _deleteflag;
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
        public string TITLE
        {
            set { _title = value; }
            get { return _title; }
        }
        public object CONTENT
        {
            set { _content = value; }
            get { return _content; }
        }
        public string ATTACHMENT
        {
            set { _attachment = value; }
            get { return _attachment; }
        }
        public DateTime OutDate
        {
            set { _outdate = value; }
            get { return _outdate; }
        }
        public DateTime ReadDate
        {
            set { _readdate = value; }
            get { return _readdate; }
        }
        public string ToUser
        {
            set { _touser = value; }
            get { return _touser; }
        }
        public string SendFlag
        {
            set { _sendflag = value; }
            get { return _sendflag; }
        }
        public string DeleteFlag
        {
            set { _deleteflag = value; }
            get { return _deleteflag; }
        }
        #endregion Model

    }
}
