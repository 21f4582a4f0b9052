namespace PELVETRO.Model.OTHER
{
    /// <summary>
    /// 科技服务机构
    /// </summary>
    public class Science_ORG 
    {
        /// <summary>
        /// 机构ID
        /// </summary>
        public decimal ORG_ID { set; get; }
        /// <summary>
        /// 机构名称
        /// </summary>
        public string ORG_NAME { set; get; }
        /// <summary>
        /// 批准文号
        /// </summary>
        public string ORG_CODE { set; get; }
        /// <summary>
        /// 所属地区代码
        /// </summary>
        public string ORG_PRO_CODE { set; get; }
        /// <summary>
        /// 机构类型
        /// </summary>
        public string ORG_NATURE_CODE { set; get; }
        /// <summary>
        /// 机构类型名称
        /// </summary>
        public string ORG_NATURE_NAME { set; get; }
        /// <summary>
        /// 通讯地址
        /// </summary>
        public string ORG_ADDRESS { set; get; }
        /// <summary>
        /// 邮政编码
        /// </summary>
        public string ORG_POST_CODE { set; get; }
        /// <summary>
        /// 联系电话
        /// </summary>
        public string ORG_TELE { set; get; }
        /// <summary>
        /// 传真号码
        /// </summary>
        public string ORG_FAX { set; get; }
        /// <summary>
        /// URL
        /// </summary>
        public string ORG_URL { set; get; }
        /// <summary>
        /// 服务范围
        /// </summary>
        public string ORG_BUSSINESS { set; get; }
        /// <summary>
        /// 机构简介
        /// </summary>
        public string ORG_CONTENT { set; get; }
        /// <summary>
        /// 科技成果数
        /// </summary>
        public decimal record_id { set; get; }
    }
}
