/*
 * Holds three numeric ids, RCID, SID and PJID, as one plain record; the class stores them as
 * given, checks no link between them, and each reads 0 until it is set.
 */
namespace PELVETRO.Model.Result
{
    public class ResultJoinCommittee
    {

        private decimal _rcid;
        private decimal _sid;
        private decimal _pjid;
        /// <summary>
        /// 成果投标委员登记表编号
        /// </summary>
        public decimal RCID
        {
            get { return _rcid; }
            set { _rcid = value; }
        }
        /// <summary>
        /// 作者
        /// </summary>
        public decimal SID
        {
            get { return _sid; }
            set { _sid = value; }
        }
        /// <summary>
        /// 项目编号
        /// </summary>
        public decimal PJID
        {
            get { return _pjid; }
            set { _pjid = value; }
        }
    }
}
