/*
 * Adds review queries to ReviewDA that select by article (FID) or by the SID column of
 * T_CMS_ARTICLE, each run through the inherited dal helper with a single parameter.
 */
using System.Data;
using System.Data.SqlClient;
using PELVETRO.Common;
using PELVETRO.Model;
using HFFramework.Data;
using PELVETRO.Model.Content;

namespace PELVETRO.DAL.Content.Ext
{
    /// <summary>
    /// ReviewExtDA
    /// </summary>
    public class ReviewExtDA : ReviewDA
    {
         #region SQL
         /// <summary>
         /// Removes all reviews with the given FID in one statement.
         /// </summary>
         private const string DeleteReviewByFID_sql =
             "delete from  T_CMS_REVIEW where FID=@FID ";
         /// <summary>
         /// Joins reviews to articles on FID so that reviews can be chosen by the article's SID,
         /// with the highest RID first.
         /// </summary>
         private const string GetAllReviewBySID_sql =
             "select r.* from  T_CMS_REVIEW r,T_CMS_ARTICLE a where r.FID=a.FID  and  a.SID=@SID order by r.RID desc";
         /// <summary>
         /// Oracle hierarchical query: it starts at the review with the given RID and FID and walks
         /// down to rows whose PARENT_RID equals the RID of a row already found. The result is that
         /// review plus every reply beneath it.
         /// </summary>
         private const string GetReviewByFID_sql = "select * from T_CMS_REVIEW start with RID=@RID " +
                                                   " and FID=@FID connect by prior RID=PARENT_RID";
         
         #endregion

         /// <summary>
         /// 删除文章相关评论
         /// </summary>
         /// <param name="FID"></param>
         public int DeleteReviewByFID(decimal FID)
         {
             QueryParameterCollection cmdParms = new QueryParameterCollection();
             cmdParms.Add("FID", FID, DbType.VarNumeric);

             // Returns the integer from dal.ExecuteNonQuery.
             return dal.ExecuteNonQuery(DeleteReviewByFID_sql, cmdParms);
         }

         public DataSet GetAllReviewBySID(decimal SID)
         {
             QueryParameterCollection cmdParms = new QueryParameterCollection();
             cmdParms.Add("SID", SID, DbType.VarNumeric);
             return dal.ExecuteDataset(GetAllReviewBySID_sql, cmdParms);
         }

         public DataSet GetReviewByFID(decimal FID)
         {
             QueryParameterCollection cmdParms = new QueryParameterCollection();
             cmdParms.Add("FID", FID, DbType.VarNumeric);
             // GetAllReviewBySID returns its DataSet as it comes; this method instead turns an
             // empty result into null.
             string sql = "select * from T_CMS_REVIEW where FID=@FID order by RID desc";
             DataSet DS = dal.ExecuteDataset(sql, cmdParms);
             if (DS != null && DS.Tables[0] != null && DS.Tables[0].Rows.Count > 0)
             {
                 return DS;
             }
             else
             {
                 // Callers must check for null, because an FID with no reviews never yields an
                 // empty DataSet here.
                 return null;
             }
             
         }

    }
}
