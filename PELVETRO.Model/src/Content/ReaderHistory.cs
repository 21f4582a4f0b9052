/*
 * Carries one reader-history record as plain values; each property reads or writes its own private
 * field with no validation or conversion.
 */
using System;

namespace PELVETRO.Model.Content
{	
	 public class ReaderHistory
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

		private string _USERID; 
		/// <summary>
		/// 登录名
		/// </summary>
		public string USERID
		{ 
			get{ return _USERID;} 
			set{ _USERID=value;} 
		} 

		private string _TITLE; 
		/// <summary>
		/// 文献标题
		/// </summary>
		public string TITLE
		{ 
			get{ return _TITLE;} 
			set{ _TITLE=value;} 
		} 

		private string _LINKS; 
		/// <summary>
		/// 地址
		/// </summary>
		public string LINKS
		{ 
			get{ return _LINKS;} 
			set{ _LINKS=value;} 
		} 

		/// <summary>
		/// Backs AddDate; left unset it stays DateTime.MinValue, since DateTime is a value type and
		/// cannot be null.
		/// </summary>
		private DateTime _ADDDATE; 
		/// <summary>
		/// 下载时间
		/// </summary>
		public DateTime AddDate
		{ 
			get{ return _ADDDATE;} 
			set{ _ADDDATE=value;} 
		} 

	}
}
