/*
 * Extends the inherited CertificateIdentDA methods with a lookup of every T_CG_CERTIFICATE_IDENT
 * row for one SID, returned as a raw DataSet with no mapping.
 */
using PELVETRO.Model.Result;
using System.Data;
using HFFramework.Data;
namespace PELVETRO.DAL.Result.Ext
{
    public class CertificateIdentExtDA : CertificateIdentDA
    {
        #region 查询特定SID下的CertificateIden

        #region sql语句

        private const string GetCertificateIdentList_sql = @"select * from  T_CG_CERTIFICATE_IDENT where SID=@SID";

        #endregion

        #region  方法

        public DataSet GetCertificateIdentList(decimal SID)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            // SID is bound as VarNumeric, the same way Add and Update bind it.
            parameters.Add("SID", SID, DbType.VarNumeric);
            return dal.ExecuteDataset(GetCertificateIdentList_sql, parameters);
        }
        #endregion

        #endregion

    }
}
