/*
 * Holds one T_RL_SHZW record as eight private fields exposed through pass-through properties with
 * no validation. ID and SID are separate decimal values that read zero until set, and ServiceDate
 * stays DateTime.MinValue until it is assigned.
 */
using System;

namespace PELVETRO.Model.PERSON
{
	/// <summary>
	///T_RL_SHZW:实体类
	/// </summary>
	public class T_RL_SHZW
	{
		#region Model
		private decimal _id;
		private decimal _sid;
		private string _serviceunitname;
		private string _duty;
		private DateTime _servicedate;
		private string _dutylevel;
		private string _servicestatus;
		private string _professionserviceunit;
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
		public string ServiceUnitName
		{
			set{ _serviceunitname=value;}
			get{return _serviceunitname;}
		}
		public string DUTY
		{
			set{ _duty=value;}
			get{return _duty;}
		}
		public DateTime ServiceDate
		{
			set{ _servicedate=value;}
			get{return _servicedate;}
		}
		public string DutyLevel
		{
			set{ _dutylevel=value;}
			get{return _dutylevel;}
		}
		/// <summary>
		/// ServiceStatus is free text, and the class enforces no set of allowed values; DUTY and
		/// DutyLevel are likewise independent strings.
		/// </summary>
		public string ServiceStatus
		{
			set{ _servicestatus=value;}
			get{return _servicestatus;}
		}
		public string ProfessionServiceUnit
		{
			set{ _professionserviceunit=value;}
			get{return _professionserviceunit;}
		}
		#endregion Model
	}
}
