/*
 * Holds one record with four decimal identifiers and four text fields; every property reads or
 * writes its own private field unchanged.
 */
namespace PELVETRO.Model.Result
{	
	 public class Knowledge
	{
		private decimal _KID; 
		/// <summary>
		/// 知识产权ID
		/// </summary>
		public decimal KID
		{ 
			get{ return _KID;} 
			set{ _KID=value;} 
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

		private string _FORMS; 
		/// <summary>
		/// 专利类型
		/// </summary>
		public string FORMS
		{ 
			get{ return _FORMS;} 
			set{ _FORMS=value;} 
		} 

		private string _STATE; 
		/// <summary>
		/// 状态
		/// </summary>
		public string STATE
		{ 
			get{ return _STATE;} 
			set{ _STATE=value;} 
		} 

		/// <summary>
		/// ITEMING and ITEMED are separate decimals; each defaults to 0 when not assigned, and
		/// nothing here stops both being set or both left at 0.
		/// </summary>
		private decimal _ITEMING; 
		/// <summary>
		/// 申报项目Id
		/// </summary>
		public decimal ITEMING
		{ 
			get{ return _ITEMING;} 
			set{ _ITEMING=value;} 
		} 

		private decimal _ITEMED; 
		/// <summary>
		/// 正在执行项目Id
		/// </summary>
		public decimal ITEMED
		{ 
			get{ return _ITEMED;} 
			set{ _ITEMED=value;} 
		} 

		/// <summary>
		/// RegistrationNumber is a string, so leading zeros or non-digit characters are kept as
		/// given.
		/// </summary>
		private string _RegistrationNumber; 
		/// <summary>
		/// 登记号
		/// </summary>
		public string RegistrationNumber
		{ 
			get{ return _RegistrationNumber;} 
			set{ _RegistrationNumber=value;} 
		} 

		private string _RegistrationName; 
		/// <summary>
		/// 登记名称
		/// </summary>
		public string RegistrationName
		{ 
			get{ return _RegistrationName;} 
			set{ _RegistrationName=value;} 
		} 

	}
}
