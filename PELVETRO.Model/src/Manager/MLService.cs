/*
 * Holds one MLService record as nineteen private fields, each behind a public property whose
 * setter stores the value as given and whose getter returns it unchanged. No member checks, trims
 * or converts anything, so the code that fills or reads the object decides what each value may be.
 * Fields that are never set keep the language defaults: zero for the decimal values SID and PSID,
 * DateTime.MinValue for PublishDate, and null for every string.
 */
using System;
namespace PELVETRO.Model.Manager
{
	/// <summary>
	///MLService:实体类
	/// </summary>
	[Serializable]
	public class MLService
	{
		#region Model
		private decimal _sid;
		private string _name;
		/// <summary>
		/// PSID is a decimal like SID, and the class does not tie the two values to each other.
		/// </summary>
		private decimal _psid;
		private DateTime _publishdate;
		private string _keyword;
		private string _type;
		private string _professionaltype;
		private string _principalorg;
		private string _principal;
		private string _phone;
		private string _email;
		private string _language;
		private string _charset;
		private string _limit;
		private string _securitylevel;
		private string _updaterate;
		private string _url;
		private string _dirtype;
		private string _memo;
		public decimal SID
		{
			set{ _sid=value;}
			get{return _sid;}
		}
		public string NAME
		{
			set{ _name=value;}
			get{return _name;}
		}
		public decimal PSID
		{
			set{ _psid=value;}
			get{return _psid;}
		}
		/// <summary>
		/// PublishDate is a non-nullable DateTime, so an unset date cannot be told apart from one
		/// set to DateTime.MinValue.
		/// </summary>
		public DateTime PublishDate
		{
			set{ _publishdate=value;}
			get{return _publishdate;}
		}
		public string KeyWord
		{
			set{ _keyword=value;}
			get{return _keyword;}
		}
		public string TYPE
		{
			set{ _type=value;}
			get{return _type;}
		}
		public string ProfessionalType
		{
			set{ _professionaltype=value;}
			get{return _professionaltype;}
		}
		public string PrincipalOrg
		{
			set{ _principalorg=value;}
			get{return _principalorg;}
		}
		public string PRINCIPAL
		{
			set{ _principal=value;}
			get{return _principal;}
		}
		public string PHONE
		{
			set{ _phone=value;}
			get{return _phone;}
		}
		public string EMAIL
		{
			set{ _email=value;}
			get{return _email;}
		}
		public string LANGUAGE
		{
			set{ _language=value;}
			get{return _language;}
		}
		public string CHARSET
		{
			set{ _charset=value;}
			get{return _charset;}
		}
		public string LIMIT
		{
			set{ _limit=value;}
			get{return _limit;}
		}
		public string SecurityLevel
		{
			set{ _securitylevel=value;}
			get{return _securitylevel;}
		}
		public string UpdateRate
		{
			set{ _updaterate=value;}
			get{return _updaterate;}
		}
		public string URL
		{
			set{ _url=value;}
			get{return _url;}
		}
		public string DirType
		{
			set{ _dirtype=value;}
			get{return _dirtype;}
		}
		public string Memo
		{
			set{ _memo=value;}
			get{return _memo;}
		}
		#endregion Model

	}
}
