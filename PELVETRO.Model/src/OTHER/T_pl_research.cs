namespace PELVETRO.Model.OTHER
{
    /// <summary>
    /// This is a register of research carriers. The public names expand the short field names; for
    /// example, reS_TITLE is exposed as RESEARCH_TITLE.
    /// </summary>
    public class T_pl_research
    {
        /// <summary>
        /// ID
        /// </summary>
        private decimal id;
        ///<summary>
        /// ID
        /// </summary>
        public decimal ID
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// 载体名称
        /// </summary>
        private string reS_TITLE;
        ///<summary>
        /// 载体名称
        /// </summary>
        public string RESEARCH_TITLE
        {
            get { return reS_TITLE; }
            set { reS_TITLE = value; }
        }
        /// <summary>
        /// 附件路径
        /// </summary>
        private string reS_FILE;
        ///<summary>
        /// 附件路径
        /// </summary>
        public string RESEARCH_FILE
        {
            // This holds only the attachment path as a string; no file is read or checked here.
            get { return reS_FILE; }
            set { reS_FILE = value; }
        }
        /// <summary>
        /// 单位
        /// </summary>
        private string reS_UNIT;
        ///<summary>
        /// 单位
        /// </summary>
        public string RESEARCH_UNIT
        {
            get { return reS_UNIT; }
            set { reS_UNIT = value; }
        }
        /// <summary>
        /// 联系人
        /// </summary>
        private string reS_PERSON;
        ///<summary>
        /// 联系人
        /// </summary>
        public string RESEARCH_PERSON
        {
            get { return reS_PERSON; }
            set { reS_PERSON = value; }
        }
        /// <summary>
        /// 电话
        /// </summary>
        private string reS_TEL;
        ///<summary>
        /// 电话
        /// </summary>
        public string RESEARCH_TEL
        {
            get { return reS_TEL; }
            set { reS_TEL = value; }
        }
        /// <summary>
        /// 记录数
        /// </summary>
        private decimal recordId;
        ///<summary>
        /// 记录数
        /// </summary>
        public decimal record_id
        {
            // Despite the "record" name, this is a plain decimal that defaults to 0. Nothing here
            // ties it to ID.
            get { return recordId; }
            set { recordId = value; }
        }
    }
}
