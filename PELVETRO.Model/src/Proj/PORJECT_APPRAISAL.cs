/*
 * Holds one record as twenty-seven auto-implemented get/set properties with no logic or
 * validation.
 */
using System;
namespace PELVETRO.Model.Proj
{
    /// <summary>
	/// 功能模块名:PORJECT_APPRAISAL
	/// </summary>
	public class PORJECT_APPRAISAL
	{
		public PORJECT_APPRAISAL()
        {}
		#region Model
		public decimal AppraisalId {get;set;}
		public decimal ProjectId {get;set;}
		public string ProjectName {get;set;}
		public string AppraisalNumber {get;set;}
		public string UnitName {get;set;}
		public string AppraisalType {get;set;}
		public string AppraisalUnit {get;set;}
		/// <summary>
		/// AppraisalDate reads as DateTime.MinValue when unset.
		/// </summary>
		public DateTime AppraisalDate {get;set;}
		/// <summary>
		/// The six object-typed properties accept any value, so readers must cast to whatever type
		/// the writer stored.
		/// </summary>
		public object AppraisalBewrite {get;set;}
		public object AppraisalForeground {get;set;}
		public object AppraisalAttitude {get;set;}
		public object AppraisalUnitAttitude {get;set;}
		public object AppraisalOrganizeAttitude {get;set;}
		public object AppraisalAegis {get;set;}
		public string AppraisalExpert {get;set;}
		/// <summary>
		/// These eleven decimal properties default to 0 and are independent of each other; nothing
		/// sums them or ties them to NEW_FRUIT.
		/// </summary>
		public decimal NEW_CRAFTWORK {get;set;}
		public decimal NEW_DATUM {get;set;}
		public decimal NEW_TECHNIC {get;set;}
		public decimal NEW_PRODUCT {get;set;}
		public decimal NEW_ARM {get;set;}
		public decimal RESEAACH_NOTIFY {get;set;}
		public decimal NEW_PATENT {get;set;}
		public decimal NEW_SOFTWARE {get;set;}
		public decimal NEW_STANDARD {get;set;}
		public decimal NEW_MONOGRAPH {get;set;}
		public decimal NEW_PARPER {get;set;}
		public string NEW_FRUIT {get;set;}
		#endregion
	}
}
