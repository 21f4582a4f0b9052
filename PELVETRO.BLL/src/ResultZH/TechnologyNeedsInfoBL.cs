/*
 * Serves technology-needs records. Basic operations go to TechnologyNeedsInfoDA, while list,
 * search, hit-count and docking queries go to TechnologyNeedsInfoExtDA, each created inside the
 * method that uses it. The only shared state is the static technologyneedsinfos field, read by the
 * static list methods. The instance methods can be called in any order.
 */
using PELVETRO.Model.ResultZH;
using PELVETRO.DAL.ResultZH;
using System.Data;

namespace PELVETRO.BLL.ResultZH
{
    public class TechnologyNeedsInfoBL
    {
        private static DataSet technologyneedsinfos = null;

        public static DataSet GetAllTechnologyNeedsInfos()
        {
            return GETALLTCgzhJsxqs(false);
        }

        /// <summary>
        /// Queries when the field is null or reload is true, and otherwise returns the field's
        /// object.
        /// </summary>
        public static DataSet GETALLTCgzhJsxqs(bool reload)
        {
            if (technologyneedsinfos == null || reload)
            {
                TechnologyNeedsInfoDA dal = new TechnologyNeedsInfoDA();
                return dal.GETALLTCgzhJsxq();
            }
            else
                return technologyneedsinfos;
        }

        public int GetPK()
        {
            TechnologyNeedsInfoDA dal = new TechnologyNeedsInfoDA();
            return dal.GetPK();
        }

        public int Add(TechnologyNeedsInfo technologyneedsinfo)
        {
            TechnologyNeedsInfoDA dal = new TechnologyNeedsInfoDA();
            return dal.Add(technologyneedsinfo);
        }

        public TechnologyNeedsInfo GetTechnologyNeedsInfo(decimal JSID)
        {
            TechnologyNeedsInfoDA dal = new TechnologyNeedsInfoDA();
            return dal.GetTechnologyNeedsInfo(JSID);
        }

        public int UpdateTechnologyNeedsInfo(TechnologyNeedsInfo technologyneedsinfo)
        {
            TechnologyNeedsInfoDA dal = new TechnologyNeedsInfoDA();
            return dal.Update(technologyneedsinfo);
        }

        public int DeleteTechnologyNeedsInfo(decimal JSID)
        {
            TechnologyNeedsInfoDA dal = new TechnologyNeedsInfoDA();
            // The id passes through its text form: 30m gives 30, whereas 30.0m gives "30.0" and
            // int.Parse throws FormatException.
            return dal.Delete(int.Parse(JSID.ToString()));
        }

        /// <summary>
        /// topnum travels to the data layer untouched; this class sets no limit or default for it.
        /// </summary>
        public DataSet GetTechnologyNeedsInfoListByCheckState(string checkstate, int topnum)
        {
            DAL.ResultZH.Ext.TechnologyNeedsInfoExtDA dal = new DAL.ResultZH.Ext.TechnologyNeedsInfoExtDA();
            return dal.GetTechnologyNeedsInfoListByCheckState(checkstate, topnum);
        }

        public int UpdateHIts(decimal jsid)
        {
            DAL.ResultZH.Ext.TechnologyNeedsInfoExtDA dal = new DAL.ResultZH.Ext.TechnologyNeedsInfoExtDA();
            // The int from the data layer's UpdateHits is returned unchanged to the caller.
            return dal.UpdateHits(jsid);
        }

        public DataSet GetTechnologyNeedsInfoListByCheckStateAndUsername(string checkstate, string username)
        {
            DAL.ResultZH.Ext.TechnologyNeedsInfoExtDA dal = new DAL.ResultZH.Ext.TechnologyNeedsInfoExtDA();
            return dal.GetTechnologyNeedsInfoListByCheckStateAndUsername(checkstate, username);
        }

        /// <summary>
        /// keywords and sotype are forwarded as given. Unlike Log.SearchLog, no
        /// StringUtil.FilterWord step runs on them here.
        /// </summary>
        public DataSet GetTechnologyNeedsInfoListByKeywords(string keywords, string sotype)
        {
            DAL.ResultZH.Ext.TechnologyNeedsInfoExtDA dal = new DAL.ResultZH.Ext.TechnologyNeedsInfoExtDA();
            return dal.GetTechnologyNeedsInfoListByKeywords(keywords, sotype);
        }

        public DataSet GetTechnologyNeedsInfoListByDockingState(string docking)
        {
            DAL.ResultZH.Ext.TechnologyNeedsInfoExtDA dal = new DAL.ResultZH.Ext.TechnologyNeedsInfoExtDA();
            return dal.GetTechnologyNeedsInfoListByDockingState(docking);
        }

        /// <summary>
        /// Count counterpart of the list query above. It takes the same docking argument and
        /// returns an int instead of a DataSet.
        /// </summary>
        public int GetTechnologyNeedsInfoCountByDockingState(string docking)
        {
            DAL.ResultZH.Ext.TechnologyNeedsInfoExtDA dal = new DAL.ResultZH.Ext.TechnologyNeedsInfoExtDA();
            return dal.GetTechnologyNeedsInfoCountByDockingState(docking);
        }
    }
}
