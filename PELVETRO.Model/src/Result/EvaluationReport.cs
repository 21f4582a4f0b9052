namespace PELVETRO.Model.Result
{
    /// <summary>
    /// 专家评议报告实体
    /// </summary>
    public class EvaluationReport
    {
        /// <summary>
        /// 报告标识

        /// </summary>
        private decimal reportid;
        /// <summary>
        /// 报告标识

        /// </summary>
        public decimal REPORTID
        {
            // REPORTID identifies the report, while SID identifies the project it belongs to.
            get { return reportid; }
            set { reportid = value; }
        }
        /// <summary>
        /// 项目标识

        /// </summary>
        private decimal sid;
        /// <summary>
        /// 项目标识

        /// </summary>
        public decimal SID
        {
            get { return sid; }
            set { sid = value; }
        }
        /// <summary>
        /// 委员会主键


        /// </summary>
        private decimal committeeSid;
        /// <summary>
        /// 委员会主键


        /// </summary>
        public decimal CommitteeSid
        {
            // This links the report to the expert committee, as ExpertCommit.CommitteeSid does.
            get { return committeeSid; }
            set { committeeSid = value; }
        }
        /// <summary>
        /// 报告标题


        /// </summary>
        private string subject;
        /// <summary>
        /// 报告标题


        /// </summary>
        public string SUBJECT
        {
            get { return subject; }
            set { subject = value; }
        }
        /// <summary>
        /// 报告内容


        /// </summary>
        private object content;
        /// <summary>
        /// 报告内容


        /// </summary>
        public object CONTENT
        {
            // The content is object so a large text column can be held as returned. Callers must
            // cast it.
            get { return content; }
            set { content = value; }
        }
        /// <summary>
        /// 报告编号


        /// </summary>
        private string reportNo;
        /// <summary>
        /// 报告编号


        /// </summary>
        public string REPORTNO
        {
            get { return reportNo; }
            set { reportNo = value; }
        }
        /// <summary>
        /// 文件路径


        /// </summary>
        private string fileUrl;
        /// <summary>
        /// 文件路径


        /// </summary>
        public string FILEURL
        {
            // This holds only a path string; no file is opened here.
            get { return fileUrl; }
            set { fileUrl = value; }
        }
    }
}
