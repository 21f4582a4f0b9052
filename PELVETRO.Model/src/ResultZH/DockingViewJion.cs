/*
 * Holds one record pairing an item id and item type with a user name, a DateTime and an IsResponse
 * string. Each property only reads or writes its own field.
 */
using System;

namespace PELVETRO.Model.ResultZH
{
    public class DockingViewJion
    {
        #region Model
        /// <summary>
        /// All six backing fields are declared together in this region, ahead of the properties
        /// that expose them. An unset ViewTime reads DateTime.MinValue.
        /// </summary>
        decimal viewId;
        decimal itemId;
        string itemType;
        string userName;
        DateTime viewTime;
        /// <summary>
        /// IsResponse is a string, not a bool. Any text is accepted, so callers must agree on the
        /// values they compare it with.
        /// </summary>
        string isResponse;
        public decimal ViewId
        {
            set { viewId = value; }
            get { return viewId; }
        }
        public decimal ItemId
        {
            set { itemId = value; }
            get { return itemId; }
        }
        public string ItemType
        {
            set { itemType = value; }
            get { return itemType; }
        }
        public string USERNAME
        {
            set { userName = value; }
            get { return userName; }
        }
        public DateTime ViewTime
        {
            set { viewTime = value; }
            get { return viewTime; }
        }
        public string IsResponse
        {
            set { isResponse = value; }
            get { return isResponse; }
        }
        #endregion Model

    }
}
