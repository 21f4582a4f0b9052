using System;

namespace PELVETRO.Model.ResultZH
{
    /// <summary>
    /// 技术需求信息实体
    /// </summary>
    public class TechnologyNeedsInfo
    {
        /// <summary>
        /// 技术需求标识
        /// </summary>
        private decimal jsid;
        /// <summary>
        /// 技术需求标识
        /// </summary>
        public decimal JSID
        {
            // JSID defaults to 0 until it is assigned.
            get { return jsid; }
            set { jsid = value; }
        }
        /// <summary>
        /// 技术需求标题
        /// </summary>
        private string jsname;
        /// <summary>
        /// 技术需求标题
        /// </summary>
        public string JSNAME
        {
            get { return jsname; }
            set { jsname = value; }
        }
        /// <summary>
        /// 所属的技术领域
        /// </summary>
        private string technical;
        /// <summary>
        /// 所属的技术领域
        /// </summary>
        public string TECHICAL
        {
            // The property name TECHICAL keeps its spelling, while the backing field is named
            // technical.
            get { return technical; }
            set { technical = value; }
        }
        /// <summary>
        /// 信息有效期
        /// </summary>
        private DateTime infoValid;
        /// <summary>
        /// 信息有效期
        /// </summary>
        public DateTime InfoValid
        {
            // The validity date is a value type, so an unset value reads DateTime.MinValue and
            // compares as earlier than any real date.
            get { return infoValid; }
            set { infoValid = value; }
        }
        /// <summary>
        /// 需求简介
        /// </summary>
        private object summary;
        /// <summary>
        /// 需求简介
        /// </summary>
        public object SUMMARY
        {
            // Summary, existing work and remark are object-typed and need a cast to text.
            get { return summary; }
            set { summary = value; }
        }
        /// <summary>
        /// 已有工作基础
        /// </summary>
        private object existingWork;
        /// <summary>
        /// 已有工作基础
        /// </summary>
        public object ExsitingWork
        {
            get { return existingWork; }
            set { existingWork = value; }
        }
        /// <summary>
        /// 合作要求（是否有偿及其他条件）
        /// </summary>
        private string cooperation;
        /// <summary>
        /// 合作要求（是否有偿及其他条件）
        /// </summary>
        public string COOPERATION
        {
            get { return cooperation; }
            set { cooperation = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        private object remark;
        /// <summary>
        /// 备注
        /// </summary>
        public object REMARK
        {
            get { return remark; }
            set { remark = value; }
        }
        /// <summary>
        /// 联系人
        /// </summary>
        private string linker;
        /// <summary>
        /// 联系人
        /// </summary>
        public string LINKER
        {
            get { return linker; }
            set { linker = value; }
        }
        /// <summary>
        /// 单位名称
        /// </summary>
        private string unitName;
        /// <summary>
        /// 单位名称
        /// </summary>
        public string UnitName
        {
            get { return unitName; }
            set { unitName = value; }
        }
        /// <summary>
        /// 联系电话
        /// </summary>
        private string telephone;
        /// <summary>
        /// 联系电话
        /// </summary>
        public string TELEPHONE
        {
            get { return telephone; }
            set { telephone = value; }
        }
        /// <summary>
        /// 浏览次数
        /// </summary>
        private decimal hits;
        /// <summary>
        /// 浏览次数
        /// </summary>
        public decimal HITS
        {
            // The view count is a decimal starting at 0. Nothing here increments it.
            get { return hits; }
            set { hits = value; }
        }
        /// <summary>
        /// 发布时间
        /// </summary>
        private DateTime pubtime;
        /// <summary>
        /// 发布时间
        /// </summary>
        public DateTime PUBTIME
        {
            get { return pubtime; }
            set { pubtime = value; }
        }
        /// <summary>
        /// 审核状态
        /// </summary>
        private string checkState;
        /// <summary>
        /// 审核状态
        /// </summary>
        public string CheckState
        {
            // The review and docking states are free strings with no allowed values checked here.
            get { return checkState; }
            set { checkState = value; }
        }
        /// <summary>
        /// 用户标识
        /// </summary>
        private string username;
        /// <summary>
        /// 用户标识
        /// </summary>
        public string USERNAME
        {
            // Documented as a user identifier, this is kept as a string.
            get { return username; }
            set { username = value; }
        }
        /// <summary>
        /// 对接状态
        /// </summary>
        private string dockingState;
        /// <summary>
        /// 对接状态
        /// </summary>
        public string DockingState
        {
            get { return dockingState; }
            set { dockingState = value; }
        }
    }
}
