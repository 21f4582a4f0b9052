/*
 * Sends cooperation-unit requests to CoperationUnitDA for basic record work, and to
 * CoperationUnitExtDA for lookups by SID and for the name check. Each data-access object is built
 * new inside its method. The static coperationunits field is read only by the static list methods,
 * and the instance methods share nothing.
 */
using PELVETRO.Model.Result;
using PELVETRO.DAL.Result;
using System.Data;
using PELVETRO.DAL.Result.Ext;

namespace PELVETRO.BLL.Result
{
    public class CoperationUnitBL
    {
        private static DataSet coperationunits = null;

        public static DataSet GetAllCoperationUnits()
        {
            return GETALLTCgCoperationUnits(false);
        }

        /// <summary>
        /// A query runs when the field is null or reload is true; otherwise the field's object is
        /// returned.
        /// </summary>
        public static DataSet GETALLTCgCoperationUnits(bool reload)
        {
            if (coperationunits == null || reload)
            {
                CoperationUnitDA dal = new CoperationUnitDA();
                return dal.GETALLTCgCoperationUnit();
            }
            else
                return coperationunits;
        }

        public int GetPK()
        {
            CoperationUnitDA dal = new CoperationUnitDA();
            return dal.GetPK();
        }

        public int Add(CoperationUnit coperationunit)
        {
            CoperationUnitDA dal = new CoperationUnitDA();
            return dal.Add(coperationunit);
        }

        public CoperationUnit GetCoperationUnit(decimal CO_UNIT_ID)
        {
            CoperationUnitDA dal = new CoperationUnitDA();
            return dal.GetCoperationUnit(CO_UNIT_ID);
        }

        public int UpdateCoperationUnit(CoperationUnit coperationunit)
        {
            CoperationUnitDA dal = new CoperationUnitDA();
            return dal.Update(coperationunit);
        }

        public int DeleteCoperationUnit(decimal CO_UNIT_ID)
        {
            CoperationUnitDA dal = new CoperationUnitDA();
            // Same text round-trip as the other deletes: 8m becomes 8. A scaled value such as
            // 8.50m throws FormatException, and one beyond int range throws OverflowException.
            return dal.Delete(int.Parse(CO_UNIT_ID.ToString()));
        }

        public DataSet GetCoperationUnitBySID(decimal SID)
        {
            CoperationUnitExtDA dal = new CoperationUnitExtDA();
            return dal.GetCoperationUnitBySID(SID);
        }

        /// <summary>
        /// The boolean comes straight from CoperationUnitExtDA, with no further check in this
        /// class.
        /// </summary>
        public bool IsExitCoperationUnitBySIDAndUnitName(decimal SID, string CoUnitName)
        {
            CoperationUnitExtDA dal = new CoperationUnitExtDA();
            return dal.IsExitCoperationUnitBySIDAndUnitName(SID, CoUnitName);
        }
    }
}
