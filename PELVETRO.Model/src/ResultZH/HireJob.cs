/*
 * Describes one job posting as seventeen independent fields: seven decimals, eight strings and two
 * DateTime values. Properties use upper-case or Pascal-case names and read and write the matching
 * private field directly. Objects can therefore be filled field by field in any order, and no
 * property depends on another.
 */
using System;

namespace PELVETRO.Model.ResultZH
{
    /// <summary>
    /// 招聘职位实体类
    /// </summary> 
    public class HireJob
    {
        private decimal _itemid;
        private decimal _comid;
        private string _positionname;
        private string _naturework;
        /// <summary>
        /// PUBDATE and EFFECTIVEDATE are checked against nothing, so an effective date earlier than
        /// the publish date is stored as given. Both default to DateTime.MinValue.
        /// </summary>
        private DateTime _pubdate;
        private DateTime _effectivedate;
        private string _workaddress;
        /// <summary>
        /// WORKAGE is a string, not a number, so any text is accepted, and a numeric comparison
        /// needs the caller to parse it first.
        /// </summary>
        private string _workage;
        /// <summary>
        /// PEOPLE is a decimal, so it can hold fractional or negative values such as 2.5 or -1.
        /// Nothing here restricts it to whole counts.
        /// </summary>
        private decimal _people;
        private string _professional;
        private string _treatmentlevel;
        private string _education;
        /// <summary>
        /// DESCRIPTION has no length limit here, and strings are stored as given, null included.
        /// </summary>
        private string _description;
        /// <summary>
        /// HITS and COMMENTS are never incremented by this class. They change only when a caller
        /// assigns a whole new value, e.g. HITS = HITS + 1.
        /// </summary>
        private decimal _hits;
        private decimal _comments;
        /// <summary>
        /// ISTOP and STOPS are decimals with no allowed range, so any value is kept, not only 0 or
        /// 1.
        /// </summary>
        private decimal _istop;
        private decimal _stops;
        /// <summary>
        /// ItemID
        /// </summary>
        public decimal ItemId
        {
            get { return _itemid; }
            set { _itemid = value; }
        }
        /// <summary>
        /// ComID
        /// </summary>
        public decimal ComId
        {
            get { return _comid; }
            set { _comid = value; }
        }
        /// <summary>
        /// PositionName
        /// </summary>
        public string POSITIONNAME
        {
            get { return _positionname; }
            set { _positionname = value; }
        }
        /// <summary>
        /// NatureWork
        /// </summary>
        public string NATUREWORK
        {
            get { return _naturework; }
            set { _naturework = value; }
        }
        /// <summary>
        /// PubDate
        /// </summary>
        public DateTime PUBDATE
        {
            get { return _pubdate; }
            set { _pubdate = value; }
        }
        /// <summary>
        /// EffectiveDate
        /// </summary>
        public DateTime EFFECTIVEDATE
        {
            get { return _effectivedate; }
            set { _effectivedate = value; }
        }
        /// <summary>
        /// WorkAddress
        /// </summary>
        public string WORKADDRESS
        {
            get { return _workaddress; }
            set { _workaddress = value; }
        }
        /// <summary>
        /// WorkAge
        /// </summary>
        public string WORKAGE
        {
            get { return _workage; }
            set { _workage = value; }
        }
        /// <summary>
        /// People
        /// </summary>
        public decimal PEOPLE
        {
            get { return _people; }
            set { _people = value; }
        }
        /// <summary>
        /// Professional
        /// </summary>
        public string PROFESSIONAL
        {
            get { return _professional; }
            set { _professional = value; }
        }
        /// <summary>
        /// TreatmentLevel
        /// </summary>
        public string TREATMENTLEVEL
        {
            get { return _treatmentlevel; }
            set { _treatmentlevel = value; }
        }
        /// <summary>
        /// Education
        /// </summary>
        public string EDUCATION
        {
            get { return _education; }
            set { _education = value; }
        }
        /// <summary>
        /// Description
        /// </summary>
        public string DESCRIPTION
        {
            get { return _description; }
            set { _description = value; }
        }
        /// <summary>
        /// Hits
        /// </summary>
        public decimal HITS
        {
            get { return _hits; }
            set { _hits = value; }
        }
        /// <summary>
        /// Comments
        /// </summary>
        public decimal COMMENTS
        {
            get { return _comments; }
            set { _comments = value; }
        }
        /// <summary>
        /// isTop
        /// </summary>
        public decimal ISTOP
        {
            get { return _istop; }
            set { _istop = value; }
        }
        /// <summary>
        /// Stops
        /// </summary>
        public decimal STOPS
        {
            get { return _stops; }
            set { _stops = value; }
        }
    }
}
