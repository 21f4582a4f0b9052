/*
 * Holds one log row as seven fields behind get/set properties with no logic; because the class is
 * Serializable, its private field names belong to any field-based serialized form, so renaming
 * them affects stored data.
 */
using System;

namespace PELVETRO.Model.Manager
{
    /// <summary>
    /// Sys_Log:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class SysLog
    {
        public SysLog()
        { }
        #region Model
        private decimal _sid;
        private string _loglevel;
        /// <summary>
        /// EventType is a decimal while LogLevel is a string; neither setter validates or converts,
        /// so callers must agree on the values used.
        /// </summary>
        private decimal _eventtype;
        private string _content;
        /// <summary>
        /// If never set, LogDate reads as DateTime.MinValue.
        /// </summary>
        private DateTime _logdate;
        private string _loguserid;
        private string _userip;
        public decimal SID
        {
            set { _sid = value; }
            get { return _sid; }
        }
        public string LogLevel
        {
            set { _loglevel = value; }
            get { return _loglevel; }
        }
        public decimal EventType
        {
            set { _eventtype = value; }
            get { return _eventtype; }
        }
        public string CONTENT
        {
            set { _content = value; }
            get { return _content; }
        }
        public DateTime LogDate
        {
            set { _logdate = value; }
            get { return _logdate; }
        }
        public string LogUserid
        {
            set { _loguserid = value; }
            get { return _loguserid; }
        }
        public string UserIp
        {
            set { _userip = value; }
            get { return _userip; }
        }
        #endregion Model

    }
}
