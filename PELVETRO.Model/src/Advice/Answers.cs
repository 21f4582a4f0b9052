using System;

namespace PELVETRO.Model.Advice
{
    /// <summary>
    /// 答案实体类
    /// </summary> 
    public class Answers
    {
        private decimal _aid ;
        private decimal _qid ;
        private string _title ;
        /// <summary>
        /// Typed as object, so any value is accepted and readers must cast; a wrong cast fails only
        /// at run time.
        /// </summary>
        private object _content ;
        private string _username ;
        private decimal _state ;
        private DateTime _pubtime ;
        /// <summary>
        /// The flags and state are decimals, not bool, so values other than 0 and 1 are not
        /// rejected.
        /// </summary>
        private decimal _isquestion ;
        private decimal _isadopted ;
        private string _ip ;
        /// <summary>
        /// Checked status is held as a string, not a flag.
        /// </summary>
        private string _checked ;
        
		/// <summary>
		/// AID
		/// </summary>
		public decimal AID
		{
			get { return _aid; }
			set { _aid = value; }
		}
		/// <summary>
		/// QID
		/// </summary>
		public decimal QID
		{
			get { return _qid; }
			set { _qid = value; }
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
		/// CONTENT
		/// </summary>
		public object CONTENT
		{
			get { return _content; }
			set { _content = value; }
		}
		/// <summary>
		/// USERNAME
		/// </summary>
		public string USERNAME
		{
			get { return _username; }
			set { _username = value; }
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
		/// PUBTIME
		/// </summary>
		public DateTime PUBTIME
		{
			get { return _pubtime; }
			set { _pubtime = value; }
		}
		/// <summary>
		/// ISQUESTION
		/// </summary>
		public decimal ISQUESTION
		{
			get { return _isquestion; }
			set { _isquestion = value; }
		}
		/// <summary>
		/// ISADOPTED
		/// </summary>
		public decimal ISADOPTED
		{
			get { return _isadopted; }
			set { _isadopted = value; }
		}
		/// <summary>
		/// IP
		/// </summary>
		public string IP
		{
			get { return _ip; }
			set { _ip = value; }
		}
		/// <summary>
		/// CHECKED
		/// </summary>
		public string CHECKED
		{
			get { return _checked; }
			set { _checked = value; }
		}
	} 
}
