using System;

namespace PELVETRO.Model.PERSON
{
	/// <summary>
	/// 获奖信息：实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class T_RL_AWARD_HONOR
	{
		/// <summary>
		/// The explicit empty constructor keeps the parameterless form available to binders and
		/// serializers.
		/// </summary>
		public T_RL_AWARD_HONOR()
		{}
		#region Model
		private decimal _id;
		/// <summary>
		/// SID holds the person's id as a number; 0 means it was never set.
		/// </summary>
		private decimal _sid;
		private DateTime _awarddate;
		private string _awardname;
		private string _awardunitname;
		/// <summary>
		/// A full DateTime is used to hold a year, so only its Year part is meaningful; a default
		/// value reads as year 1.
		/// </summary>
		private DateTime _honoryear;
		/// <summary>
		/// The award fields and the honor fields are independent groups on one record, and nothing
		/// here requires either to be filled.
		/// </summary>
		private string _honorname;
		private string _honorunit;
		/// <summary>
		/// 编号
		/// </summary>
		public decimal ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// SID
		/// </summary>
		public decimal SID
		{
			set{ _sid=value;}
			get{return _sid;}
		}
		/// <summary>
		/// 授奖日期
		/// </summary>
		public DateTime AwardDate
		{
			set{ _awarddate=value;}
			get{return _awarddate;}
		}
		/// <summary>
		/// 授奖名称
		/// </summary>
		public string AwardName
		{
			set{ _awardname=value;}
			get{return _awardname;}
		}
		/// <summary>
		/// 授奖单位名称
		/// </summary>
		public string AwardUnitName
		{
			set{ _awardunitname=value;}
			get{return _awardunitname;}
		}
		/// <summary>
		/// 获奖年份
		/// </summary>
		public DateTime HonorYear
		{
			set{ _honoryear=value;}
			get{return _honoryear;}
		}
		/// <summary>
		/// 荣誉机制名称
		/// </summary>
		public string HonorName
		{
			set{ _honorname=value;}
			get{return _honorname;}
		}
		/// <summary>
		/// 荣誉机构名称
		/// </summary>
		public string HonorUnit
		{
			set{ _honorunit=value;}
			get{return _honorunit;}
		}
		#endregion Model

	}
}
