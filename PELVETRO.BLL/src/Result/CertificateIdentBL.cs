/*
 * Business-layer wrapper for CertificateIdent records, keyed by IDENTID. Standard list, next-key,
 * add, get, update and delete calls go to CertificateIdentDA. One extra lookup by SID goes to
 * CertificateIdentExtDA. The static listing methods share the private certificateidents field, and
 * every other method creates its own data-access object.
 */
using PELVETRO.Model.Result;
using PELVETRO.DAL.Result;
using PELVETRO.DAL.Result.Ext;
using System.Data;

namespace PELVETRO.BLL.Result
{
    public class CertificateIdentBL
    {
        //全部实体：
        private static DataSet certificateidents = null ;

        public static DataSet GetAllCertificateIdents()
        {
            // Equivalent to calling GETALLTCgCertificateIdents with reload set to false.
            return GETALLTCgCertificateIdents(false);
        }

        //全部列表实体：
        public static DataSet GETALLTCgCertificateIdents(bool reload)
        {
            // The field is returned only when it is set and reload is false. Otherwise the result
            // of a new CertificateIdentDA query is returned directly, and the field is left as it
            // was.
            if (certificateidents == null || reload)
            {
                CertificateIdentDA mydal = new CertificateIdentDA();
                return mydal.GETALLTCgCertificateIdent();
            }
            return certificateidents;
        }


        //获取最大值ID：
        /// <summary>
        /// 获得最大数
        /// </summary>
        public int GetPK()
        {
            CertificateIdentDA mydal = new CertificateIdentDA();
            return (mydal.GetPK());
        }


        //新增：
        /// <summary>
        /// 增加记录
        /// </summary>
        public int Add(CertificateIdent certificateident)
        {
            CertificateIdentDA mydal = new CertificateIdentDA();
            return (mydal.Add(certificateident));
        }

        //单个实体：
        public CertificateIdent GetCertificateIdent(decimal IDENTID)
        {
            CertificateIdentDA mydal = new CertificateIdentDA();
            return (mydal.GetCertificateIdent(IDENTID));
        }

        //修改实体：
        public int UpdateCertificateIdent(CertificateIdent certificateident)
        {
            CertificateIdentDA mydal = new CertificateIdentDA();
            return (mydal.Update(certificateident));
        }

        //删除：
        public int DeleteCertificateIdent(decimal IDENTID)
        {
            CertificateIdentDA mydal = new CertificateIdentDA();
            // IDENTID is converted to int through its string form. 12 becomes "12" and then 12. A
            // fractional value such as 12.5 throws FormatException, and a value beyond the int
            // range throws OverflowException.
            return (mydal.Delete(int.Parse(IDENTID.ToString())));
        }

        /// <summary>
        /// 根据ID获取证书
        /// </summary>
        public DataSet GetCertificateIdentList(decimal SID)
        {
            CertificateIdentExtDA mydal = new CertificateIdentExtDA();
            // This uses the extension data layer rather than CertificateIdentDA. The filter is
            // SID, not the IDENTID key used by the single-record methods, and a DataSet is
            // returned.
            return mydal.GetCertificateIdentList(SID);
        }
    }
}
