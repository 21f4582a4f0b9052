/*
 * Stores one evaluation entry as plain data. EvaluationSid identifies the entry and ResultSid
 * holds a second decimal key; form, unit, level and report number are free strings, and the date
 * is a DateTime. Every property passes its value through unchanged.
 */
using System;

namespace PELVETRO.Model.Result
{
    /// <summary>
    /// 接受评价实体类
    /// </summary> 
    public class Evaluation
    {
        private decimal _evaluation_sid;
        /// <summary>
        /// ResultSid is only a number: the class does not load or verify any record it refers to. A
        /// value of 0 means it was never set or was set to zero.
        /// </summary>
        private decimal _result_sid;
        private string _evaluation_form;
        private string _evaluation_unit;
        /// <summary>
        /// EvaluationDate cannot be null, and an unset date reads as DateTime.MinValue.
        /// </summary>
        private DateTime _evaluation_date;
        private string _evaluation_level;
        private string _reportno;

        /// <summary>
        /// EVALUATION_SID
        /// </summary>
        public decimal EvaluationSid
        {
            get { return _evaluation_sid; }
            set { _evaluation_sid = value; }
        }
        /// <summary>
        /// RESULT_SID
        /// </summary>
        public decimal ResultSid
        {
            get { return _result_sid; }
            set { _result_sid = value; }
        }
        /// <summary>
        /// EVALUATION_FORM
        /// </summary>
        public string EvaluationForm
        {
            get { return _evaluation_form; }
            set { _evaluation_form = value; }
        }
        /// <summary>
        /// EVALUATION_UNIT
        /// </summary>
        public string EvaluationUnit
        {
            get { return _evaluation_unit; }
            set { _evaluation_unit = value; }
        }
        /// <summary>
        /// EVALUATION_DATE
        /// </summary>
        public DateTime EvaluationDate
        {
            get { return _evaluation_date; }
            set { _evaluation_date = value; }
        }
        /// <summary>
        /// EVALUATION_LEVEL
        /// </summary>
        public string EvaluationLevel
        {
            get { return _evaluation_level; }
            set { _evaluation_level = value; }
        }
        /// <summary>
        /// REPORTNO
        /// </summary>
        public string ReportNo
        {
            get { return _reportno; }
            set { _reportno = value; }
        }
    }
}
