/*
 * Holds one record of twenty-seven fields, declared together in one region and exposed one-to-one
 * through get/set properties in a second region, with no logic between them. Each setter stores
 * its value unchanged and each getter returns it, so any validation or formatting of the text
 * fields has to happen in callers.
 */
using System;

namespace PELVETRO.Model.PERSON
{
	/// <summary>
	/// 功能模块名:T_RL_XXUSERINFO
	/// </summary>
	public class T_RL_XXUSERINFO
	{
		public T_RL_XXUSERINFO()
		{}
		#region Model
		/// <summary>
		/// The three numeric fields, sid, orgid and record_id, are decimal and default to 0, so an
		/// object that was never filled cannot be told apart from one assigned 0.
		/// </summary>
		private decimal sid;
		private decimal orgid;
		private string username;
		private string realname;
		private string postname;
		private string sex;
		/// <summary>
		/// birthday is a non-nullable DateTime; if it is never set it reads as DateTime.MinValue
		/// rather than null.
		/// </summary>
		private DateTime birthday;
		private string origin;
		private string nation;
		private string politicalstatus;
		private string idnumble;
		private string qulification;
		private string degree;
		private string language;
		private string workunit;
		private string workstatus;
		private string techniqueheadship;
		private string profssionalrealm;
		private string profssionalexpertise;
		private string mainperfomance;
		private string postaddress;
		/// <summary>
		/// postcode, telephone, fax and mobilephone are strings, so leading zeros and separators
		/// are kept exactly as assigned; no format is checked.
		/// </summary>
		private string postcode;
		private string telephone;
		private string fax;
		private string email;
		private string mobilephone;
		private decimal record_id;
		#endregion

		#region Model
		public decimal SID
		{
			set{ sid=value;}
			get{return sid;}
		}
		public decimal OrgId
		{
			set{ orgid=value;}
			get{return orgid;}
		}
		public string USERNAME
		{
			set{ username=value;}
			get{return username;}
		}
		public string REALNAME
		{
			set{ realname=value;}
			get{return realname;}
		}
		public string POSTNAME
		{
			set{ postname=value;}
			get{return postname;}
		}
		public string SEX
		{
			set{ sex=value;}
			get{return sex;}
		}
		public DateTime BIRTHDAY
		{
			set{ birthday=value;}
			get{return birthday;}
		}
		public string ORIGIN
		{
			set{ origin=value;}
			get{return origin;}
		}
		public string NATION
		{
			set{ nation=value;}
			get{return nation;}
		}
		public string PoliticalStatus
		{
			set{ politicalstatus=value;}
			get{return politicalstatus;}
		}
		/// <summary>
		/// IDNUMBLE is stored as a string with no length or character check.
		/// </summary>
		public string IDNUMBLE
		{
			set{ idnumble=value;}
			get{return idnumble;}
		}
		public string QULIFICATION
		{
			set{ qulification=value;}
			get{return qulification;}
		}
		public string DEGREE
		{
			set{ degree=value;}
			get{return degree;}
		}
		public string LANGUAGE
		{
			set{ language=value;}
			get{return language;}
		}
		public string WORKUNIT
		{
			set{ workunit=value;}
			get{return workunit;}
		}
		public string WORKSTATUS
		{
			set{ workstatus=value;}
			get{return workstatus;}
		}
		public string TechniqueHeadship
		{
			set{ techniqueheadship=value;}
			get{return techniqueheadship;}
		}
		public string ProfssionalRealm
		{
			set{ profssionalrealm=value;}
			get{return profssionalrealm;}
		}
		public string ProfssionalExpertise
		{
			set{ profssionalexpertise=value;}
			get{return profssionalexpertise;}
		}
		public string MAINPERFOMANCE
		{
			set{ mainperfomance=value;}
			get{return mainperfomance;}
		}
		public string PostAddress
		{
			set{ postaddress=value;}
			get{return postaddress;}
		}
		public string POSTCODE
		{
			set{ postcode=value;}
			get{return postcode;}
		}
		public string TELEPHONE
		{
			set{ telephone=value;}
			get{return telephone;}
		}
		public string FAX
		{
			set{ fax=value;}
			get{return fax;}
		}
		public string EMAIL
		{
			set{ email=value;}
			get{return email;}
		}
		public string MobilePhone
		{
			set{ mobilephone=value;}
			get{return mobilephone;}
		}
		/// <summary>
		/// RECORD_ID is independent of SID; nothing here derives one from the other or keeps them
		/// in step.
		/// </summary>
		public decimal RECORD_ID
		{
			set{ record_id=value;}
			get{return record_id;}
		}
		#endregion


	}
}
