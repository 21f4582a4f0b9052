/*
 * Holds one record of eleven fields behind get/set properties that store and return values
 * unchanged, with no validation or derived values.
 */
using System;

namespace PELVETRO.Model.PERSON
{
	/// <summary>
	/// 功能模块名:T_RL_JY_LS
	/// </summary>
	public class T_RL_JY_LS
	{
		public T_RL_JY_LS()
		{}
		#region Model
		private decimal sid;
		/// <summary>
		/// The three DateTime fields are non-nullable, so a date never assigned reads as
		/// DateTime.MinValue; no check puts AdmissionDate before GraduationDate or ties
		/// DegreeGrantingDate to either.
		/// </summary>
		private DateTime admissiondate;
		private DateTime graduationdate;
		/// <summary>
		/// The string fields default to null and accept any text, including empty strings.
		/// </summary>
		private string qualification;
		private string academicstructure;
		private string university;
		private string professional;
		private string studyform;
		private string degree;
		private DateTime degreegrantingdate;
		/// <summary>
		/// DegreeGrantingUniversity is kept apart from UNIVERSITY, and setting one never changes
		/// the other.
		/// </summary>
		private string degreegrantinguniversity;
		public decimal SID
		{
			set{ sid=value;}
			get{return sid;}
		}
		public DateTime AdmissionDate
		{
			set{ admissiondate=value;}
			get{return admissiondate;}
		}
		public DateTime GraduationDate
		{
			set{ graduationdate=value;}
			get{return graduationdate;}
		}
		public string QUALIFICATION
		{
			set{ qualification=value;}
			get{return qualification;}
		}
		public string AcademicStructure
		{
			set{ academicstructure=value;}
			get{return academicstructure;}
		}
		public string UNIVERSITY
		{
			set{ university=value;}
			get{return university;}
		}
		public string PROFESSIONAL
		{
			set{ professional=value;}
			get{return professional;}
		}
		public string StudyForm
		{
			set{ studyform=value;}
			get{return studyform;}
		}
		public string DEGREE
		{
			set{ degree=value;}
			get{return degree;}
		}
		public DateTime DegreeGrantingDate
		{
			set{ degreegrantingdate=value;}
			get{return degreegrantingdate;}
		}
		public string DegreeGrantingUniversity
		{
			set{ degreegrantinguniversity=value;}
			get{return degreegrantinguniversity;}
		}
		#endregion
	}
}
