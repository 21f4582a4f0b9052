/*
 * Describes one member row as twelve independent fields: two decimal keys and ten strings. Each
 * field has a getter and setter that copy the value straight to and from its backing field.
 */
namespace PELVETRO.Model.Result
{
    /// <summary>
    /// 综合平衡小组成员实体类
    /// </summary> 
    public class CommitteePersion
    {
        /// <summary>
        /// CommitteeSid and PJID are separate decimals: setting one never changes the other, and
        /// both read 0 until assigned.
        /// </summary>
        private decimal _committee_sid ;
        private decimal _pjid ;
        private string _duty ;
        private string _name ;
        private string _sex ;
        /// <summary>
        /// The identity number is held as a string, so leading zeros and any letters survive
        /// unchanged. Nothing checks its length or format.
        /// </summary>
        private string _id_no ;
        private string _unit ;
        private string _professional_stuied ;
        private string _professional_engaged ;
        private string _title ;
        /// <summary>
        /// ORDERS is text, so sorting members by it compares character by character. For example,
        /// "2" sorts after "10" because '1' comes before '2'.
        /// </summary>
        private string _orders ;
        private string _ostype ;
		/// <summary>
		/// COMMITTEE_SID
		/// </summary>
		public decimal CommitteeSid
		{
			get { return _committee_sid; }
			set { _committee_sid = value; }
		}
		/// <summary>
		/// PJ_ID
		/// </summary>
		public decimal PJID
		{
			get { return _pjid; }
			set { _pjid = value; }
		}
		/// <summary>
		/// DUTY
		/// </summary>
		public string DUTY
		{
			get { return _duty; }
			set { _duty = value; }
		}
		/// <summary>
		/// NAME
		/// </summary>
		public string NAME
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// SEX
		/// </summary>
		public string SEX
		{
			get { return _sex; }
			set { _sex = value; }
		}
		/// <summary>
		/// ID_NO
		/// </summary>
		public string IdNo
		{
			get { return _id_no; }
			set { _id_no = value; }
		}
		/// <summary>
		/// UNIT
		/// </summary>
		public string UNIT
		{
			get { return _unit; }
			set { _unit = value; }
		}
		/// <summary>
		/// Professional_Stuied
		/// </summary>
		public string ProfessionalStuied
		{
			get { return _professional_stuied; }
			set { _professional_stuied = value; }
		}
		/// <summary>
		/// Professional_engaged
		/// </summary>
		public string ProfessionalEngaged
		{
			get { return _professional_engaged; }
			set { _professional_engaged = value; }
		}
		/// <summary>
		/// TITLE
		/// </summary>
		public string TITLE
		{
			get { return _title; }
			set { _title = value; }
		}
		/// <summary>
		/// ORDERS
		/// </summary>
		public string ORDERS
		{
			get { return _orders; }
			set { _orders = value; }
		}
		/// <summary>
		/// OSTYPE
		/// </summary>
		public string OSTYPE
		{
			get { return _ostype; }
			set { _ostype = value; }
		}
	} 
}
