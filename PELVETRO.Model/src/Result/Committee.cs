using System;

namespace PELVETRO.Model.Result
{
    /// <summary>
    /// 综合平衡小组实体类
    /// </summary> 
    public class Committee
    {
        private decimal _pjid ;
        private string _subject ;
        private string _years ;
        /// <summary>
        /// Typed as object, so any value is stored and callers must cast on read.
        /// </summary>
        private object _announce ;
        /// <summary>
        /// The enabled flag is a string rather than bool, so any text is accepted.
        /// </summary>
        private string _enabled ;
        /// <summary>
        /// Reads as DateTime.MinValue when unset.
        /// </summary>
        private DateTime _addtime ;
        private string _ostype ;
		/// <summary>
		/// PJ_ID
		/// </summary>
		public decimal PJID
		{
			get { return _pjid; }
			set { _pjid = value; }
		}
		/// <summary>
		/// SUBJECT
		/// </summary>
		public string SUBJECT
		{
			get { return _subject; }
			set { _subject = value; }
		}
		/// <summary>
		/// YEARS
		/// </summary>
		public string YEARS
		{
			get { return _years; }
			set { _years = value; }
		}
		/// <summary>
		/// ANNOUNCE
		/// </summary>
		public object ANNOUNCE
		{
			get { return _announce; }
			set { _announce = value; }
		}
		/// <summary>
		/// ENABLED
		/// </summary>
		public string ENABLED
		{
			get { return _enabled; }
			set { _enabled = value; }
		}
		/// <summary>
		/// ADDTIME
		/// </summary>
		public DateTime ADDTIME
		{
			get { return _addtime; }
			set { _addtime = value; }
		}
		/// <summary>
		/// OSTYPE
		/// </summary>
		public string OSTYPE
		{
			get { return _ostype; }
			set { _ostype = value; }
		}
	} 
}
