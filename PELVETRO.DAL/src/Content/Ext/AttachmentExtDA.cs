/*
 * Extends attachment data access with queries keyed by FID, the column that links an attachment to
 * an article in T_CMS_ARTICLE, and by the article's SID reached through that link. The reads
 * return raw DataSets of T_CMS_ATTACHMENT columns. The delete removes every attachment that shares
 * one FID in a single statement.
 */
using System.Data;
using HFFramework.Data;
using PELVETRO.Model.Content;

namespace PELVETRO.DAL.Content.Ext
{
    public class AttachmentExtDA : AttachmentDA
    {
        private const string GetAttachmentByFID_sql = @"select * from  T_CMS_ATTACHMENT where FID=@FID ";

        private const string DeleteAttachmentByFID_sql = @"delete from  T_CMS_ATTACHMENT where FID=@FID ";

        /// <summary>
        /// Joins attachments to articles on FID and filters on the article SID. Rows come back by
        /// AID descending, so stored AIDs 4, 9 and 12 return as 12, 9, 4.
        /// </summary>
        private const string GetAttachmentBySID_sql = @"select a.* from  T_CMS_ATTACHMENT a,T_CMS_ARTICLE ar where a.FID=ar.FID and ar.SID=@SID order by a.AID desc";

        #region 根据文章FID获取附件信息
        /// <summary>
        /// 根据文章FID获取附件信息
        /// </summary>
        /// <param name="FID"></param>
        /// <returns></returns>
        public DataSet GetAttachmentByFID(decimal FID)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("FID", FID, DbType.VarNumeric);
            return dal.ExecuteDataset(GetAttachmentByFID_sql, parameters);
        }
        #endregion

        #region 根据文章FID删除对应的附件
        /// <summary>
        ///  根据FID删除对应的附件
        /// </summary>
        /// <param name="FID"></param>
        /// <returns></returns>
        public int DeleteAttachmentByFID(decimal FID)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("FID", FID, DbType.VarNumeric);
            // Deletes every row for the FID at once, so no lookup is needed first. Returns the
            // result of ExecuteNonQuery.
            return dal.ExecuteNonQuery(DeleteAttachmentByFID_sql, parameters);

        }
         #endregion


        /// <summary>
        /// 根据政府开放SID获取附件信息
        /// </summary>
        /// <param name="SID"></param>
        /// <returns></returns>
        public DataSet GetAttachmentBySID(decimal SID)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("SID", SID, DbType.VarNumeric);            
            return dal.ExecuteDataset(GetAttachmentBySID_sql, parameters);
        }



    }//class
}
