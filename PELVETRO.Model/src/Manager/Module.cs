using System;

namespace PELVETRO.Model.Manager
{
    /// <summary>
    /// 栏目实体类


    /// </summary>
    [Serializable]
    public class Module
    {
        #region -----模型属性-----
        /// <summary>
        /// 栏目标识

        /// </summary>
        private decimal sid;
        /// <summary>
        /// 栏目标识

        /// </summary>
        public decimal SID
        {
            // The section key defaults to 0 when it is not assigned.
            get { return this.sid; }
            set { this.sid = value; }
        }
        /// <summary>
        /// 栏目名

        /// </summary>
        private string name;
        /// <summary>
        ///  栏目名
        /// </summary>
        public string NAME
        {
            get { return this.name; }
            set { this.name = value; }
        }
        /// <summary>
        /// 栏目地址


        /// </summary>
        private string address;
        /// <summary>
        /// 栏目地址


        /// </summary>
        public string ADDRESS
        {
            get { return this.address; }
            set { this.address = value; }
        }
        /// <summary>
        /// 启用栏目


        /// </summary>
        private string isValid;
        /// <summary>
        /// 启用栏目


        /// </summary>
        public string ISVALID
        {
            // The enabled flag is a string, not a bool, so the comparison value used by callers
            // must match the stored text exactly.
            get { return this.isValid; }
            set { this.isValid = value; }
        }
        /// <summary>
        /// 父栏目标识 系统映射字段


        /// </summary>
        private decimal psid;
        /// <summary>
        /// 父栏目标识 系统映射字段


        /// </summary>
        public decimal PSID
        {
            // PSID links this section to its parent section's SID, which forms a tree. It defaults
            // to 0 when unset.
            get { return this.psid; }
            set { this.psid = value; }
        }
        /// <summary>
        /// 栏目描述


        /// </summary>
        private string memo;
        /// <summary>
        /// 栏目描述


        /// </summary>
        public string MEMO
        {
            get { return this.memo; }
            set { this.memo = value; }
        }
        /// <summary>
        /// 排序顺序


        /// </summary>
        private decimal sortId;
        /// <summary>
        /// 排序顺序


        /// </summary>
        public decimal SortId
        {
            // SortId is a decimal, so ordering compares numerically; for example, 2 sorts before
            // 10.
            get { return this.sortId; }
            set { this.sortId = value; }
        }
        /// <summary>
        /// 前台可见 0 不可见 1 可见


        /// </summary>
        private string visiable;
        /// <summary>
        /// 前台可见 0 不可见 1 可见


        /// </summary>
        public string VISIABLE
        {
            // Visibility is stored as the text "0" (hidden) or "1" (shown). Any other string is
            // not covered by this rule.
            get { return this.visiable; }
            set { this.visiable = value; }
        }
        /// <summary>
        /// 栏目图标所在物理路径


        /// </summary>
        private string iconFile;
        /// <summary>
        /// 栏目图标所在物理路径


        /// </summary>
        public string IconFile
        {
            // This holds a physical file path, not a URL.
            get { return this.iconFile; }
            set { this.iconFile = value; }
        }
        #endregion
    }
}
