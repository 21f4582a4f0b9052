namespace PELVETRO.Model.Result
{
    /// <summary>
    /// 科技成果申请书实体
    /// </summary>
    public class ApplyInfo
    {
        /// <summary>
        /// 项目标识


        /// </summary>
        private decimal sid;
        /// <summary>
        /// 项目标识


        /// </summary>
        public decimal SID
        {
            // SID is the project key, shared with EvaluationReport.SID.
            get { return sid; }
            set { sid = value; }
        }
        /// <summary>
        /// 成果奖励信息


        /// </summary>
        private object resultAwards;
        /// <summary>
        /// 成果奖励信息


        /// </summary>
        public object ResultAwards
        {
            // The four text sections are object-typed, so a large text value may arrive as a
            // non-string type and must be cast before use.
            get { return resultAwards; }
            set { resultAwards = value; }
        }
        /// <summary>
        /// 应用前景


        /// </summary>
        private object applicationProspects;
        /// <summary>
        /// 应用前景


        /// </summary>
        public object ApplicationProspects
        {
            get { return applicationProspects; }
            set { applicationProspects = value; }
        }
        /// <summary>
        /// 通报内容


        /// </summary>
        private object noticeContent;
        /// <summary>
        /// 通报内容


        /// </summary>
        public object NoticeContent
        {
            get { return noticeContent; }
            set { noticeContent = value; }
        }
        /// <summary>
        /// 成果介绍


        /// </summary>
        private object resultContent;
        /// <summary>
        /// 成果介绍


        /// </summary>
        public object ResultContent
        {
            get { return resultContent; }
            set { resultContent = value; }
        }
    }
}
