using System;

namespace PELVETRO.Model.Proj
{
    /// <summary>
    /// 专家对项目的评审打分 
    /// </summary>
    public class ExpertCommit
    {
        /// <summary>
        /// 专家委主键
        /// </summary>
        private decimal committeeSid;

        /// <summary>
        /// 专家委主键
        /// </summary>
        public decimal CommitteeSid
        {
            // The committee key is a decimal rather than an integer, so it can carry any numeric
            // key; when a record is newly built and nothing is assigned, it reads 0.
            get { return committeeSid; }
            set { committeeSid = value; }
        }
        /// <summary>
        /// 项目主键
        /// </summary>
        private decimal projectId;

        /// <summary>
        /// 项目主键
        /// </summary>
        public decimal ProjectId
        {
            get { return projectId; }
            set { projectId = value; }
        }
        /// <summary>
        /// 评估分数
        /// </summary>
        private decimal evaluationScore;

        /// <summary>
        /// 评估分数
        /// </summary>
        public decimal EvaluationScore
        {
            // The score is a decimal, so fractional marks such as 87.5 are kept as given. No range
            // is enforced here, so any bounds must be checked by the caller.
            get { return evaluationScore; }
            set { evaluationScore = value; }
        }
        /// <summary>
        /// 评估类型
        /// </summary>
        private string evaluationType;

        /// <summary>
        /// 评估类型
        /// </summary>
        public string EvaluationType
        {
            // The evaluation type is free text with no allowed set checked here.
            get { return evaluationType; }
            set { evaluationType = value; }
        }
        /// <summary>
        /// 评估意见
        /// </summary>
        private string evaluatingOpinion;

        /// <summary>
        /// 评估意见
        /// </summary>
        public string EvaluatingOpinion
        {
            get { return evaluatingOpinion; }
            set { evaluatingOpinion = value; }
        }
        /// <summary>
        /// 评估日期
        /// </summary>
        private DateTime evaluatingTime;

        /// <summary>
        /// 评估日期
        /// </summary>
        public DateTime EvaluatingTime
        {
            // DateTime is a value type. If no time is assigned, this reads DateTime.MinValue, not
            // null.
            get { return evaluatingTime; }
            set { evaluatingTime = value; }
        }

    }
}
