/*
 * Holds one planning project's application: identity and unit names, several long-text sections,
 * cost figures, a set of dates and several state strings. Each property just stores or returns its
 * own field, so nothing is computed, defaulted or validated on assignment. The object-typed
 * sections accept any value and must be cast back when read. The decimals and DateTimes can never
 * be null and report 0 or DateTime.MinValue until they are set.
 */
using System;
namespace PELVETRO.Model.Proj
{
	/// <summary>
	/// Xm_project:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class xm_project
	{
		public xm_project()
		{}
		#region Model
        private decimal _projectid;
        private string _projectcode;
        private string _projectname;
        private string _province;
        private string _projectprincipal;
        private string _presidingunit;
        private string _unitname;
        private string _aidanceunit;
        private string _projectcategory;
        /// <summary>
        /// These five fields are typed object, so a value type stored in one is boxed. Reading it
        /// back needs a cast, which throws InvalidCastException if the stored type differs; for
        /// example, casting a boxed int to string throws.
        /// </summary>
        private object _projectsummary;
        private object _maincontent;
        private object _checkpoint;
        private object _innovative;
        /// <summary>
        /// This object field and _depend_project_info below are separate storage. Setting
        /// DependProjectInfo leaves DEPEND_PROJECT_INFO unchanged, and the reverse holds too, so
        /// code that writes one and reads the other sees an old or null value.
        /// </summary>
        private object _dependprojectinfo;
        /// <summary>
        /// Total cost and requested amount are separate decimals with no link enforced, so an
        /// ApplyMoney larger than ProjectTotalCost is accepted.
        /// </summary>
        private decimal _projecttotalcost;
        private decimal _applymoney;
        /// <summary>
        /// The three completion DateTimes are independent, so a CompleteDateGeg later than
        /// CompleteDateEnd is stored without being rejected.
        /// </summary>
        private DateTime _completedate;
        private DateTime _completedategeg;
        private DateTime _completedateend;
        private decimal _recorduserid;
        private DateTime _recorddate;
        private DateTime _submitdate;
        /// <summary>
        /// Accept, approve and overall state are free strings, so any text is stored, and
        /// comparisons depend on the exact spelling and case that callers use.
        /// </summary>
        private string _acceptstate;
        private string _approvestate;
        private string _state;
        private string _depend_project_info;
		public decimal ProjectId
		{
			set{ _projectid=value;}
			get{return _projectid;}
		}
		public string ProjectCode
		{
			set{ _projectcode=value;}
			get{return _projectcode;}
		}
		/// <summary>
		/// 规划项目名称
		/// </summary>
		public string ProjectName
		{
			set{ _projectname=value;}
			get{return _projectname;}
		}
		public string PROVINCE
		{
			set{ _province=value;}
			get{return _province;}
		}
		/// <summary>
		/// 规划项目负责人
		/// </summary>
		public string ProjectPrincipal
		{
			set{ _projectprincipal=value;}
			get{return _projectprincipal;}
		}
		/// <summary>
		/// 提出单位
		/// </summary>
		public string PresidingUnit
		{
			set{ _presidingunit=value;}
			get{return _presidingunit;}
		}
		/// <summary>
		/// 承担单位
		/// </summary>
		public string UnitName
		{
			set{ _unitname=value;}
			get{return _unitname;}
		}
		/// <summary>
		/// 项目辅助单位
		/// </summary>
		public string AidanceUnit
		{
			set{ _aidanceunit=value;}
			get{return _aidanceunit;}
		}
		/// <summary>
		/// 所属行业
		/// </summary>
		public string ProjectCategory
		{
			set{ _projectcategory=value;}
			get{return _projectcategory;}
		}
		/// <summary>
		/// 课题简介
		/// </summary>
		public object ProjectSummary
		{
			set{ _projectsummary=value;}
			get{return _projectsummary;}
		}
		/// <summary>
		/// 主要研究内容
		/// </summary>
		public object MainContent
		{
			set{ _maincontent=value;}
			get{return _maincontent;}
		}
		/// <summary>
		/// 考核指标
		/// </summary>
		public object CheckPoint
		{
			set{ _checkpoint=value;}
			get{return _checkpoint;}
		}
		/// <summary>
		/// 创新点
		/// </summary>
		public object INNOVATIVE
		{
			set{ _innovative=value;}
			get{return _innovative;}
		}
		/// <summary>
		/// 依托项目情况
		/// </summary>
		public object DependProjectInfo
		{
			set{ _dependprojectinfo=value;}
			get{return _dependprojectinfo;}
		}
		/// <summary>
		/// 课题总投资（万元）
		/// </summary>
		public decimal ProjectTotalCost
		{
			set{ _projecttotalcost=value;}
			get{return _projecttotalcost;}
		}
		/// <summary>
		/// 课题申请投资（万元）
		/// </summary>
		public decimal ApplyMoney
		{
			set{ _applymoney=value;}
			get{return _applymoney;}
		}
		/// <summary>
		/// 完成日期
		/// </summary>
		public DateTime CompleteDate
		{
			set{ _completedate=value;}
			get{return _completedate;}
		}
		/// <summary>
		/// 完成时间
		/// </summary>
		public DateTime CompleteDateGeg
		{
			set{ _completedategeg=value;}
			get{return _completedategeg;}
		}
		/// <summary>
		/// 完成时间
		/// </summary>
		public DateTime CompleteDateEnd
		{
			set{ _completedateend=value;}
			get{return _completedateend;}
		}
		/// <summary>
		/// 录入用户ID
		/// </summary>
		public decimal RecordUserId
		{
			set{ _recorduserid=value;}
			get{return _recorduserid;}
		}
		/// <summary>
		/// 录入日期
		/// </summary>
		public DateTime RecordDate
		{
			set{ _recorddate=value;}
			get{return _recorddate;}
		}
		/// <summary>
		/// 提交日期
		/// </summary>
		public DateTime SubmitDate
		{
			set{ _submitdate=value;}
			get{return _submitdate;}
		}
		/// <summary>
		/// 是否受理
		/// </summary>
		public string AcceptState
		{
			set{ _acceptstate=value;}
			get{return _acceptstate;}
		}
		/// <summary>
		/// 是否批准
		/// </summary>
		public string ApproveState
		{
			set{ _approvestate=value;}
			get{return _approvestate;}
		}
		public string STATE
		{
			set{ _state=value;}
			get{return _state;}
		}
		/// <summary>
		/// 依托项目基本情况
		/// </summary>
		public string DEPEND_PROJECT_INFO
		{
			set{ _depend_project_info=value;}
			get{return _depend_project_info;}
		}
		#endregion Model

	}
}
