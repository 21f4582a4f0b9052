using System;

namespace PELVETRO.Model.PERSON
{
	/// <summary>
	/// 工作经历实体类 ：实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class T_RL_WORKS
	{
		#region Model

		/// <summary>
		/// 编号
		/// </summary>
		public decimal ID
		{
			// Auto-properties, so ID and SID start at 0 and the dates at DateTime.MinValue until
			// set.
			set;
			get;
		}

		/// <summary>
		/// SID
		/// </summary>
		public decimal SID
		{
			set;
			get;
		}

		/// <summary>
		/// 起始日期
		/// </summary>
		public DateTime StartingDate
		{
			set;
			get;
		}

		/// <summary>
		/// 结束日期
		/// </summary>
		public DateTime EndingDate
		{
			// Nothing enforces that EndingDate falls on or after StartingDate, and an open-ended
			// job has no null to show it, only DateTime.MinValue.
			set;
			get;
		}

		/// <summary>
		/// 单位及部门
		/// </summary>
		public string WorkUnitDepartment
		{
			set;
			get;
		}

		/// <summary>
		/// 从事专业
		/// </summary>
		public string ProfessionalEngaged
		{
			set;
			get;
		}

		/// <summary>
		/// 技术职务
		/// </summary>
		public string TechniqueHeadship
		{
			set;
			get;
		}
		#endregion
	}
}
