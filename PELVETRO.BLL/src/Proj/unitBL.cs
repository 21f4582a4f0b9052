/*
 * Forwards organisation-unit lookups to UnitDA, converting between unit ids, names and a manager
 * value. Each method creates its own UnitDA.
 */
using PELVETRO.DAL.Proj;
using PELVETRO.Model.Proj;
using System.Data;

namespace PELVETRO.BLL.Proj
{
    public class unitBL
    {
        //获得列表
        private static DataSet unitinfo = null;
        public string get_unitname(int sid)
        {
            UnitDA da = new UnitDA();
            return da.get_unitname(sid);
        }
        /// <summary>
        /// Queries on every call and overwrites the static unitinfo field with the result before
        /// returning it, so the field holds the latest list for the whole process.
        /// </summary>
        public static DataSet GetAllunitinfo()
        {
            UnitDA dlchange = new UnitDA();
            unitinfo = dlchange.GETALLTUnit();
            return unitinfo;
        }

        /// <summary>
        /// Maps a name to an int id and GETALLTUnit_name maps an id back to a name; both mappings
        /// happen entirely in UnitDA.
        /// </summary>
        public int GETALLTUnit_id(string org_name)
        {
            UnitDA dlchange = new UnitDA();
            return dlchange.GETALLTUnit_id(org_name);
        }
        public string GETALLTUnit_name(int org_sid)
        {
            UnitDA dlchange = new UnitDA();
            return dlchange.GETALLTUnit_name(org_sid);
        }
        public int getunit_manager(int org_sid)
        {
            UnitDA dlchange = new UnitDA();
            return dlchange.getunit_manager(org_sid);
        }
    }
}
