/*
 * Holds one record of a decimal SID, three dates and seven text fields, each a plain get/set over
 * a private field with no validation. Nothing here ties the dates together, so a graduation date
 * earlier than admission, or a degree date before either, is accepted as given.
 */
using System;

namespace PELVETRO.Model.PERSON
{	
	 public class T_RL_JY
	{
		private decimal _SID; 
		/// <summary>
		/// 学号
		/// </summary>
		public decimal SID
		{ 
			get{ return _SID;} 
			set{ _SID=value;} 
		} 

		/// <summary>
		/// Field names are upper case while several properties, such as AdmissionDate, are mixed
		/// case; code must use the property names as written.
		/// </summary>
		private DateTime _ADMISSIONDATE; 
		/// <summary>
		/// 入学时间
		/// </summary>
		public DateTime AdmissionDate
		{ 
			get{ return _ADMISSIONDATE;} 
			set{ _ADMISSIONDATE=value;} 
		} 

		/// <summary>
		/// Same default as the other dates: DateTime.MinValue if never set.
		/// </summary>
		private DateTime _GRADUATIONDATE; 
		/// <summary>
		/// 毕业时间
		/// </summary>
		public DateTime GraduationDate
		{ 
			get{ return _GRADUATIONDATE;} 
			set{ _GRADUATIONDATE=value;} 
		} 

		private string _QUALIFICATION; 
		/// <summary>
		/// 学历
		/// </summary>
		public string QUALIFICATION
		{ 
			get{ return _QUALIFICATION;} 
			set{ _QUALIFICATION=value;} 
		} 

		private string _ACADEMICSTRUCTURE; 
		/// <summary>
		/// 学制
		/// </summary>
		public string AcademicStructure
		{ 
			get{ return _ACADEMICSTRUCTURE;} 
			set{ _ACADEMICSTRUCTURE=value;} 
		} 

		private string _UNIVERSITY; 
		/// <summary>
		/// 毕业院校
		/// </summary>
		public string UNIVERSITY
		{ 
			get{ return _UNIVERSITY;} 
			set{ _UNIVERSITY=value;} 
		} 

		private string _PROFESSIONAL; 
		/// <summary>
		/// 专业
		/// </summary>
		public string PROFESSIONAL
		{ 
			get{ return _PROFESSIONAL;} 
			set{ _PROFESSIONAL=value;} 
		} 

		private string _STUDYFORM; 
		/// <summary>
		/// 学习形式
		/// </summary>
		public string StudyForm
		{ 
			get{ return _STUDYFORM;} 
			set{ _STUDYFORM=value;} 
		} 

		private string _DEGREE; 
		/// <summary>
		/// 学位
		/// </summary>
		public string DEGREE
		{ 
			get{ return _DEGREE;} 
			set{ _DEGREE=value;} 
		} 

		/// <summary>
		/// Non-nullable DateTime, so a record with no degree date still holds a value:
		/// DateTime.MinValue unless assigned.
		/// </summary>
		private DateTime _DEGREEGRANTINGDATE; 
		/// <summary>
		/// 学位获得时间
		/// </summary>
		public DateTime DegreeGrantingDate
		{ 
			get{ return _DEGREEGRANTINGDATE;} 
			set{ _DEGREEGRANTINGDATE=value;} 
		} 

		private string _DEGREEGRANTINGUNIVERSITY; 
		/// <summary>
		/// 学位获得单位
		/// </summary>
		public string DegreeGrantingUniversity
		{ 
			get{ return _DEGREEGRANTINGUNIVERSITY;} 
			set{ _DEGREEGRANTINGUNIVERSITY=value;} 
		} 

	}
}
