/*
 * Supplies the three report data sets, wordds, excelds and pptds, each by creating a new
 * xm_report, forwarding lx and returning the DataSet it gives unchanged.
 */
using PELVETRO.DAL.Proj;
using System.Data;


namespace PELVETRO.BLL.Proj
{
    public class xm_reportBL
    {
        public DataSet wordds(string lx)
        {
            xm_report m = new xm_report();
            DataSet ds = m.wordds(lx);
            return ds;
        }

        public DataSet excelds(string lx)
        {
            xm_report m = new xm_report();
            DataSet ds = m.excelds(lx);
            return ds;
        }

        public DataSet pptds(string lx)
        {
            xm_report m = new xm_report();
            DataSet ds = m.pptds(lx);
            return ds;
        }
    }
}
