/*
 * Holds the long-text introduction sections of one project, keyed by ProjectId, as properties that
 * store and return their own string fields unchanged. The namespace is PELVETRO.MODEL in capitals.
 * C# treats that as different from the PELVETRO.Model namespace used by the other models, so code
 * that needs both must import two namespaces.
 */
namespace PELVETRO.MODEL
{
	/// <summary>
	/// xm_introduce:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class xm_introduce
	{
		/// <summary>
		/// The empty constructor leaves ProjectId at 0m and every text section null until the
		/// caller assigns it.
		/// </summary>
		public xm_introduce()
		{}
		#region Model
		/// <summary>
		/// ProjectId is the only non-string field and is what ties these sections to a project
		/// record; nothing here checks that such a project exists.
		/// </summary>
		private decimal _projectid;
		private string _projectbackground;
		private string _projectbase;
		private string _projectwork;
		private string _projectsupport;
		private string _projectbenefit;
		private string _projectcondtion;
		private string _projectcontent;
		private string _projectchannel;
		private string _projectschedule;
        /// <summary>
        /// Every section is a string with no length limit applied here, so very long texts are held
        /// as given.
        /// </summary>
        private string _projectuptest;
        private string _projectdivide;
		public decimal ProjectId
		{
			set{ _projectid=value;}
			get{return _projectid;}
		}
		/// <summary>
		/// 课题背景、必要性
		/// </summary>
		public string ProjectBackground
		{
			set{ _projectbackground=value;}
			get{return _projectbackground;}
		}
		/// <summary>
		/// 国内外研究状况、本技术领域发展趋势及与相关产业的关系，包括综合分析国内外技术现状、市场情况和发展趋势以及与相关产业发展的关系等。
		/// </summary>
		public string ProjectBase
		{
			set{ _projectbase=value;}
			get{return _projectbase;}
		}
		/// <summary>
		/// 研究方案及预计技术突破情况
		/// </summary>
		public string ProjectWork
		{
			set{ _projectwork=value;}
			get{return _projectwork;}
		}
		/// <summary>
		/// 日常沟通交流，发挥科技在区域平台的课题研究优势，动员企业及社会力量积极配合，争取能够发挥支撑和带动作用。
		/// </summary>
		public string ProjectSupport
		{
			set{ _projectsupport=value;}
			get{return _projectsupport;}
		}
		/// <summary>
		/// 课题突破对推动科技创新及经济、社会发展的作用和影响
		/// </summary>
		public string ProjectBenefit
		{
			set{ _projectbenefit=value;}
			get{return _projectbenefit;}
		}
		/// <summary>
		/// 本规划课题实施的条件
		/// </summary>
		public string ProjectCondtion
		{
			set{ _projectcondtion=value;}
			get{return _projectcondtion;}
		}
		/// <summary>
		/// 课题的组成及课题之间的有机联系
		/// </summary>
		public string ProjectContent
		{
			set{ _projectcontent=value;}
			get{return _projectcontent;}
		}
		/// <summary>
		/// 省级财政计划资金及其他资金渠道情况
		/// </summary>
		public string ProjectChannel
		{
			set{ _projectchannel=value;}
			get{return _projectchannel;}
		}
		/// <summary>
		/// 课题的进度计划
		/// </summary>
		public string ProjectSchedule
		{
			set{ _projectschedule=value;}
			get{return _projectschedule;}
		}
		/// <summary>
		/// 考核指标及其可行性论证
		/// </summary>
		public string ProjectUptest
		{
			set{ _projectuptest=value;}
			get{return _projectuptest;}
		}
		/// <summary>
		/// 课题成果推广应用方式
		/// </summary>
		public string ProjectDivide
		{
			set{ _projectdivide=value;}
			get{return _projectdivide;}
		}
		#endregion Model

	}
}
