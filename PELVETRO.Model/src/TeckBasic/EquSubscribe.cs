/*
 * Holds one reservation request against the record named by EquSid: a time window, the requester's
 * department and contact details, the intended use and requirements, and a free-text flag. The
 * class is marked Serializable, and each property directly wraps the private field declared just
 * above it, so the field names are part of the serialized form.
 */
using System;

namespace PELVETRO.Model.TeckBasic
{
    /// <summary>
    /// EquSubscribe实体类
    /// </summary>
    [Serializable]
    public class EquSubscribe
    {
        private decimal _sid;
        public decimal SID
        {
            get { return _sid; }
            set { _sid = value; }
        }        

       //设备ID
        private decimal _equsid;
        /// <summary>
        /// 设备ID
        /// </summary>
        public decimal EquSid
        {
            get { return _equsid; }
            set { _equsid = value; }
        }        

       //开始时间
        private DateTime _startdate;
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartDate
        {
            // StartDate and EndDate are stored independently and default to DateTime.MinValue. An
            // EndDate before StartDate is stored without complaint, so any overlap or ordering
            // rule has to be checked by the caller.
            get { return _startdate; }
            set { _startdate = value; }
        }        

       //结束时间
        private DateTime _enddate;
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndDate
        {
            get { return _enddate; }
            set { _enddate = value; }
        }        

       //预约人
        private string _yuyueren;
        /// <summary>
        /// 预约人
        /// </summary>
        public string YUYUEREN
        {
            get { return _yuyueren; }
            set { _yuyueren = value; }
        }        

       //部门
        private string _department;
        /// <summary>
        /// 部门
        /// </summary>
        public string DEPARTMENT
        {
            get { return _department; }
            set { _department = value; }
        }        

        /// <summary>
        /// Phone, email, zip and address are plain strings with no format checks; an empty string
        /// and null are both kept as given.
        /// </summary>
        private string _phone;
        public string PHONE
        {
            get { return _phone; }
            set { _phone = value; }
        }        

        private string _email;
        public string EMAIL
        {
            get { return _email; }
            set { _email = value; }
        }        

        private string _zip;
        public string ZIP
        {
            get { return _zip; }
            set { _zip = value; }
        }        

        private string _address;
        public string ADDRESS
        {
            get { return _address; }
            set { _address = value; }
        }        

        private string _use;
        public string USE
        {
            get { return _use; }
            set { _use = value; }
        }        

        private string _require;
        public string REQUIRE
        {
            get { return _require; }
            set { _require = value; }
        }        

        /// <summary>
        /// FLAG is a string rather than a bool or an enum, so its meaning rests on the exact text
        /// that callers agree on.
        /// </summary>
        private string _flag;
        public string FLAG
        {
            get { return _flag; }
            set { _flag = value; }
        }        

    }
}
