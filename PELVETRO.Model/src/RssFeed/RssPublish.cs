/*
 * Holds one publish record of four decimal values and a date. Each property is a direct wrapper
 * over its private field.
 */
using System;

namespace PELVETRO.Model.RssFeed
{
    /// <summary>
    /// 订阅发布实体类
    /// </summary>
    public class RssPublish
    {
        private decimal _id;
        private decimal _cid;
        private decimal _feedid;
        private DateTime _gatdate;
        /// <summary>
        /// MAXITEMID is only stored: the class never compares or raises it, so keeping it current
        /// is up to the caller.
        /// </summary>
        private decimal _maxitemid;

        /// <summary>
        /// ID
        /// </summary>
        public decimal ID
        {
            // Setters come before getters in these properties; the order has no effect on
            // behaviour.
            set { _id = value; }
            get { return _id; }
        }

        /// <summary>
        /// CID
        /// </summary>
        public decimal CID
        {
            set { _cid = value; }
            get { return _cid; }
        }

        /// <summary>
        /// FEEDID
        /// </summary>
        public decimal FEEDID
        {
            set { _feedid = value; }
            get { return _feedid; }
        }

        /// <summary>
        /// GATDATE
        /// </summary>
        public DateTime GATDATE
        {
            set { _gatdate = value; }
            get { return _gatdate; }
        }
        /// <summary>
        /// MAXITEMID
        /// </summary>
        public decimal MAXITEMID
        {
            set { _maxitemid = value; }
            get { return _maxitemid; }
        }
    }
}
