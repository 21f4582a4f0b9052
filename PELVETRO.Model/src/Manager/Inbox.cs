/*
 * Holds one inbox message record as a serializable set of fields, each exposed unchanged through a
 * get/set property with no validation and no derived values. Nothing in the class ties the fields
 * to each other, so keeping the sender id in step with the sender name, or ReadDate in step with
 * ReadFlag, is left to the code that fills the object.
 */
using System;

namespace PELVETRO.Model.Manager
{
    [Serializable]
    public class Inbox
    {
        private decimal _SID;
        private decimal _UserSid;
        private string _TITLE;
        /// <summary>
        /// Typed as object, so any value can be stored here; because the class is [Serializable],
        /// binary serialization throws if the stored object's type is not itself serializable.
        /// </summary>
        private object _CONTENT;
        private string _ATTACHMENT;
        private DateTime _InDate;
        /// <summary>
        /// DateTime is a value type, so a record whose read date was never assigned holds
        /// DateTime.MinValue here, not null.
        /// </summary>
        private DateTime _ReadDate;
        private decimal _FromUser;
        private string _FromUserName;
        /// <summary>
        /// Both flags are plain strings and any text is accepted, so the encoding of the read and
        /// deleted states is set by whatever code writes them.
        /// </summary>
        private string _ReadFlag;
        private string _DeleteFlag;

        public decimal SID
        {
            get { return _SID; }
            set { _SID = value; }
        }
        /// <summary>
        /// 用户编号
        /// </summary>
        public decimal UserSid
        {
            get { return _UserSid; }
            set { _UserSid = value; }
        }
        /// <summary>
        /// 短信标题
        /// </summary>
        public string TITLE
        {
            get { return _TITLE; }
            set { _TITLE = value; }
        }
        /// <summary>
        /// 短信内容
        /// </summary>
        public object CONTENT
        {
            get { return _CONTENT; }
            set { _CONTENT = value; }
        }
        /// <summary>
        /// 附件
        /// </summary>
        public string ATTACHMENT
        {
            get { return _ATTACHMENT; }
            set { _ATTACHMENT = value; }
        }
        /// <summary>
        /// 发送日期
        /// </summary>
        public DateTime InDate
        {
            get { return _InDate; }
            set { _InDate = value; }
        }
        /// <summary>
        /// 阅读日期
        /// </summary>
        public DateTime ReadDate
        {
            get { return _ReadDate; }
            set { _ReadDate = value; }
        }
        /// <summary>
        /// 发件人
        /// </summary>
        public decimal FromUser
        {
            get { return _FromUser; }
            set { _FromUser = value; }
        }
        /// <summary>
        /// 发件人姓名
        /// </summary>
        public string FromUserName
        {
            get { return _FromUserName; }
            set { _FromUserName = value; }
        }
        /// <summary>
        /// 阅读标记
        /// </summary>
        public string ReadFlag
        {
            get { return _ReadFlag; }
            set { _ReadFlag = value; }
        }
        /// <summary>
        /// 删除标志
        /// </summary>
        public string DeleteFlag
        {
            get { return _DeleteFlag; }
            set { _DeleteFlag = value; }
        }
    }
}
