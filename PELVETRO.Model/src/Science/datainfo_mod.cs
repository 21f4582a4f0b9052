/*
 * Holds one project record with name, dates, department and contact details behind pass-through
 * properties that read and write their backing fields through this. There is no validation and no
 * derived value, so every property returns exactly what was last assigned.
 */
using System;

namespace PELVETRO.Model.Science
{
    public  class datainfo_mod
    {
        /// <summary>
        /// A decimal id that defaults to 0, so an unsaved record and one with id 0 look alike.
        /// </summary>
        private decimal _PROJECT_ID;
        private string _PROJECT_NAME;
        /// <summary>
        /// PROJECT_DATE and PROJECT_UPDATE are independent; nothing keeps the update time at or
        /// after the project date, and either reads DateTime.MinValue if it is never set.
        /// </summary>
        private DateTime _PROJECT_DATE;
        private string _PROJECT_DEPARTMENT;
        private string _PROJECT_TELEPHONE;
        private string _PROJECT_NOTE;
        private DateTime _PROJECT_UPDATE;
        private string _PROJECT_ENG_NAME;
        /// <summary>
        /// The field and property are spelled PEOJECT_CONTACTPEOPLE; any code that binds by name,
        /// such as column or form mappings, must use that exact spelling.
        /// </summary>
        private string _PEOJECT_CONTACTPEOPLE;
        private string _PROJECT_ADDRESS;
        private string _PROJECT_EMAILADDRESS;

        public decimal PROJECT_ID
        {
            set { this._PROJECT_ID = value; }
            get { return this._PROJECT_ID; }
        }
        public string PROJECT_NAME
        {
            set { this._PROJECT_NAME = value; }
            get { return this._PROJECT_NAME; }
        }
        public DateTime PROJECT_DATE
        {
            set { this._PROJECT_DATE = value; }
            get { return this._PROJECT_DATE; }
        }
        public string PROJECT_DEPARTMENT
        {
            set { this._PROJECT_DEPARTMENT = value; }
            get { return this._PROJECT_DEPARTMENT; }
        }
        public string PROJECT_TELEPHONE
        {
            set { this._PROJECT_TELEPHONE = value; }
            get { return this._PROJECT_TELEPHONE; }
        }
        public string PROJECT_NOTE
        {
            set { this._PROJECT_NOTE = value; }
            get { return this._PROJECT_NOTE; }
        }
        public DateTime PROJECT_UPDATE
        {
            set { this._PROJECT_UPDATE = value; }
            get { return this._PROJECT_UPDATE; }
        }
        public string PROJECT_ENG_NAME
        {
            set { this._PROJECT_ENG_NAME = value; }
            get { return this._PROJECT_ENG_NAME; }
        }
        public string PEOJECT_CONTACTPEOPLE
        {
            set { this._PEOJECT_CONTACTPEOPLE = value; }
            get { return this._PEOJECT_CONTACTPEOPLE; }
        }
        public string PROJECT_ADDRESS
        {
            set { this._PROJECT_ADDRESS = value; }
            get { return this._PROJECT_ADDRESS; }
        }
        public string PROJECT_EMAILADDRESS
        {
            set { this._PROJECT_EMAILADDRESS = value; }
            get { return this._PROJECT_EMAILADDRESS; }
        }
    }
}
