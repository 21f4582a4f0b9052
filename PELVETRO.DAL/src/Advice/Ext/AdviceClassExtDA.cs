/*
 * Adds queries on T_ZX_CLASS to the base category class: one lists the categories of a section,
 * and the others adjust the question counters in place. The counter methods change values with
 * column arithmetic inside a single UPDATE, so they work on the stored counts and not on a copy
 * held in a model. Together they keep QNUMBER minus RESOLVED minus UNRESOLVED unchanged. The
 * exception is SetQNumberCount2Del given a State other than 0 or 1.
 */
using System.Data;
using HFFramework.Data;
using PELVETRO.Model.Advice;

namespace PELVETRO.DAL.Advice.Ext
{
    public class AdviceClassExtDA : AdviceClassDA
    {
        /// <summary>
        /// 根据板块编号获取所有栏目分类
        /// </summary>
        private const string GetAllAdviceCLassBySectionId_sql = "select * from T_ZX_CLASS where sectionid=@SECTIONID ";

        /// <summary>
        /// 根据板块编号获取所有栏目分类
        /// </summary>
        /// <returns></returns>
        public DataSet GetAllAdviceCLassBySectionId( decimal sectionid )
        {
            // Only rows whose SECTIONID equals sectionid are returned, with no ordering.
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("SECTIONID", sectionid, DbType.VarNumeric);            
            return dal.ExecuteDataset( GetAllAdviceCLassBySectionId_sql, param );
        }


        /// <summary>
        /// 修改已经解决数限
        /// </summary>
        /// <param name="CID"></param>
        public void ChangeResolvedCount(decimal CID)
        {
            QueryParameterCollection collection = new QueryParameterCollection();
            collection.Add("CID" , CID , DbType.VarNumeric );
            // Moves one question of category CID from unresolved to resolved, and QNUMBER stays
            // the same. A CID with no row changes nothing.
            string sql = @"update T_ZX_CLASS set RESOLVED=RESOLVED+1 , UNRESOLVED=UNRESOLVED-1 where CID=@CID";
            dal.ExecuteNonQuery( sql , collection );
        }

        /// <summary>
        /// 修改提问总数 
        /// </summary>
        /// <param name="CID"></param>
        public void SetQNumberCount( decimal CID )
        {
            QueryParameterCollection collection = new QueryParameterCollection();
            collection.Add("CID" , CID , DbType.VarNumeric );
            // A new question raises the total and the unresolved count together.
            string sql = @"update T_ZX_CLASS set QNUMBER=QNUMBER+1 , UNRESOLVED=UNRESOLVED+1 where CID=@CID";
            dal.ExecuteNonQuery( sql , collection );
        }


        /// <summary>
        /// 修改提问数
        /// </summary>
        /// <param name="CID"></param>
        /// <param name="State"></param>
        public void SetQNumberCount2Del(decimal CID , decimal State )
        {
            QueryParameterCollection collection = new QueryParameterCollection();
            collection.Add("CID" , CID , DbType.VarNumeric );
            // Example: State 1 builds "update T_ZX_CLASS set QNUMBER=QNUMBER-1 ,
            // RESOLVED=RESOLVED-1 where CID=@CID". Any State other than 0 or 1 lowers only
            // QNUMBER.
            string sql = @"update T_ZX_CLASS set QNUMBER=QNUMBER-1 ";
            if( State == 0 ) sql += @" , UNRESOLVED=UNRESOLVED-1 ";
            if( State == 1) sql += @" , RESOLVED=RESOLVED-1 ";
            sql += @" where CID=@CID";
            dal.ExecuteNonQuery( sql , collection );
        }
    }
}
