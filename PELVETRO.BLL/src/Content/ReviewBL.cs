/*
 * Business-layer entry for review records. Basic add, fetch, update and delete go through
 * ReviewDA, while lookups and deletion by another key use ReviewExtDA. A new data-access object is
 * created on every call, so nothing but the static DataSet field used by the two list methods is
 * shared. Results, whether int, model or DataSet, come back exactly as the data layer returns
 * them.
 */
using System.Data;
using PELVETRO.Model;
using PELVETRO.DAL;

namespace PELVETRO.BLL.Content
{
	/// <summary>
	/// TCmsReviewBL 的摘要说明
	/// </summary>
	public  class ReviewBL
    {
        #region GetAllReviews

        /// <summary>
        /// 所有评论信息
        /// </summary>
        private static DataSet reviews = null;

        /// <summary>
        /// 获取所有评论信息
        /// </summary>
        /// <returns></returns>
        public static DataSet GetAllReviews()
        {
            return GETALLTCmsReviews(false);
        }

        /// <summary>
        /// 获取所有评论信息
        /// </summary>
        /// <param name="reload"></param>
        /// <returns></returns>
        public static DataSet GETALLTCmsReviews(bool reload)
        {
            // A null field or a true reload runs a new query and returns its DataSet directly; in
            // any other case the field's current value is returned.
            if (reviews == null || reload)
            {
                DAL.Content.ReviewDA dal = new DAL.Content.ReviewDA();
                return dal.GETALLTCmsReview();
            }
            else
            {
                return reviews;
            }
        }

        #endregion
        #region 增加
        /// <summary>
        /// Returns the data layer's key value; no other method here uses it.
        /// </summary>
        public int GetPK()
        {
            DAL.Content.ReviewDA dal = new DAL.Content.ReviewDA();
            return dal.GetPK();   
        }

        /// <summary>
        /// 增加一个评论信息
        /// </summary>
        /// <param name="review">评论信息的对象</param>
        public int Add(PELVETRO.Model.Content.Review review)
        {
            DAL.Content.ReviewDA dal = new DAL.Content.ReviewDA();
            return dal.Add(review);
        }
        #endregion
        #region 得到一个评论信息对象
        /// <summary>
        /// 得到一个评论信息对象
        /// </summary>
        /// <param name="RID">ID</param>
        /// <returns>评论信息对象</returns>
        public PELVETRO.Model.Content.Review GetReview(decimal RID)
        {
            DAL.Content.ReviewDA dal = new DAL.Content.ReviewDA();
            return dal.GetReview(RID);
        }
        #endregion

        #region 修改评论信息
        /// <summary>
        /// 修改评论信息
        /// </summary>
        /// <param name="review">评论信息</param>
        public int UpdateReview(PELVETRO.Model.Content.Review review)
        {
            DAL.Content.ReviewDA dal = new DAL.Content.ReviewDA();
            return dal.Update(review);
        }
        #endregion

        #region 删除评论信息
        /// <summary>
        /// 删除评论信息
        /// </summary>
        /// <param name="RID">ID</param>
        public int DeleteReview(decimal RID)
        {
            DAL.Content.ReviewDA dal = new DAL.Content.ReviewDA();
            // RID is turned into an int through its string form, so 5 becomes 5, while 5.5 fails
            // with FormatException and values past int.MaxValue fail with OverflowException.
            return dal.Delete(int.Parse(RID.ToString()));
        }
        #endregion
        #region 根据反馈主键来删除评论信息
        /// <summary>
        /// 根据反馈主键来删除评论信息
        /// </summary>
        /// <param name="FID"></param>
        /// <returns></returns>
        public int DeleteReviewByFID(decimal FID)
        {
            // Deletes by FID rather than by the review's own RID, through the extension class; its
            // int result is passed back unchanged.
            DAL.Content.Ext.ReviewExtDA dal = new DAL.Content.Ext.ReviewExtDA();
            return dal.DeleteReviewByFID(FID);
        }
        #endregion
        #region 根据反馈主键查询评论信息
        /// <summary>
        /// 查询反馈主键查询评论信息
        /// </summary>
        /// <param name="SID"></param>
        /// <returns></returns>
        public DataSet GetAllReviewBySID(decimal SID)
        {
            // Although it sits under the same region heading as GetReviewByFID, this method sends
            // an SID value to GetAllReviewBySID, so the two are not interchangeable.
            DAL.Content.Ext.ReviewExtDA dal = new DAL.Content.Ext.ReviewExtDA();
            return dal.GetAllReviewBySID(SID);
        }
        #endregion
        #region 根据反馈主键查询评论信息
        /// <summary>
        /// 根据反馈主键查询评论信息
        /// </summary>
        /// <param name="FID"></param>
        /// <returns></returns>
        public DataSet GetReviewByFID(decimal FID)
        {
            // Looks reviews up by FID and returns the DataSet the extension class builds, with no
            // filtering at this layer.
            DAL.Content.Ext.ReviewExtDA dal = new DAL.Content.Ext.ReviewExtDA();
            return dal.GetReviewByFID(FID);
        }
        #endregion

    }
}
