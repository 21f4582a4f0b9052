/*
 * Holds one entry of decimal ZJID and HITS, two DateTime values, two object-typed slots and eight
 * strings, each a pass-through property over a private field. The nested #region blocks only group
 * members for the editor and change nothing at compile or run time.
 */
using System;

namespace PELVETRO.Model.ResultZH
{
	 /// <summary>
    /// 专家项目实体
	/// </summary>
	public class FundingNeedsInfo
	{
		#region Model
        #region　读取同步数据到专家库	
      /// <summary>
		/// ZJID
		/// </summary>
		private decimal _zjid;
		public decimal ZJID
		{
			set{ _zjid=value;}
			get{return _zjid;}
		}
		/// <summary>
		/// ZJNAME
		/// </summary>
		private string _zjname;
		public string ZJNAME
		{
			set{ _zjname=value;}
			get{return _zjname;}
		}
		/// <summary>
		/// 有效日期
		/// </summary>
		private DateTime _infovalid;
		public DateTime InfoValid
		{
			set{ _infovalid=value;}
			get{return _infovalid;}
		}
		/// <summary>
		/// 需求简介
		/// </summary>
		private object _summary;
		/// <summary>
		/// SUMMARY and REMARK are typed object, so any value can be stored and readers must cast or
		/// convert it before using it as text.
		/// </summary>
		public object SUMMARY
		{
			set{ _summary=value;}
			get{return _summary;}
		}
        #endregion
		/// <summary>
		/// 投资方式
		/// </summary>
		private string _investment;
		public string INVESTMENT
		{
			set{ _investment=value;}
			get{return _investment;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		private object _remark;
		public object REMARK
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		/// <summary>
		/// LINKER
		/// </summary>
		private string _linker;
		public string LINKER
		{
			set{ _linker=value;}
			get{return _linker;}
		}
        #region　读取同步数据到专家库
		/// <summary>
		/// 单位名称
		/// </summary>
		private string _name;
		/// <summary>
		/// UnitName is backed by _name, not by a field named after the property.
		/// </summary>
		public string UnitName
		{
			set{ _name=value;}
			get{return _name;}
		}
		/// <summary>
		/// 联系电话
		/// </summary>
		private string _telephone;
		public string TELEPHONE
		{
			set{ _telephone=value;}
			get{return _telephone;}
		}
		/// <summary>
		/// 浏览次数
		/// </summary>
		private decimal _hits;
		/// <summary>
		/// HITS is a stored decimal; nothing here increments it, so the count changes only when a
		/// caller assigns a new value.
		/// </summary>
		public decimal HITS
		{
			set{ _hits=value;}
			get{return _hits;}
		}
		/// <summary>
		/// 发布日期
		/// </summary>
		private DateTime _pubtime;
		public DateTime PUBTIME
		{
			set{ _pubtime=value;}
			get{return _pubtime;}
		}
		/// <summary>
		/// CheckState
		/// </summary>
		private string _checkstate;
		public string CheckState
		{
			set{ _checkstate=value;}
			get{return _checkstate;}
		}
		/// <summary>
		/// 发布人
		/// </summary>
		private string _username;
		public string USERNAME
		{
			set{ _username=value;}
			get{return _username;}
		}
		/// <summary>
		/// DockingState has no doc comment; like CheckState it accepts any string.
		/// </summary>
		private string _DockingState;
		public string DockingState
		{
			set{ _DockingState=value;}
			get{return _DockingState;}
        }
		#endregion
		#endregion Model

	}
}
