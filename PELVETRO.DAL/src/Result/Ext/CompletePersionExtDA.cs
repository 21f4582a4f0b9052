/*
 * Extends CompletePersionDA with a lookup of all completer rows that share a given SID. It returns
 * the raw DataSet, so callers get every match instead of the single mapped object the base class
 * returns for a COMPLETE_SID.
 */
using System.Data;
using PELVETRO.Model;
using HFFramework.Data;
using PELVETRO.Common;

namespace PELVETRO.DAL.Result.Ext
{
    public class CompletePersionExtDA : CompletePersionDA
    {
#region sql语句
        
	private const string GetCompletePersionBySID_sql = "select * from  T_CG_COMPLETE_PERSION where SID=@SID";


        #endregion

#region 自定义方法

        public DataSet GetCompletePersionBySID(decimal SID)
        {
            QueryParameterCollection param = new QueryParameterCollection();
	      param.Add("SID",SID,System.Data.DbType.VarNumeric);
	      DataSet ds=dal.ExecuteDataset(GetCompletePersionBySID_sql,param);	 
	      return ds;
	    }

#endregion

    } // end of class
} // end of namespace
