/*
 * Records one approval entry as nine properties: four decimal ids, two DateTime stamps, two
 * strings and a decimal IDENTICATION value. Nothing checks that the ids refer to existing records.
 */
using System;
namespace PELVETRO.Model.Result
{
    public class IdentificationApproval
    {
        decimal upId;

        public decimal UPID
        {
            set { upId = value; }
            get { return upId; }
        }
        decimal sid;

        public decimal SID
        {
            set { sid = value; }
            get { return sid; }
        }
        decimal acceptId;

        public decimal ACCEPTID
        {
            set { acceptId = value; }
            get { return acceptId; }
        }
        decimal reportedId;

        public decimal REPORTEDID
        {
            set { reportedId = value; }
            get { return reportedId; }
        }
        /// <summary>
        /// DateTime is a value type, so an unset time reads DateTime.MinValue rather than null.
        /// Callers must compare against that value to detect a missing reported or approval time.
        /// </summary>
        DateTime reportedTime;

        public DateTime REPORTEDTIME
        {
            set { reportedTime = value; }
            get { return reportedTime; }
        }
        DateTime approvalTime;

        public DateTime APPROVALTIME
        {
            set { approvalTime = value; }
            get { return approvalTime; }
        }
        /// <summary>
        /// STATE and OPINION are free text, and no set of allowed values is enforced here.
        /// </summary>
        string state;

        public string STATE
        {
            set { state = value; }
            get { return state; }
        }
        string opinion;

        public string OPINION
        {
            set { opinion = value; }
            get { return opinion; }
        }
        decimal identication;

        public decimal IDENTICATION
        {
            set { identication = value; }
            get { return identication; }
        }
    }
}
