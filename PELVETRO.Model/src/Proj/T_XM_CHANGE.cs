/*
 * Records one change entry tying a ProjectId and ContractId to a change type, text, recording user
 * and date. All seven fields sit behind plain properties; none is derived from another, and an
 * unset instance has ids of 0, null strings and RecordDate at DateTime.MinValue.
 */
using System;

namespace PELVETRO.Model.Proj
{
    /// <summary>
    /// T_XM_CHANGE:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
   public class T_XM_CHANGE
    {
       #region 字段
        private decimal _projectid;
		private decimal _contractid;
		private string _changetype;
		private string _changecontract;
		private decimal _recorduserid;
		private DateTime _recorddate;
        /// <summary>
        /// _changeid is declared last while ChangeId is the first property; declaration order has
        /// no effect on behaviour, since every property reads only its own field.
        /// </summary>
        private decimal _changeid;
        public decimal ChangeId
        {
            set { _changeid = value; }
            get { return _changeid; }
        }
        public decimal ProjectId
        {
            set { _projectid = value; }
            get { return _projectid; }
        }
        public decimal ContractId
        {
            set { _contractid = value; }
            get { return _contractid; }
        }
        public string ChangeType
        {
            set { _changetype = value; }
            get { return _changetype; }
        }
        public string ChangeContract
        {
            set { _changecontract = value; }
            get { return _changecontract; }
        }
        public decimal RecordUserId
        {
            set { _recorduserid = value; }
            get { return _recorduserid; }
        }
        public DateTime RecordDate
        {
            set { _recorddate = value; }
            get { return _recorddate; }
        }
        #endregion



    }
}
