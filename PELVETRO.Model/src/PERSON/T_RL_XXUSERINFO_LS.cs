/*
 * Holds one T_RL_XXUSERINFO_LS record as twenty-seven private fields, each behind a property whose
 * setter stores the value as given and whose getter returns it. Three fields are decimal (SID,
 * OrgId, RECORD_ID) and default to zero. BIRTHDAY is a DateTime that defaults to
 * DateTime.MinValue, and the other twenty-three are strings that default to null. Nothing here
 * validates formats such as IDNUMBLE, POSTCODE or EMAIL, or keeps related fields consistent.
 */
using System;

namespace PELVETRO.Model.PERSON
{
	/// <summary>
	///T_RL_XXUSERINFO_LS:实体类
	/// </summary>
	public class T_RL_XXUSERINFO_LS
	{
		#region Model
		/// <summary>
		/// SID and RECORD_ID are separate decimal values, and the class does not derive one from
		/// the other.
		/// </summary>
		private decimal _sid;
		private decimal _orgid;
		private string _username;
		private string _realname;
		private string _postname;
		private string _sex;
		private DateTime _birthday;
		private string _origin;
		private string _nation;
		private string _politicalstatus;
		private string _idnumble;
		private string _qulification;
		private string _degree;
		private string _language;
		private string _workunit;
		private string _workstatus;
		private string _techniqueheadship;
		private string _profssionalrealm;
		private string _profssionalexpertise;
		private string _mainperfomance;
		private string _postaddress;
		private string _postcode;
		private string _telephone;
		private string _fax;
		private string _email;
		private string _mobilephone;
		private decimal _record_id;
		public decimal SID
		{
			set{ _sid=value;}
			get{return _sid;}
		}
		public decimal OrgId
		{
			set{ _orgid=value;}
			get{return _orgid;}
		}
		public string USERNAME
		{
			set{ _username=value;}
			get{return _username;}
		}
		public string REALNAME
		{
			set{ _realname=value;}
			get{return _realname;}
		}
		public string POSTNAME
		{
			set{ _postname=value;}
			get{return _postname;}
		}
		public string SEX
		{
			set{ _sex=value;}
			get{return _sex;}
		}
		/// <summary>
		/// BIRTHDAY is not nullable, so callers cannot tell an unknown birth date from one set to
		/// DateTime.MinValue.
		/// </summary>
		public DateTime BIRTHDAY
		{
			set{ _birthday=value;}
			get{return _birthday;}
		}
		public string ORIGIN
		{
			set{ _origin=value;}
			get{return _origin;}
		}
		public string NATION
		{
			set{ _nation=value;}
			get{return _nation;}
		}
		public string PoliticalStatus
		{
			set{ _politicalstatus=value;}
			get{return _politicalstatus;}
		}
		/// <summary>
		/// IDNUMBLE is held as a string, so leading zeros and any letters in the value are kept
		/// exactly as given.
		/// </summary>
		public string IDNUMBLE
		{
			set{ _idnumble=value;}
			get{return _idnumble;}
		}
		public string QULIFICATION
		{
			set{ _qulification=value;}
			get{return _qulification;}
		}
		public string DEGREE
		{
			set{ _degree=value;}
			get{return _degree;}
		}
		public string LANGUAGE
		{
			set{ _language=value;}
			get{return _language;}
		}
		public string WORKUNIT
		{
			set{ _workunit=value;}
			get{return _workunit;}
		}
		public string WORKSTATUS
		{
			set{ _workstatus=value;}
			get{return _workstatus;}
		}
		public string TechniqueHeadship
		{
			set{ _techniqueheadship=value;}
			get{return _techniqueheadship;}
		}
		/// <summary>
		/// Property names keep the spellings of their fields, such as ProfssionalRealm,
		/// QULIFICATION and MAINPERFOMANCE, and anything that matches members by name has to use
		/// these exact forms.
		/// </summary>
		public string ProfssionalRealm
		{
			set{ _profssionalrealm=value;}
			get{return _profssionalrealm;}
		}
		public string ProfssionalExpertise
		{
			set{ _profssionalexpertise=value;}
			get{return _profssionalexpertise;}
		}
		public string MAINPERFOMANCE
		{
			set{ _mainperfomance=value;}
			get{return _mainperfomance;}
		}
		public string PostAddress
		{
			set{ _postaddress=value;}
			get{return _postaddress;}
		}
		public string POSTCODE
		{
			set{ _postcode=value;}
			get{return _postcode;}
		}
		/// <summary>
		/// TELEPHONE, FAX and MobilePhone are separate strings, and none falls back to another when
		/// empty.
		/// </summary>
		public string TELEPHONE
		{
			set{ _telephone=value;}
			get{return _telephone;}
		}
		public string FAX
		{
			set{ _fax=value;}
			get{return _fax;}
		}
		public string EMAIL
		{
			set{ _email=value;}
			get{return _email;}
		}
		public string MobilePhone
		{
			set{ _mobilephone=value;}
			get{return _mobilephone;}
		}
		public decimal RECORD_ID
		{
			set{ _record_id=value;}
			get{return _record_id;}
		}
		#endregion Model

	}
}
