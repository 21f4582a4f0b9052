/*
 * Holds one Role record as five private fields behind pass-through properties, marked
 * [Serializable] so formatter-based serialization copies those fields.
 */
using System;
namespace PELVETRO.Model.Manager
{
	/// <summary>
	///Role:实体类
	/// </summary>
	[Serializable]
	public class Role
	{
		#region Model
		private decimal _sid;
		private string _rolename;
		private string _isvalid;
		private int _sortid;
		private decimal _orgsid;
		public decimal SID
		{
			set{ _sid=value;}
			get{return _sid;}
		}
		public string RoleName
		{
			set{ _rolename=value;}
			get{return _rolename;}
		}
		/// <summary>
		/// ISVALID is a string, not a bool, so it accepts any text, including null, and the class
		/// gives that text no meaning.
		/// </summary>
		public string ISVALID
		{
			set{ _isvalid=value;}
			get{return _isvalid;}
		}
		public int SortId
		{
			set{ _sortid=value;}
			get{return _sortid;}
		}
		public decimal OrgSid
		{
			set{ _orgsid=value;}
			get{return _orgsid;}
		}
		#endregion Model

	}
}
