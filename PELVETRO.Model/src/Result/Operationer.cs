/*
 * Holds one application record: three decimal keys, a name, a decimal state and an added date.
 * Each property is a plain pass-through to its field.
 */
using System;

namespace PELVETRO.Model.Result
{
    /// <summary>
    /// 关于承办单位申请实体类
    /// </summary> 
    public class Operationer
    {
        private decimal _opid ;
        private decimal _reportid ;
        private decimal _oprationid ;
        private string _oprationname ;
        /// <summary>
        /// STATE accepts any decimal, including negatives and fractions. The class enforces no set
        /// of allowed values, and the field starts at 0.
        /// </summary>
        private decimal _state ;
        /// <summary>
        /// AddDate is never stamped automatically; it stays DateTime.MinValue until a caller sets
        /// it.
        /// </summary>
        private DateTime _adddate ;
		/// <summary>
		/// Op_ID
		/// </summary>
		public decimal OpId
		{
			get { return _opid; }
			set { _opid = value; }
		}
		/// <summary>
		/// Report_ID
		/// </summary>
		public decimal ReportId
		{
			get { return _reportid; }
			set { _reportid = value; }
		}
		/// <summary>
		/// Opration_ID
		/// </summary>
		public decimal OprationId
		{
			get { return _oprationid; }
			set { _oprationid = value; }
		}
		/// <summary>
		/// Opration_name
		/// </summary>
		public string OprationName
		{
			get { return _oprationname; }
			set { _oprationname = value; }
		}
		/// <summary>
		/// STATE
		/// </summary>
		public decimal STATE
		{
			get { return _state; }
			set { _state = value; }
		}
		/// <summary>
		/// AddDate
		/// </summary>
		public DateTime AddDate
		{
			get { return _adddate; }
			set { _adddate = value; }
		}
	} 
}
