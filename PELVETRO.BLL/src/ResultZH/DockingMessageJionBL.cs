/*
 * Serves docking-message records. Basic operations go to DockingMessageJionDA and filtered list
 * queries go to DockingMessageJionExtDA, with one new object per call. The static
 * dockingmessagejions field is read only by the static list methods. The filters take an item id,
 * an item type and a check state, each passed to the data layer as given.
 */
using PELVETRO.Model.ResultZH;
using PELVETRO.DAL.ResultZH;
using System.Data;

namespace PELVETRO.BLL.ResultZH
{
    public class DockingMessageJionBL
    {
        private static DataSet dockingmessagejions = null;

        public static DataSet GetAllDockingMessageJions()
        {
            return GETALLTCgzhDjlys(false);
        }

        /// <summary>
        /// A database query runs when the field is null or reload is true; otherwise the field's
        /// object is returned.
        /// </summary>
        public static DataSet GETALLTCgzhDjlys(bool reload)
        {
            if (dockingmessagejions == null || reload)
            {
                DockingMessageJionDA dal = new DockingMessageJionDA();
                return dal.GETALLTCgzhDjly();
            }
            else
                return dockingmessagejions;
        }

        public int GetPK()
        {
            DockingMessageJionDA dal = new DockingMessageJionDA();
            return dal.GetPK();
        }

        public int Add(DockingMessageJion dockingmessagejion)
        {
            DockingMessageJionDA dal = new DockingMessageJionDA();
            return dal.Add(dockingmessagejion);
        }

        public DockingMessageJion GetDockingMessageJion(decimal DJID)
        {
            DockingMessageJionDA dal = new DockingMessageJionDA();
            return dal.GetDockingMessageJion(DJID);
        }

        public int UpdateDockingMessageJion(DockingMessageJion dockingmessagejion)
        {
            DockingMessageJionDA dal = new DockingMessageJionDA();
            return dal.Update(dockingmessagejion);
        }

        public int DeleteDockingMessageJion(decimal DJID)
        {
            DockingMessageJionDA dal = new DockingMessageJionDA();
            // int.Parse works on the decimal's text: 20m becomes 20. A scaled value like 20.0m, or
            // one above int.MaxValue, throws before the data layer is reached.
            return dal.Delete(int.Parse(DJID.ToString()));
        }

        public DataSet GetDockingMessageListByItemIdAndItemType(decimal itemid, string itemtype)
        {
            DAL.ResultZH.Ext.DockingMessageJionExtDA dal = new DAL.ResultZH.Ext.DockingMessageJionExtDA();
            return dal.GetDockingMessageListByItemIdAndItemType(itemid, itemtype);
        }

        /// <summary>
        /// Adds the check state to the item id and item type filter; all three values pass through
        /// unchanged.
        /// </summary>
        public DataSet GetDockingMessageListByItemIdAndItemTypeAndCheckState(decimal itemid, string itemtype, string checkstate)
        {
            DAL.ResultZH.Ext.DockingMessageJionExtDA dal = new DAL.ResultZH.Ext.DockingMessageJionExtDA();
            return dal.GetDockingMessageListByItemIdAndItemTypeAndCheckState(itemid, itemtype, checkstate);
        }

        /// <summary>
        /// Filters on check state alone, with no item id or type.
        /// </summary>
        public DataSet GetDockingMessageListByCheckState(string checkstate)
        {
            DAL.ResultZH.Ext.DockingMessageJionExtDA dal = new DAL.ResultZH.Ext.DockingMessageJionExtDA();
            return dal.GetDockingMessageListByCheckState(checkstate);
        }
    }
}
