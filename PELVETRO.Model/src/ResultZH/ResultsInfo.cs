using System;

namespace PELVETRO.Model.ResultZH
{
	/// <summary>
	/// RESULTS_INFO:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class ResultsInfo
	{
		/// <summary>
		/// The explicit empty constructor keeps the parameterless form that binders and serializers
		/// rely on.
		/// </summary>
		public ResultsInfo()
		{}
		#region Model
		private decimal _cgid;
		private string _cgname;
		/// <summary>
		/// The long text fields are typed as object, so readers must cast or call ToString and
		/// handle null when a field was never loaded.
		/// </summary>
		private object _summary;
		private string _respective;
		private object _apply;
		private object _intellectual;
		private object _rdcapability;
		private object _technicallevel;
		private object _advantages;
		private object _certification;
		private object _desire;
		private string _unitname;
		private string _address;
		private string _linker;
		private string _telephone;
		private string _fax;
		private string _mobile;
		private string _email;
		private string _postcode;
		/// <summary>
		/// HITS is decimal, so incrementing it means reading, adding and writing back; concurrent
		/// increments made that way can lose counts.
		/// </summary>
		private decimal _hits;
		/// <summary>
		/// PUBTIME holds DateTime.MinValue until it is set, never null.
		/// </summary>
		private DateTime _pubtime;
		/// <summary>
		/// Stored as a string; by the comment on CheckState, "0" means unchecked and "1" means
		/// checked, and no other value is rejected here.
		/// </summary>
		private string _checkstate;
		private string _username;
		/// <summary>
		/// DockingState is a free string, and its allowed values are not constrained here.
		/// </summary>
		private string _dockingstate;
		/// <summary>
		/// 成果编号
		/// </summary>
		public decimal CGID
		{
			set{ _cgid=value;}
			get{return _cgid;}
		}
		/// <summary>
		/// 成果名称
		/// </summary>
		public string CGNAME
		{
			set{ _cgname=value;}
			get{return _cgname;}
		}
		/// <summary>
		/// 内容简介
		/// </summary>
		public object SUMMARY
		{
			set{ _summary=value;}
			get{return _summary;}
		}
		/// <summary>
		/// 知识产权状态
		/// </summary>
		public string RESPECTIVE
		{
			set{ _respective=value;}
			get{return _respective;}
		}
		/// <summary>
		/// 应用行业及范围
		/// </summary>
		public object APPLY
		{
			set{ _apply=value;}
			get{return _apply;}
		}
		/// <summary>
		/// 产品知识产权
		/// </summary>
		public object INTELLECTUAL
		{
			set{ _intellectual=value;}
			get{return _intellectual;}
		}
		/// <summary>
		/// 研发能力
		/// </summary>
		public object RdCapability
		{
			set{ _rdcapability=value;}
			get{return _rdcapability;}
		}
		/// <summary>
		/// 技术水平
		/// </summary>
		public object TechnicalLevel
		{
			set{ _technicallevel=value;}
			get{return _technicallevel;}
		}
		/// <summary>
		/// 市场竞争优势
		/// </summary>
		public object ADVANTAGES
		{
			set{ _advantages=value;}
			get{return _advantages;}
		}
		/// <summary>
		/// 检测认证
		/// </summary>
		public object CERTIFICATION
		{
			set{ _certification=value;}
			get{return _certification;}
		}
		/// <summary>
		/// 意向要求
		/// </summary>
		public object DESIRE
		{
			set{ _desire=value;}
			get{return _desire;}
		}
		/// <summary>
		/// 所属单位名称
		/// </summary>
		public string UnitName
		{
			set{ _unitname=value;}
			get{return _unitname;}
		}
		/// <summary>
		/// 地址
		/// </summary>
		public string ADDRESS
		{
			set{ _address=value;}
			get{return _address;}
		}
		/// <summary>
		/// 联系人
		/// </summary>
		public string LINKER
		{
			set{ _linker=value;}
			get{return _linker;}
		}
		/// <summary>
		/// 电话
		/// </summary>
		public string TELEPHONE
		{
			set{ _telephone=value;}
			get{return _telephone;}
		}
		/// <summary>
		/// 传真
		/// </summary>
		public string FAX
		{
			set{ _fax=value;}
			get{return _fax;}
		}
		/// <summary>
		/// 移动电话
		/// </summary>
		public string MOBILE
		{
			set{ _mobile=value;}
			get{return _mobile;}
		}
		/// <summary>
		/// EMAIL
		/// </summary>
		public string EMAIL
		{
			set{ _email=value;}
			get{return _email;}
		}
		/// <summary>
		/// 邮编
		/// </summary>
		public string PostCode
		{
			set{ _postcode=value;}
			get{return _postcode;}
		}
		/// <summary>
		/// 点击数
		/// </summary>
		public decimal HITS
		{
			set{ _hits=value;}
			get{return _hits;}
		}
		/// <summary>
		/// 发布时间
		/// </summary>
		public DateTime PUBTIME
		{
			set{ _pubtime=value;}
			get{return _pubtime;}
		}
		/// <summary>
		/// 审核状态
		/// 0:未审核
		/// 1：已审核
		/// </summary>
		public string CheckState
		{
			set{ _checkstate=value;}
			get{return _checkstate;}
		}
		/// <summary>
		/// 用户名
		/// </summary>
		public string USERNAME
		{
			set{ _username=value;}
			get{return _username;}
		}
		/// <summary>
		/// 对接状态
		/// </summary>
		public string DockingState
		{
			set{ _dockingstate=value;}
			get{return _dockingstate;}
		}
		#endregion Model

	}
}
