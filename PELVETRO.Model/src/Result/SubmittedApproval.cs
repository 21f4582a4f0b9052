/*
 * Holds one approval entry: four decimal identifiers, a reported and an approval DateTime, state
 * and opinion strings, and a decimal EvalOrder; each property passes values straight to and from
 * its field.
 */
using System;

namespace PELVETRO.Model.Result
{	
	 public class SubmittedApproval
	{
		private decimal _UPID; 
		/// <summary>
		/// 流程ID号
		/// </summary>
		public decimal UPID
		{ 
			get{ return _UPID;} 
			set{ _UPID=value;} 
		} 

		private decimal _SID; 
		/// <summary>
		/// 专家SID
		/// </summary>
		public decimal SID
		{ 
			get{ return _SID;} 
			set{ _SID=value;} 
		} 

		/// <summary>
		/// ACCEPTID, REPORTEDID and SID are independent decimals; the class does not require them
		/// to differ or be non-zero.
		/// </summary>
		private decimal _ACCEPTID; 
		/// <summary>
		/// 上报人SID
		/// </summary>
		public decimal ACCEPTID
		{ 
			get{ return _ACCEPTID;} 
			set{ _ACCEPTID=value;} 
		} 

		private decimal _REPORTEDID; 
		/// <summary>
		/// 录入人SID
		/// </summary>
		public decimal REPORTEDID
		{ 
			get{ return _REPORTEDID;} 
			set{ _REPORTEDID=value;} 
		} 

		private DateTime _REPORTEDTIME; 
		/// <summary>
		/// 上报日期
		/// </summary>
		public DateTime REPORTEDTIME
		{ 
			get{ return _REPORTEDTIME;} 
			set{ _REPORTEDTIME=value;} 
		} 

		/// <summary>
		/// No check relates APPROVALTIME to REPORTEDTIME; an unset approval time reads as
		/// DateTime.MinValue.
		/// </summary>
		private DateTime _APPROVALTIME; 
		/// <summary>
		/// 审批日期
		/// </summary>
		public DateTime APPROVALTIME
		{ 
			get{ return _APPROVALTIME;} 
			set{ _APPROVALTIME=value;} 
		} 

		private string _STATE; 
		/// <summary>
		/// 评审状态
		/// </summary>
		public string STATE
		{ 
			get{ return _STATE;} 
			set{ _STATE=value;} 
		} 

		private string _OPINION; 
		/// <summary>
		/// 评审意见
		/// </summary>
		public string OPINION
		{ 
			get{ return _OPINION;} 
			set{ _OPINION=value;} 
		} 

		/// <summary>
		/// EvalOrder is decimal, so fractional values are accepted; unset it is 0.
		/// </summary>
		private decimal _EvalOrder; 
		/// <summary>
		/// 评审序号
		/// </summary>
		public decimal EvalOrder
		{ 
			get{ return _EvalOrder;} 
			set{ _EvalOrder=value;} 
		} 

	}
}
