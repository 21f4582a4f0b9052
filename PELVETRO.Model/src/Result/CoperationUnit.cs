/*
 * Stores one unit record keyed by the decimal CoUnitId, together with a second decimal SID and
 * five string contact fields. All eight are plain get/set properties with no validation.
 */
namespace PELVETRO.Model.Result
{
	public class CoperationUnit
	{
        decimal coUnitId;

        public decimal CoUnitId
        {
            set { coUnitId = value; }
            get { return coUnitId; }
        }
        /// <summary>
        /// SID is independent of CoUnitId. Both read 0 until set, and nothing here ties the two
        /// together.
        /// </summary>
        decimal sid;

        public decimal SID
        {
            set { sid = value; }
            get { return sid; }
        }
        string coUnitName;

        public string CoUnitName
        {
            set { coUnitName = value; }
            get { return coUnitName; }
        }
        string postAddress;

        public string PostAddress
        {
            set { postAddress = value; }
            get { return postAddress; }
        }
        /// <summary>
        /// The post code is text, so leading zeros are kept and no format is checked.
        /// </summary>
        string postCode;

        public string PostCode
        {
            set { postCode = value; }
            get { return postCode; }
        }
        string contactPerson;

        public string ContactPerson
        {
            set { contactPerson = value; }
            get { return contactPerson; }
        }
        string contactTelephone;

        public string ContactTelephone
        {
            set { contactTelephone = value; }
            get { return contactTelephone; }
        }
        string contactEmail;

        public string ContactEmail
        {
            set { contactEmail = value; }
            get { return contactEmail; }
        }
	}
}
