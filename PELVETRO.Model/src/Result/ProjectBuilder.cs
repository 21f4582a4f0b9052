/*
 * Records a project's funding breakdown as a string source, a string project code and thirteen
 * decimal fields, the SID among them. Every property just stores and returns its field, so no
 * total is derived from its parts. Code that fills this object must keep LocalTotal and
 * ActualTotal consistent with the components itself.
 */
namespace PELVETRO.Model.Result
{
    /// <summary>
    /// 项目建设资金实体类
    /// </summary> 
    public class ProjectBuilder
    {
        private decimal _sid;
        /// <summary>
        /// SOURCE and ProjectCode may be null, which is the default for unset strings.
        /// </summary>
        private string _source;
        private string _project_code;
        private decimal _state_invested;
        /// <summary>
        /// All amounts are decimal, so a sum such as 1.10 + 2.20 gives exactly 3.30 with no binary
        /// rounding error. Every amount starts at 0.
        /// </summary>
        private decimal _sector;
        private decimal _provincial;
        private decimal _local;
        private decimal _county;
        /// <summary>
        /// LocalTotal is stored, not computed. Setting LOCAL to 5 and COUNTY to 3 leaves LocalTotal
        /// at whatever it held, 0 for a new object, until it is assigned separately.
        /// </summary>
        private decimal _local_total;
        private decimal _fund;
        private decimal _own_funds;
        private decimal _bank_loans;
        private decimal _foreign_capital;
        /// <summary>
        /// Amounts are not range-checked, so negative values are stored as given.
        /// </summary>
        private decimal _other;
        /// <summary>
        /// ActualTotal is likewise independent of FUND, OwnFunds, BankLoans, ForeignCapital and
        /// OTHER. No setter updates it, and nothing stops it from differing from their sum.
        /// </summary>
        private decimal _actual_total;
        /// <summary>
        /// SID
        /// </summary>
        public decimal SID
        {
            get { return _sid; }
            set { _sid = value; }
        }
        /// <summary>
        /// SOURCE
        /// </summary>
        public string SOURCE
        {
            get { return _source; }
            set { _source = value; }
        }
        /// <summary>
        /// Project_Code
        /// </summary>
        public string ProjectCode
        {
            get { return _project_code; }
            set { _project_code = value; }
        }
        /// <summary>
        /// STATE_INVESTED
        /// </summary>
        public decimal StateInvested
        {
            get { return _state_invested; }
            set { _state_invested = value; }
        }
        /// <summary>
        /// SECTOR
        /// </summary>
        public decimal SECTOR
        {
            get { return _sector; }
            set { _sector = value; }
        }
        /// <summary>
        /// PROVINCIAL
        /// </summary>
        public decimal PROVINCIAL
        {
            get { return _provincial; }
            set { _provincial = value; }
        }
        /// <summary>
        /// LOCAL
        /// </summary>
        public decimal LOCAL
        {
            get { return _local; }
            set { _local = value; }
        }
        /// <summary>
        /// COUNTY
        /// </summary>
        public decimal COUNTY
        {
            get { return _county; }
            set { _county = value; }
        }
        /// <summary>
        /// LOCAL_TOTAL
        /// </summary>
        public decimal LocalTotal
        {
            get { return _local_total; }
            set { _local_total = value; }
        }
        /// <summary>
        /// FUND
        /// </summary>
        public decimal FUND
        {
            get { return _fund; }
            set { _fund = value; }
        }
        /// <summary>
        /// OWN_FUNDS
        /// </summary>
        public decimal OwnFunds
        {
            get { return _own_funds; }
            set { _own_funds = value; }
        }
        /// <summary>
        /// BANK_LOANS
        /// </summary>
        public decimal BankLoans
        {
            get { return _bank_loans; }
            set { _bank_loans = value; }
        }
        /// <summary>
        /// FOREIGN_CAPITAL
        /// </summary>
        public decimal ForeignCapital
        {
            get { return _foreign_capital; }
            set { _foreign_capital = value; }
        }
        /// <summary>
        /// OTHER
        /// </summary>
        public decimal OTHER
        {
            get { return _other; }
            set { _other = value; }
        }
        /// <summary>
        /// ACTUAL_TOTAL
        /// </summary>
        public decimal ActualTotal
        {
            get { return _actual_total; }
            set { _actual_total = value; }
        }
    }

}
