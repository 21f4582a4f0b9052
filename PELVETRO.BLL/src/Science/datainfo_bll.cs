/*
 * Passes each call straight to a new datainfo_dal and returns its result unchanged, so instances
 * of this class hold no data of their own. The one exception is get_n, which reads the static
 * field n on datainfo_dal; that value is shared by every caller rather than owned by any instance.
 */
using System.Data;
using PELVETRO.DAL.Science;
using PELVETRO.Model.Science;

namespace PELVETRO.BLL.Science
{
    /// <summary>
    /// Summary description for datainfo.
    /// </summary>
    public class datainfo_bll
    {
        public DataSet GETALLSCIENCEDATA()
        {
            datainfo_dal m = new datainfo_dal();
            DataSet ds = m.GETALLSCIENCEDATA();
            return ds;
        }
        public int DELETESCIENCEDATA(int SID)
        {
            datainfo_dal pr = new datainfo_dal();
            int ret = pr.DELETESCIENCEDATA(SID);
            return ret;
        }
        public DataRow GETSCIENCEDATA(int SID)
        {
            datainfo_dal m = new datainfo_dal();
            DataRow dr = m.GETSCIENCEDATA(SID);
            return dr;
        }

        /// <summary>
        /// This passes name to datainfo_dal.GETSCIENCEDATA_row; despite its own name, it does not
        /// go through GETALLSCIENCEDATA.
        /// </summary>
        public DataSet GETALLSCIENCEDATA_row(string name)
        {
            datainfo_dal m = new datainfo_dal();
            DataSet ds = m.GETSCIENCEDATA_row(name);
            return ds;
        }

        public DataSet GETSCIENCEDATA_class_row(string name)
        {
            datainfo_dal m = new datainfo_dal();
            DataSet ds = m.GETSCIENCEDATA_class_row(name);
            return ds;
        }

        public int UPDATESCIENCEDATA(datainfo_mod trm)
        {
            datainfo_dal pr = new datainfo_dal();
            int ret = pr.UPDATESCIENCEDATA(trm);
            return ret;
        }

        /// <summary>
        /// Returns the data layer's int as it is and does not read n, so a caller that wants n must
        /// call get_n after this.
        /// </summary>
        public int ADDSCIENCEDATA(datainfo_mod trm)
        {
            datainfo_dal pr = new datainfo_dal();
            int ret = pr.ADDSCIENCEDATA(trm);
            return ret;
        }
        /// <summary>
        /// The id that the last ADDSCIENCEDATA on this thread drew, kept by datainfo_dal.
        /// </summary>
        public int get_n()
        {
            return datainfo_dal.n;
        }
        /// <summary>
        /// Looks up a row by name, usually to spot a duplicate before adding one.
        /// </summary>
        public DataRow checkname(string name)
        {
            datainfo_dal pr = new datainfo_dal();
            DataRow dr = pr.check_name(name);
            return dr;
        }
    }
}
