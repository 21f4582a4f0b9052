/*
 * Carries one contract's data, keyed by ContractId and pointing to its project through ProjectId,
 * as a set of independent properties. Every getter returns its field unchanged and every setter
 * stores the value given, so the input and review fields can be set in any order.
 */
using System;
namespace PELVETRO.Model.Proj
{
	/// <summary>
	/// T_XM_CONTRACT:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class T_XM_CONTRACT
	{
		public T_XM_CONTRACT()
		{}
		#region Model
		private decimal _contractid;
		private string _contractname;
		private decimal _projectid;
		private string _contractdetail;
		private string _contractappendix;
		private DateTime _signdate;
		/// <summary>
		/// User references here are strings, unlike the decimal RecordUserId in the project and
		/// management models, so comparing them across those models needs a conversion.
		/// </summary>
		private string _inputuserid;
		private DateTime _inputdate;
		private string _examineuserid;
		private DateTime _examinedate;
	    /// <summary>
	    /// The amount is kept as decimal, so sums stay exact in base ten: 0.1m + 0.2m equals 0.3m,
	    /// where double would give a nearby binary value.
	    /// </summary>
	    private decimal _CONTRACTMONEY;
		public decimal ContractId
		{
			set{ _contractid=value;}
			get{return _contractid;}
		}
		public string ContractName
		{
			set{ _contractname=value;}
			get{return _contractname;}
		}
		public decimal ProjectId
		{
			set{ _projectid=value;}
			get{return _projectid;}
		}
		public string ContractDetail
		{
			set{ _contractdetail=value;}
			get{return _contractdetail;}
		}
		public string ContractAppendix
		{
			set{ _contractappendix=value;}
			get{return _contractappendix;}
		}
		/// <summary>
		/// 签订日期
		/// </summary>
		public DateTime SignDate
		{
			set{ _signdate=value;}
			get{return _signdate;}
		}
		/// <summary>
		/// 录入人
		/// </summary>
		public string InputUserid
		{
			set{ _inputuserid=value;}
			get{return _inputuserid;}
		}
		/// <summary>
		/// 录入时间
		/// </summary>
		public DateTime InputDate
		{
			set{ _inputdate=value;}
			get{return _inputdate;}
		}
		/// <summary>
		/// 审核人
		/// </summary>
		public string ExamineUserid
		{
			set{ _examineuserid=value;}
			get{return _examineuserid;}
		}
		/// <summary>
		/// 审核日期
		/// </summary>
		public DateTime ExamineDate
		{
			set{ _examinedate=value;}
			get{return _examinedate;}
		}
        /// <summary>
        /// 合同金额
        /// </summary>
        public decimal CONTRACTMONEY
        {
            set { _CONTRACTMONEY = value; }
            get { return _CONTRACTMONEY; }
        }
		#endregion Model

	}
}
