/*
 * Holds one MLType record as four plain serializable fields behind pass-through properties with no
 * validation; unassigned decimals read as 0 and unassigned strings as null.
 */
using System;

namespace PELVETRO.Model.Manager
{
    [Serializable]
    public class MLType
    {
        private decimal _SID;
        private string _NAME;
        private decimal _PSID;
        private string _MEMO;

        public decimal SID
        {
            get { return _SID; }
            set { _SID = value; }
        }
        public string NAME
        {
            get { return _NAME; }
            set { _NAME = value; }
        }
        public decimal PSID
        {
            get { return _PSID; }
            set { _PSID = value; }
        }
        public string MEMO
        {
            get { return _MEMO; }
            set { _MEMO = value; }
        }
    }
}
