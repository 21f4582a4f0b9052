using System;

namespace PELVETRO.Model.Advice
{	
	 /// <summary>
	 /// Not [Serializable]. Every key and counter is decimal, so an unset question reads QID 0 and
	 /// CID 0.
	 /// </summary>
	 public class Questions
	{
		private decimal _QID; 
		/// <summary>
		/// 问题ID
		/// </summary>
		public decimal QID
		{ 
			get{ return _QID;} 
			set{ _QID=value;} 
		} 

		private decimal _CID; 
		/// <summary>
		/// 问题类型ID
		/// </summary>
		public decimal CID
		{ 
			get{ return _CID;} 
			set{ _CID=value;} 
		} 

		private string _TITLE; 
		/// <summary>
		/// 标题
		/// </summary>
		public string TITLE
		{ 
			get{ return _TITLE;} 
			set{ _TITLE=value;} 
		} 

		/// <summary>
		/// Typed object, so it accepts any value, including null. Readers must cast it to the
		/// expected type and handle a mismatch.
		/// </summary>
		private object _CONTENT; 
		/// <summary>
		/// 内容
		/// </summary>
		public object CONTENT
		{ 
			get{ return _CONTENT;} 
			set{ _CONTENT=value;} 
		} 

		private string _USERNAME; 
		/// <summary>
		/// 发表人
		/// </summary>
		public string USERNAME
		{ 
			get{ return _USERNAME;} 
			set{ _USERNAME=value;} 
		} 

		/// <summary>
		/// HITS, ANSWERS, TOPS and COMMEND start at 0. Nothing here stops a negative count or keeps
		/// ANSWERS consistent with stored answers.
		/// </summary>
		private decimal _HITS; 
		/// <summary>
		/// 浏览次数
		/// </summary>
		public decimal HITS
		{ 
			get{ return _HITS;} 
			set{ _HITS=value;} 
		} 

		private decimal _ANSWERS; 
		/// <summary>
		/// 解答次数
		/// </summary>
		public decimal ANSWERS
		{ 
			get{ return _ANSWERS;} 
			set{ _ANSWERS=value;} 
		} 

		private decimal _TOPS; 
		/// <summary>
		/// 被赞数
		/// </summary>
		public decimal TOPS
		{ 
			get{ return _TOPS;} 
			set{ _TOPS=value;} 
		} 

		private decimal _COMMEND; 
		/// <summary>
		/// 被踩数
		/// </summary>
		public decimal COMMEND
		{ 
			get{ return _COMMEND;} 
			set{ _COMMEND=value;} 
		} 

		/// <summary>
		/// Decimal here, whereas the STATE members in UserDetail and SubmittedApproval are strings.
		/// Code shared across these types cannot compare the values directly.
		/// </summary>
		private decimal _STATE; 
		/// <summary>
		/// 状态
		/// </summary>
		public decimal STATE
		{ 
			get{ return _STATE;} 
			set{ _STATE=value;} 
		} 

		private DateTime _PUBTIME; 
		/// <summary>
		/// 发表时间
		/// </summary>
		public DateTime PUBTIME
		{ 
			get{ return _PUBTIME;} 
			set{ _PUBTIME=value;} 
		} 

		/// <summary>
		/// Reads DateTime.MinValue while a question has no answer yet, so an "unanswered" check
		/// must test for that value.
		/// </summary>
		private DateTime _ANSWERTIME; 
		/// <summary>
		/// 最后解答时间
		/// </summary>
		public DateTime ANSWERTIME
		{ 
			get{ return _ANSWERTIME;} 
			set{ _ANSWERTIME=value;} 
		} 

		private string _ANSWERUSERNAME; 
		/// <summary>
		/// 解答人
		/// </summary>
		public string ANSWERUSERNAME
		{ 
			get{ return _ANSWERUSERNAME;} 
			set{ _ANSWERUSERNAME=value;} 
		} 

		private string _CHECKED; 
		/// <summary>
		/// 审核意见
		/// </summary>
		public string CHECKED
		{ 
			get{ return _CHECKED;} 
			set{ _CHECKED=value;} 
		} 

	}
}
