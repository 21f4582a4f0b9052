/*
 * Records one management entry that links a project and a contract by their decimal IDs and stores
 * free text for the work, money and people involved. No constructor is declared, so the language
 * supplies a public parameterless one, and each field starts at its default: 0 for the decimals,
 * null for the strings and DateTime.MinValue for the date.
 */
using System;

namespace PELVETRO.Model.Proj
{
    /// <summary>
    /// T_XM_MANGE实体类
    /// </summary>
	public class T_XM_MANGE
	{
		#region Model
        private decimal _manageid;
        private decimal _projectid;
        /// <summary>
        /// ContractId is stored beside ProjectId, and nothing checks that the contract belongs to
        /// that project; both are accepted as given.
        /// </summary>
        private decimal _contractid;
        private string _mangercontenct;
        private DateTime _mangerdate;
        private decimal _recorduserid;
        private string _moneycontenct;
        private string _personcontenct;

        /// <summary>
        /// manageid
        /// </summary>
        public decimal ManageId
        {
            set { _manageid = value; }
            get { return _manageid; }
        }
        /// <summary>
        /// projectid
        /// </summary>
        public decimal ProjectId
        {
            set { _projectid = value; }
            get { return _projectid; }
        }
        /// <summary>
        /// contractid
        /// </summary>
        public decimal ContractId
        {
            set { _contractid = value; }
            get { return _contractid; }
        }
        public string MangerContenct
        {
            set { _mangercontenct = value; }
            get { return _mangercontenct; }
        }
        public DateTime MangerDate
        {
            set { _mangerdate = value; }
            get { return _mangerdate; }
        }
        public decimal RecordUserId
        {
            set { _recorduserid = value; }
            get { return _recorduserid; }
        }
        public string MoneyContenct
        {
            set { _moneycontenct = value; }
            get { return _moneycontenct; }
        }
        public string PersonContenct
        {
            set { _personcontenct = value; }
            get { return _personcontenct; }
        }		
		
		#endregion Model
	}
}
