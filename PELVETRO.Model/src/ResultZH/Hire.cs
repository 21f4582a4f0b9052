/*
 * Holds one record keyed by ComId: a USERID, a name, contact and address strings, a registration
 * DateTime, a decimal CHECKSTATE and two decimal counters, all as unchecked get/set properties.
 */
using System;

namespace PELVETRO.Model.ResultZH
{
    public class Hire
    {
		decimal comId;
		public decimal ComId
		{
			set{ comId = value;}
			get{return comId;}
		}
		decimal userId;
		public decimal USERID
		{
			set{ userId = value;}
			get{return userId;}
		}
		string comName;
		public string COMNAME
		{
			set{ comName = value;}
			get{return comName;}
		}
		/// <summary>
		/// COMFILE is typed object, so any content can be stored. Readers must cast to the real
		/// type before use.
		/// </summary>
		object comFile;
		public object COMFILE
		{
			set{ comFile = value;}
			get{return comFile;}
		}
		string linker;
		public string LINKER
		{
			set{ linker = value;}
			get{return linker;}
		}
		string fax;
		public string FAX
		{
			set{ fax = value;}
			get{return fax;}
		}
		string email;
		public string EMAIL
		{
			set{ email = value;}
			get{return email;}
		}
		DateTime regDate;
		public DateTime REGDATE
		{
			set{ regDate = value;}
			get{return regDate;}
		}
		/// <summary>
		/// CHECKSTATE, HITS and COMMENTS are decimals with no range check. They start at 0, and
		/// nothing in this class increments them.
		/// </summary>
		decimal checkState;
		public decimal CHECKSTATE
		{
			set{ checkState = value;}
			get{return checkState;}
		}
		decimal hits;
		public decimal HITS
		{
			set{ hits = value;}
			get{return hits;}
		}
		decimal comments;
		public decimal COMMENTS
		{
			set{ comments = value;}
			get{return comments;}
		}
		string phone;
		public string PHONE
		{
			set{ phone = value;}
			get{return phone;}
		}
		string postCode;
		public string POSTCODE
		{
			set{ postCode = value;}
			get{return postCode;}
		}
		string address;
		public string ADDRESS
		{
			set{ address = value;}
			get{return address;}
		}
	}
}
