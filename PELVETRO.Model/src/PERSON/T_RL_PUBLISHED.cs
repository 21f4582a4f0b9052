/*
 * Carries one publication record as a plain property bag: two decimal keys, a date and six
 * strings, each property a direct pass-through to its private field. ID and SID are stored side by
 * side, and nothing in the class links or checks them.
 */
using System;

namespace PELVETRO.Model.PERSON
{
    /// <summary>
    /// 论文著作成果情况实体类
    /// </summary> 
    public class T_RL_PUBLISHED
    {
        private decimal _id;
        private decimal _sid;
        private string _title;
        private string _publishedjournal;
        /// <summary>
        /// PublishedDate is a non-nullable DateTime, so an unset value reads back as
        /// DateTime.MinValue.
        /// </summary>
        private DateTime _publisheddate;
        private string _publishedlanguage;
        /// <summary>
        /// ROLE and ORDER accept any string, including null and empty, with no validation.
        /// </summary>
        private string _role;
        /// <summary>
        /// _order is a string, so any ordering done on ORDER is textual: an ordinal comparison puts
        /// "10" before "9" because '1' sorts below '9'.
        /// </summary>
        private string _order;
        private string _publishedunit;
        /// <summary>
        /// ID
        /// </summary>
        public decimal ID
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// SID
        /// </summary>
        public decimal SID
        {
            get { return _sid; }
            set { _sid = value; }
        }
        /// <summary>
        /// TITLE
        /// </summary>
        public string TITLE
        {
            get { return _title; }
            set { _title = value; }
        }
        /// <summary>
        /// PublishedJournal
        /// </summary>
        public string PublishedJournal
        {
            get { return _publishedjournal; }
            set { _publishedjournal = value; }
        }
        /// <summary>
        /// PublishedDate
        /// </summary>
        public DateTime PublishedDate
        {
            get { return _publisheddate; }
            set { _publisheddate = value; }
        }
        /// <summary>
        /// PublishedLanguage
        /// </summary>
        public string PublishedLanguage
        {
            get { return _publishedlanguage; }
            set { _publishedlanguage = value; }
        }
        /// <summary>
        /// ROLE
        /// </summary>
        public string ROLE
        {
            get { return _role; }
            set { _role = value; }
        }
        /// <summary>
        /// ORDER
        /// </summary>
        public string ORDER
        {
            get { return _order; }
            set { _order = value; }
        }
        /// <summary>
        /// PublishedUnit
        /// </summary>
        public string PublishedUnit
        {
            get { return _publishedunit; }
            set { _publishedunit = value; }
        }
    }

}
