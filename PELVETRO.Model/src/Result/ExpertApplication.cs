using System;

namespace PELVETRO.Model.Result
{
    /// <summary>
    /// 专家抽取申请
    /// </summary>
    public class ExpertApplication
    {
        /// <summary>
        /// 抽取申请主键
        /// </summary>
        private decimal zjsid;

        /// <summary>
        /// 抽取申请主键
        /// </summary>
        public decimal ZJSID
        {
            // ZJSID defaults to 0 until it is assigned.
            get { return zjsid; }
            set { zjsid = value; }
        }
        /// <summary>
        /// 专家委主键
        /// </summary>
        private decimal committeeSid;

        /// <summary>
        /// 专家委主键
        /// </summary>
        public decimal CommitteeSid
        {
            get { return committeeSid; }
            set { committeeSid = value; }
        }
        /// <summary>
        /// 申请添加单位
        /// </summary>
        private string userid;

        /// <summary>
        /// 申请添加单位
        /// </summary>
        public string USERID
        {
            // Named USERID, this holds the unit that submitted the request.
            get { return userid; }
            set { userid = value; }
        }
        /// <summary>
        /// 申请日期
        /// </summary>
        private DateTime applyDate;

        /// <summary>
        /// 申请日期
        /// </summary>
        public DateTime ApplyDate
        {
            get { return applyDate; }
            set { applyDate = value; }
        }
        /// <summary>
        /// 审核日期
        /// </summary>
        private DateTime authorizeDate;

        /// <summary>
        /// 审核日期
        /// </summary>
        public DateTime AuthorizeDate
        {
            // AuthorizeDate reads DateTime.MinValue until a review happens, so a pending request
            // cannot be told apart by null.
            get { return authorizeDate; }
            set { authorizeDate = value; }
        }
        /// <summary>
        /// 审核单位
        /// </summary>
        private string authorizeMan;

        /// <summary>
        /// 审核单位
        /// </summary>
        public string AuthorizeMan
        {
            // Named AuthorizeMan, this holds the reviewing unit.
            get { return authorizeMan; }
            set { authorizeMan = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        private string memo;

        /// <summary>
        /// 备注
        /// </summary>
        public string MEMO
        {
            get { return memo; }
            set { memo = value; }
        }
        /// <summary>
        /// 状态
        /// </summary>
        private string state;

        /// <summary>
        /// 状态
        /// </summary>
        public string STATE
        {
            // The state and extraction type are free strings with no allowed set checked here.
            get { return state; }
            set { state = value; }
        }
        /// <summary>
        /// 抽取类型
        /// </summary>
        private string jointype;

        /// <summary>
        /// 抽取类型
        /// </summary>
        public string JOINTYPE
        {
            get { return jointype; }
            set { jointype = value; }
        }
    }
}
