using System;

namespace PELVETRO.Model.PERSON
{
    /// <summary>
    /// 人才管理相关实体——行管部门相关
    /// </summary>
    public class T_RL_ZYJSZW
    {
        ///<summary>
        /// 编号
        ///</summary>
        private decimal sid;
        ///<summary>
        /// 编号
        ///</summary>
        public decimal SID
        {
            // SID defaults to 0 when it is not assigned.
            get { return this.sid; }
            set { this.sid = value; }
        }
        ///<summary>
        /// 专业技术职务
        ///</summary>
        private string techniqueHeadship;
        ///<summary>
        /// 专业技术职务
        ///</summary>
        public string TechniqueHeadship
        {
            get { return this.techniqueHeadship; }
            set { this.techniqueHeadship = value; }
        }
        ///<summary>
        /// 专业技术职务取得日期
        ///</summary>
        private DateTime techniqueHeadshipDate;
        ///<summary>
        /// 专业技术职务取得日期
        ///</summary>
        public DateTime TechniqueHeadshipDate
        {
            // An unset date reads DateTime.MinValue rather than null.
            get { return this.techniqueHeadshipDate; }
            set { this.techniqueHeadshipDate = value; }
        }
        ///<summary>
        /// 批准机关
        ///</summary>
        private string approvalAgency;
        ///<summary>
        /// 批准机关
        ///</summary>
        public string ApprovalAgency
        {
            get { return this.approvalAgency; }
            set { this.approvalAgency = value; }
        }
        ///<summary>
        /// 取得方式
        ///</summary>
        private string methodReceiving;
        ///<summary>
        /// 取得方式
        ///</summary>
        public string MethodReceiving
        {
            get { return this.methodReceiving; }
            set { this.methodReceiving = value; }
        }
        ///<summary>
        /// 证书编号
        ///</summary>
        private string certificateNum;
        ///<summary>
        /// 证书编号
        ///</summary>
        public string CertificateNum
        {
            // The certificate number is a string, so any leading zeros are kept.
            get { return this.certificateNum; }
            set { this.certificateNum = value; }
        }
    }
}
