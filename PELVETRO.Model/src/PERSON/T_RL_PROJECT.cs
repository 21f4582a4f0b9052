/*
 * Holds one project-participation record as settable properties over private fields, with no
 * validation, so values pass through exactly as assigned.
 */
using System;
namespace PELVETRO.Model.PERSON
{
	/// <summary>
	/// T_RL_PROJECT:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class T_RL_PROJECT
	{
		public T_RL_PROJECT()
		{}
		#region Model
		/// <summary>
		/// Both decimal keys start at 0m on a new instance, so a value of 0 cannot be told apart
		/// from one that was never assigned.
		/// </summary>
		private decimal _id;
		private decimal _sid;
		private string _projectname;
		private string _projectoverview;
		private string _projectstatus;
		private string _organizationalunit;
		private string _role;
		/// <summary>
		/// StartTime and EndTime are stored independently: an EndTime earlier than StartTime is
		/// accepted, and either one reads DateTime.MinValue if it is never set.
		/// </summary>
		private DateTime _starttime;
		private DateTime _endtime;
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
		public string ProjectName
		{
			set{ _projectname=value;}
			get{return _projectname;}
		}
		public string ProjectOverview
		{
			set{ _projectoverview=value;}
			get{return _projectoverview;}
		}
		public string ProjectStatus
		{
			set{ _projectstatus=value;}
			get{return _projectstatus;}
		}
		public string OrganizationalUnit
		{
			set{ _organizationalunit=value;}
			get{return _organizationalunit;}
		}
		public string ROLE
		{
			set{ _role=value;}
			get{return _role;}
		}
		public DateTime StartTime
		{
			set{ _starttime=value;}
			get{return _starttime;}
		}
		public DateTime EndTime
		{
			set{ _endtime=value;}
			get{return _endtime;}
		}
		#endregion Model

	}
}
