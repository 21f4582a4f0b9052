using System;

namespace PELVETRO.Model.Manager
{
    /// <summary>
    /// 收藏夹实体类
    /// </summary> 
    [Serializable]
    public class Favorite
    {
        /// <summary>
        /// Only this class and Domain carry [Serializable], so these records can be
        /// binary-serialized (for example into session or cache state); adding a non-serializable
        /// field type would make that serialization throw.
        /// </summary>
        private decimal _sid ;
        private decimal _User_SID ;
        private string _NAME ;
        private string _URL ;
        /// <summary>
        /// DateTime is a value type, so an unset add date reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        private DateTime _ADDIN_DATE ;
        private string _MEMO ;
		/// <summary>
		/// SID
		/// </summary>
		public decimal SID
		{
			get { return _sid; }
			set { _sid = value; }
		}
		/// <summary>
		/// User_SID
		/// </summary>
		public decimal UserSid
		{
			get { return _User_SID; }
			set { _User_SID = value; }
		}
		/// <summary>
		/// NAME
		/// </summary>
		public string NAME
		{
			get { return _NAME; }
			set { _NAME = value; }
		}
		/// <summary>
		/// URL
		/// </summary>
		public string URL
		{
			get { return _URL; }
			set { _URL = value; }
		}
		/// <summary>
		/// ADDIN_DATE
		/// </summary>
		public DateTime AddinDate
		{
			get { return _ADDIN_DATE; }
			set { _ADDIN_DATE = value; }
		}
		/// <summary>
		/// MEMO
		/// </summary>
		public string MEMO
		{
			get { return _MEMO; }
			set { _MEMO = value; }
		}
	} 
}
