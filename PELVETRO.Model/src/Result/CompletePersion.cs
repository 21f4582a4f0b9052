/*
 * Describes one person record as eleven unchecked get/set properties. CompleteSid and SID are
 * separate decimal keys that both read 0 until assigned, and nothing here keeps them consistent.
 */
namespace PELVETRO.Model.Result
{
    public class CompletePersion
    {
        decimal completeSid;

        public decimal CompleteSid
        {
            set { completeSid = value; }
            get { return completeSid; }
        }
        decimal sid;

        public decimal SID
        {
            set { sid = value; }
            get { return sid; }
        }
        string name;

        public string NAME
        {
            set { name = value; }
            get { return name; }
        }
        /// <summary>
        /// SEX is stored as a decimal code rather than text, and an unset value reads 0, which is
        /// indistinguishable from a stored 0.
        /// </summary>
        decimal sex;

        public decimal SEX
        {
            set { sex = value; }
            get { return sex; }
        }
        /// <summary>
        /// BIRTHDAY is a string, so no date format or range is enforced here. Parsing it into a
        /// date is left to whoever reads it.
        /// </summary>
        string birthday;

        public string BIRTHDAY
        {
            set { birthday = value; }
            get { return birthday; }
        }
        string idNo;

        public string IdNo
        {
            set { idNo = value; }
            get { return idNo; }
        }
        string techniqueHeadship;

        public string TechniqueHeadship
        {
            set { techniqueHeadship = value; }
            get { return techniqueHeadship; }
        }
        string education;

        public string EDUCATION
        {
            set { education = value; }
            get { return education; }
        }
        string returnedAborad;

        public string ReturnedAborad
        {
            set { returnedAborad = value; }
            get { return returnedAborad; }
        }
        string workUnit;

        public string WorkUnit
        {
            set { workUnit = value; }
            get { return workUnit; }
        }
        /// <summary>
        /// Typed as object, so any value can be stored. Readers must cast to the actual type, and a
        /// wrong cast throws InvalidCastException at the reader, not here.
        /// </summary>
        object creativeContribution;

        public object CreativeContribution
        {
            set { creativeContribution = value; }
            get { return creativeContribution; }
        }
    }

}
