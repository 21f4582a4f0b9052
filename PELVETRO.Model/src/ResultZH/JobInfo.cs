/*
 * Holds one job-seeker style record across thirty-two fields, all exposed by properties that
 * return and store values unchanged. Most personal, education and job-preference data are plain
 * strings, even where the content is a date or a number, while SID, USERID, CHECKSTATE, HITS and
 * COMMENTS are decimals and REGDATE is a DateTime. PROFILE is typed object and so takes any value.
 * With no constructor or logic, every field starts at its type's default and changes only through
 * its setter.
 */
using System;

namespace PELVETRO.Model.ResultZH
{
    public class JobInfo
    {
        #region 字段
        private decimal _sid;
        /// <summary>
        /// USERID is decimal in this class, while Admin keeps USERID as a string, so joining the
        /// two requires converting one side.
        /// </summary>
        private decimal _userid;
        private string _iinfotype;
        private string _truename;
        private string _cardno;
        private string _sex;
        /// <summary>
        /// BIRTHDAY is kept as text, so nothing parses or checks it; a value like "1990-13-45" is
        /// stored as readily as a valid date, unlike REGDATE, which is a real DateTime.
        /// </summary>
        private string _birthday;
        private string _hukou;
        private string _house;
        private string _address;
        private string _postcode;
        private string _phone;
        private string _mobile;
        private string _email;
        private string _homepage;
        private string _professional;
        private string _school;
        private string _education;
        private string _foreignl;
        private string _foreignlp;
        /// <summary>
        /// WORKAGE, HOPESALARY and MONTHLYREQUEST are strings, so numeric comparisons or sorting on
        /// them need parsing first; compared as text, "9" sorts after "10".
        /// </summary>
        private string _workage;
        private string _wantworkin;
        private string _hopesalary;
        private string _monthlyrequest;
        private string _applypositions;
        private string _specificpositions;
        private string _naturework;
        /// <summary>
        /// PROFILE accepts any object; callers reading it must know and cast to the type that was
        /// stored.
        /// </summary>
        private object _profile;
        /// <summary>
        /// REGDATE cannot be null and reads DateTime.MinValue until assigned.
        /// </summary>
        private DateTime _regdate;
        /// <summary>
        /// CHECKSTATE is decimal here, starting at 0 when never set; the class attaches no meaning
        /// to particular values.
        /// </summary>
        private decimal _checkstate;
        /// <summary>
        /// HITS and COMMENTS have no increment method: a caller bumps a count by reading and
        /// writing back, so HITS at 41 becomes 42 only through an explicit set of 42.
        /// </summary>
        private decimal _hits;
        private decimal _comments;
        #endregion



        #region 属性
        public decimal SID
        {
            get { return _sid; }
            set { _sid = value; }
        }
        public decimal USERID
        {
            get { return _userid; }
            set { _userid = value; }
        }
        public string IINFOTYPE
        {
            get { return _iinfotype; }
            set { _iinfotype = value; }
        }
        public string TRUENAME
        {
            get { return _truename; }
            set { _truename = value; }
        }
        public string CARDNO
        {
            get { return _cardno; }
            set { _cardno = value; }
        }
        public string SEX
        {
            get { return _sex; }
            set { _sex = value; }
        }
        public string BIRTHDAY
        {
            get { return _birthday; }
            set { _birthday = value; }
        }
        public string HUKOU
        {
            get { return _hukou; }
            set { _hukou = value; }
        }
        public string HOUSE
        {
            get { return _house; }
            set { _house = value; }
        }
        public string ADDRESS
        {
            get { return _address; }
            set { _address = value; }
        }
        public string POSTCODE
        {
            get { return _postcode; }
            set { _postcode = value; }
        }
        public string PHONE
        {
            get { return _phone; }
            set { _phone = value; }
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
        public string HOMEPAGE
        {
            get { return _homepage; }
            set { _homepage = value; }
        }
        public string PROFESSIONAL
        {
            get { return _professional; }
            set { _professional = value; }
        }
        public string SCHOOL
        {
            get { return _school; }
            set { _school = value; }
        }
        public string EDUCATION
        {
            get { return _education; }
            set { _education = value; }
        }
        public string FOREIGNL
        {
            get { return _foreignl; }
            set { _foreignl = value; }
        }
        public string FOREIGNLP
        {
            get { return _foreignlp; }
            set { _foreignlp = value; }
        }
        public string WORKAGE
        {
            get { return _workage; }
            set { _workage = value; }
        }
        public string WANTWORKIN
        {
            get { return _wantworkin; }
            set { _wantworkin = value; }
        }
        public string HOPESALARY
        {
            get { return _hopesalary; }
            set { _hopesalary = value; }
        }
        public string MONTHLYREQUEST
        {
            get { return _monthlyrequest; }
            set { _monthlyrequest = value; }
        }
        public string APPLYPOSITIONS
        {
            get { return _applypositions; }
            set { _applypositions = value; }
        }
        public string SPECIFICPOSITIONS
        {
            get { return _specificpositions; }
            set { _specificpositions = value; }
        }
        public string NATUREWORK
        {
            get { return _naturework; }
            set { _naturework = value; }
        }
        public object PROFILE
        {
            get { return _profile; }
            set { _profile = value; }
        }
        public DateTime REGDATE
        {
            get { return _regdate; }
            set { _regdate = value; }
        }
        public decimal CHECKSTATE
        {
            get { return _checkstate; }
            set { _checkstate = value; }
        }
        public decimal HITS
        {
            get { return _hits; }
            set { _hits = value; }
        }
        public decimal COMMENTS
        {
            get { return _comments; }
            set { _comments = value; }
        }
        #endregion
    }
}
