/*
 * Holds one patent record as plain settable properties, each reading and writing its own private
 * field with no checks or conversions. Nothing ties the fields to each other, so callers may fill
 * them in any order.
 */
using System;
namespace PELVETRO.Model.PERSON
{
	/// <summary>
	/// T_RL_PATENT:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class T_RL_PATENT
	{
		public T_RL_PATENT()
		{}
		#region Model
		private decimal _id;
		private decimal _sid;
		private string _patenttitle;
		private string _patenttype;
		/// <summary>
		/// Left unset, this stays DateTime.MinValue, because DateTime is a value type and cannot be
		/// null here.
		/// </summary>
		private DateTime _patentdate;
		private string _patentapprovedunit;
		private string _patentnum;
		private string _applicant;
		private string _patnetlegalstatus;
		public decimal ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public decimal SID
		{
			set{ _sid=value;}
			get{return _sid;}
		}
		public string PatentTitle
		{
			set{ _patenttitle=value;}
			get{return _patenttitle;}
		}
		public string PatentType
		{
			set{ _patenttype=value;}
			get{return _patenttype;}
		}
		public DateTime PatentDate
		{
			set{ _patentdate=value;}
			get{return _patentdate;}
		}
		public string PatentApprovedUnit
		{
			set{ _patentapprovedunit=value;}
			get{return _patentapprovedunit;}
		}
		public string PatentNum
		{
			set{ _patentnum=value;}
			get{return _patentnum;}
		}
		public string APPLICANT
		{
			set{ _applicant=value;}
			get{return _applicant;}
		}
		public string PatnetLegalStatus
		{
			set{ _patnetlegalstatus=value;}
			get{return _patnetlegalstatus;}
		}
		#endregion Model

	}
}
