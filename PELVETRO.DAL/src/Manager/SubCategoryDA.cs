/*
 * Data access for T_EXT_SUB_CATEGORY, where each row ties a user to a CMS category for a
 * START_DATE to END_DATE window. Insert, update and delete work on single rows or on all of a
 * user's rows. The article queries join t_cms_article to t_cms_category to the subscription rows,
 * keeping only articles of the user's categories whose pub_datetime lies inside a subscription's
 * window, newest first. Each method binds named parameters that match the SQL placeholders and
 * runs through the inherited dal.
 */
using System;
using System.Data;
using DAL;
using HFFramework.Data;
using PELVETRO.Model.Manager;

namespace PELVETRO.DAL.Manager
{
    public class SubCategoryDA : DABase
    {
        //***************************常量-4***********************************
        //***************新增
         private const string ADD_TExtSubCategory = "insert into T_EXT_SUB_CATEGORY " +
                                                    " (SID,USER_SID,CATEGORY_SID,FLAG,START_DATE,END_DATE) values "+
                                                    " (SEQ_T_EXT_SUB_CATEGORY.NEXTVAL,@USER_SID,@CategorySid,@FLAG,@StartDate,@EndDate)";
        //****************************修改方法-5
         private const string UPDATE_TExtSubCategory = "update T_EXT_SUB_CATEGORY " +
                                                       " set "+
                                                       "   USER_SID=@USER_SID, CATEGORY_SID=@CategorySid, FLAG=@FLAG, START_DATE=@StartDate, END_DATE=@EndDate WHERE SID=@sid";
        //****************************DELETE
         private const string DELETE_TExtSubCategory = "delete from  T_EXT_SUB_CATEGORY " +
                                                       " where SID=@sid";

        /// <summary>
        /// rownum is assigned in the outer query after the inner order by, so the filter rownum &lt;= 10
        /// keeps the ten newest matching articles. Filtering on rownum in the same query level as
        /// the order by would instead keep ten arbitrary rows.
        /// </summary>
        private const string GET_ARTICAL_BY_USER_SID_TOP10 = "select rownum r, aaaa.* from (select  a.fid,a.subject,to_char( a.pub_datetime,'YYYY-MM-DD') as  pub_datetime from \r\n"+
                                                             "            t_cms_article a,\r\n"+
                                                             "            t_cms_category b,\r\n"+
                                                             "            t_ext_sub_category c\r\n"+
                                                             "            where a.cid = b.cid and\r\n"+
                                                             "            b.cid = c.category_sid and c.user_sid=@user_sid  and a.pub_datetime >= c.start_date and a.pub_datetime <= c.end_date\r\n"+
                                                             "            order by a.pub_datetime desc) aaaa where rownum <= 10";

        /// <summary>
        /// Unlike the top-10 query, rownum here sits at the same level as the order by, so r
        /// follows row order before sorting and need not read 1, 2, 3 down the newest-first result;
        /// this query also returns the article content.
        /// </summary>
        private const string GET_ARTICAL_BY_USER_SID = "select  rownum r, a.fid,a.subject,a.content,to_char( a.pub_datetime,'YYYY-MM-DD') as  pub_datetime from \r\n" +
                                                             "            t_cms_article a,\r\n" +
                                                             "            t_cms_category b,\r\n" +
                                                             "            t_ext_sub_category c\r\n" +
                                                             "            where a.cid = b.cid and\r\n" +
                                                             "            b.cid = c.category_sid and c.user_sid=@user_sid and a.pub_datetime >= c.start_date and a.pub_datetime <= c.end_date\r\n" +
                                                             "            order by a.pub_datetime desc ";
        


        //***************************方法-6***********************************
        /// <summary>
        /// add
        /// </summary>
        /// <param name="_param"></param>
        /// <returns></returns>
        public int Add(SubCategory _param)
        {
            #region SQL

            // SID is taken from SEQ_T_EXT_SUB_CATEGORY inside the insert, so the subscription's
            // own SID is not read here.
            QueryParameterCollection inParameters = new QueryParameterCollection();
            inParameters.Add("USER_SID", _param.UserSid, DbType.Decimal);
            inParameters.Add("CategorySid", _param.CategorySid, DbType.Decimal);
            inParameters.Add("FLAG", _param.FLAG, DbType.AnsiStringFixedLength);
            inParameters.Add("StartDate", _param.StartDate, DbType.DateTime);
            inParameters.Add("EndDate", _param.EndDate, DbType.DateTime);
            return dal.ExecuteNonQuery(ADD_TExtSubCategory, inParameters);
            #endregion
        }
        //***************************方法-6***********************************
        //***************************方法-6***********************************
        /// <summary>
        /// update
        /// </summary>
        /// <param name="_param"></param>
        /// <returns></returns>
        public int Update(SubCategory _param)
        {
            #region SQL

            // Every column is overwritten, so a caller must fill all fields of _param, not just
            // the changed ones, or the stored values are replaced with whatever the object holds.
            QueryParameterCollection inParameters = new QueryParameterCollection();
            inParameters.Add("USER_SID", _param.UserSid, DbType.VarNumeric);
            inParameters.Add("CategorySid", _param.CategorySid, DbType.Decimal);
            inParameters.Add("FLAG", _param.FLAG, DbType.AnsiStringFixedLength);
            inParameters.Add("StartDate", _param.StartDate, DbType.DateTime);
            inParameters.Add("EndDate", _param.EndDate, DbType.DateTime);
            // SID selects the single row being updated.
            inParameters.Add("SID", _param.SID, DbType.VarNumeric);
            return dal.ExecuteNonQuery(UPDATE_TExtSubCategory, inParameters);
            #endregion
        }
        //***************************方法-7***********************************
        /// <summary>
        /// delete method
        /// </summary>
        /// <param name="sid"></param>
        /// <returns></returns>
        public int Delete(int sid)
        {
            // Removes one subscription by its SID; DeleteUserSubCategory removes all of a user's
            // rows at once.
            QueryParameterCollection inParameters = new QueryParameterCollection();

            inParameters.Add("sid", sid, DbType.Decimal);

            return dal.ExecuteNonQuery(DELETE_TExtSubCategory, inParameters);
        }


        public DataSet GetUserSubCategory(decimal user_sid)
        {
            // Returns every subscription row of the user, including those whose date window has
            // already passed.
            string sql = "select * from t_ext_sub_category " +
                          " where user_sid=@user_sid";

            QueryParameterCollection inParameters = new QueryParameterCollection();

            inParameters.Add("user_sid", user_sid, DbType.Decimal);

            return dal.ExecuteDataset(sql, inParameters);
        }


        public int DeleteUserSubCategory(decimal user_sid)
        {
            // Returns the number of subscriptions removed, 0 if the user had none.
            string sql = "delete from t_ext_sub_category" +
                          " where user_sid=@user_sid";

            QueryParameterCollection inParameters = new QueryParameterCollection();

            inParameters.Add("user_sid", user_sid, DbType.Decimal);

            return dal.ExecuteNonQuery(sql, inParameters);
        }


        public DataSet GetArtical(decimal user_sid)
        {
            // Both window bounds are inclusive: an article published at exactly START_DATE or
            // END_DATE is listed.
            String sql = GET_ARTICAL_BY_USER_SID;
                    

            QueryParameterCollection inParameters = new QueryParameterCollection();
            inParameters.Add("user_sid", user_sid, DbType.Decimal);

           return dal.ExecuteDataset(sql, inParameters);
        }

        /// <summary>
        /// 获取前10条内容
        /// </summary>
        /// <param name="user_sid"></param>
        /// <returns></returns>
        public DataSet GetArticalTop10(decimal user_sid)
        {
            // Returns at most ten rows, ranked by the outer rownum as column r.
            String sql = GET_ARTICAL_BY_USER_SID_TOP10;


            QueryParameterCollection inParameters = new QueryParameterCollection();
            inParameters.Add("user_sid", user_sid, DbType.Decimal);

            return dal.ExecuteDataset(sql, inParameters);
        }

        /// <summary>
        /// 搜索我的新闻
        /// </summary>
        /// <param name="user_sid"></param>
        /// <param name="keyword"></param>
        /// <returns></returns>
        public DataSet SearchMyNews(decimal user_sid,string keyword)
        {
            // The keyword is matched as a substring of either the content or the keywords column,
            // with the same subscription and date-window filters as the article lists; for
            // "glass", an article whose content mentions glass is returned even if its keywords do
            // not.
            string sql = "select a.fid,a.subject,a.fromer,a.keywords,a.author, to_char(a.pub_datetime,'YYYY-MM-DD') as pub_datetime" +
                           " from t_cms_article a,t_cms_category b,t_ext_sub_category c " +
                            "            where a.cid = b.cid " +
                            "               and b.cid = c.category_sid " +
                            "               and c.user_sid = @user_sid" +
                            " and a.pub_datetime >= c.start_date and a.pub_datetime <= c.end_date " +
                            " and (a.content like '%' || @keyword1 || '%' OR a.keywords like '%' || @keyword2 || '%') order by a.pub_datetime desc";

            QueryParameterCollection inParameters = new QueryParameterCollection();
            inParameters.Add("user_sid", user_sid, DbType.Decimal);
            // The keyword appears twice in the SQL, so it is bound twice under two names, one per
            // placeholder.
            inParameters.Add("keyword1", keyword, DbType.AnsiString);
            inParameters.Add("keyword2", keyword, DbType.AnsiString);

            return dal.ExecuteDataset(sql, inParameters);
        }
    }
}
