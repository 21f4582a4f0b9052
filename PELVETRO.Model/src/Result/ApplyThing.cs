/*
 * Holds a set of application figures as a plain mutable record: property rights, application state
 * and promotion form as text, and the money amounts as decimals, each behind a pass-through
 * get/set property. Nothing is derived or checked, so the class keeps no relation between the
 * amounts, such as income against profit or tax.
 */
namespace PELVETRO.Model.Result
{
    public class ApplyThing
    {

        private decimal _sid;
        private string _propertyRights;
        private string _applicationState;
        /// <summary>
        /// The monetary fields are decimal, which keeps base-ten amounts exact; unset ones read as
        /// 0, so a zero may mean either "not entered" or a real zero amount.
        /// </summary>
        private decimal _transfer;
        private decimal _transferIncome;
        private decimal _rightsTransferIncome;
        private decimal _profit;
        private decimal _tax;
        private decimal _exportsProfit;
        private decimal _saving;
        /// <summary>
        /// Any text is accepted; the allowed promotion forms are not fixed in this class.
        /// </summary>
        private string _promotionForm;
        private decimal _payMoney;
        private decimal _planProfit;
        /// <summary>
        /// A free-text reason that stays null until assigned.
        /// </summary>
        private string _reasonUseDisable;

        public decimal SID
        {
            get { return _sid; }
            set { _sid = value; }
        }
        public string PropertyRights
        {
            get { return _propertyRights; }
            set { _propertyRights = value; }
        }
        public string ApplicationState
        {
            get { return _applicationState; }
            set { _applicationState = value; }
        }
        public decimal TRANSFER
        {
            get { return _transfer; }
            set { _transfer = value; }
        }
        public decimal TransferIncome
        {
            get { return _transferIncome; }
            set { _transferIncome = value; }
        }
        public decimal RightsTransferIncome
        {
            get { return _rightsTransferIncome; }
            set { _rightsTransferIncome = value; }
        }
        public decimal PROFIT
        {
            get { return _profit; }
            set { _profit = value; }
        }
        public decimal TAX
        {
            get { return _tax; }
            set { _tax = value; }
        }
        public decimal ExportsProfit
        {
            get { return _exportsProfit; }
            set { _exportsProfit = value; }
        }
        public decimal SAVING
        {
            get { return _saving; }
            set { _saving = value; }
        }
        public string PromotionForm
        {
            get { return _promotionForm; }
            set { _promotionForm = value; }
        }
        public decimal PayMoney
        {
            get { return _payMoney; }
            set { _payMoney = value; }
        }
        public decimal PlanProfit
        {
            get { return _planProfit; }
            set { _planProfit = value; }
        }
        public string ReasonUseDisable
        {
            get { return _reasonUseDisable; }
            set { _reasonUseDisable = value; }
        }
    }
}
