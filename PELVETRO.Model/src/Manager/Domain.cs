using System;

namespace PELVETRO.Model.Manager
{
    /// <summary>
    ///字典实体类
    /// </summary> 
    [Serializable]
    public class Domain
    {
        private decimal _sid ;
        private string _type_key ;
        private string _code ;
        private string _name ;
        /// <summary>
        /// A parent reference by SID; it defaults to 0 when unset, and no check here stops an entry
        /// from naming itself as parent.
        /// </summary>
        private decimal _psid ;
        /// <summary>
        /// Sort order defaults to 0, so entries never given one sort together.
        /// </summary>
        private decimal _sort_id ;
		/// <summary>
		/// SID
		/// </summary>
		public decimal SID
		{
			get { return _sid; }
			set { _sid = value; }
		}
		/// <summary>
		/// Type_Key
		/// </summary>
		public string TypeKey
		{
			get { return _type_key; }
			set { _type_key = value; }
		}
		/// <summary>
		/// CODE
		/// </summary>
		public string CODE
		{
			get { return _code; }
			set { _code = value; }
		}
		/// <summary>
		/// NAME
		/// </summary>
		public string NAME
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// PSID
		/// </summary>
		public decimal PSID
		{
			get { return _psid; }
			set { _psid = value; }
		}
		/// <summary>
		/// Sort_ID
		/// </summary>
		public decimal SortId
		{
			get { return _sort_id; }
			set { _sort_id = value; }
		}
	}
}
