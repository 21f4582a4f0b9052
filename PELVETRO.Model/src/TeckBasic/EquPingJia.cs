/*
 * Holds one record tied by EquSid to another record, with text content, a date and two string
 * fields, each a property over its own field declared just above it.
 */
using System;

namespace PELVETRO.Model.TeckBasic
{
    /// <summary>
    /// EquPingJia实体类
    /// </summary>
    [Serializable]
    public class EquPingJia
    {
        private decimal _sid;
        public decimal SID
        {
            get { return _sid; }
            set { _sid = value; }
        }        

        private decimal _equsid;
        public decimal EquSid
        {
            get { return _equsid; }
            set { _equsid = value; }
        }        

        private string _content;
        public string CONTENT
        {
            get { return _content; }
            set { _content = value; }
        }        

        /// <summary>
        /// RQ is a DateTime, so it reads DateTime.MinValue until assigned; SFXS is a free string
        /// and accepts any value.
        /// </summary>
        private DateTime _rq;
        public DateTime RQ
        {
            get { return _rq; }
            set { _rq = value; }
        }        

        private string _pjr;
        public string PJR
        {
            get { return _pjr; }
            set { _pjr = value; }
        }        

        private string _sfxs;
        public string SFXS
        {
            get { return _sfxs; }
            set { _sfxs = value; }
        }        

    }
}
