/*
 * Stores and reads a user's saved links in T_EXT_FAVORITE, and lists the projects where a user is
 * registered as a researcher. Every method builds a QueryParameterCollection, binds named values
 * and passes one SQL statement to the inherited dal object. Writes return the count from
 * ExecuteNonQuery, and reads return a DataSet from ExecuteDataset. GetFavoriteSID is the only
 * method that maps a row into a Favorite object; the rest hand back raw DataSets.
 */
using System;
using PELVETRO.Model.Manager;
using System.Data;
using HFFramework.Data;
using DAL;

namespace PELVETRO.DAL.Manager
{
public class FavoriteDA:DABase
    {
        /// <summary>
        /// The key comes from the SEQ_T_EXT_FAVORITE sequence inside the statement, so Add never
        /// binds or reads the caller's SID.
        /// </summary>
        private const string ADD_TExtFavorite = "insert into T_EXT_FAVORITE  (SID,USER_SID,NAME,URL,ADDIN_DATE,MEMO) values (SEQ_T_EXT_FAVORITE.NEXTVAL,@UserSid,@NAME,@URL,@AddinDate,@MEMO)";
        private const string UPDATE_TExtFavorite = "update T_EXT_FAVORITE  set    USER_SID=@UserSid, NAME=@NAME, URL=@URL, ADDIN_DATE=@AddinDate, MEMO=@MEMO WHERE SID=@sid";
        private const string DELETE_TExtFavorite = "delete from  T_EXT_FAVORITE  where SID=@sid";

        #region  列表中链接到的项目数据，不应该只考虑 T_SBJ_PROJECT 表中的数据
        /// <summary>
        /// Inner join: a project is listed only when T_XM_RESEARCHER has a row for it with USERID
        /// equal to the given user, and a project with several such rows for that user appears once
        /// per row.
        /// </summary>
        private const string GET_MY_PROJECTS=@"
                                SELECT T.PROJECT_ID,
                                       T.PROJECT_CODE,
                                       T.PROJECT_NAME,
                                       T.PROJECT_PRINCIPAL,
                                       T.PROJECT_CATEGORY,
                                       A.USERID
                                  FROM T_XM_PROJECT T, T_XM_RESEARCHER A
                                 WHERE T.PROJECT_ID = A.PROJECT_ID AND A.USERID=@user_sid";
        #endregion

        #region Basic SQL functions
        public int Add(Favorite _param)
        {
            QueryParameterCollection queryParameters = new QueryParameterCollection();
            queryParameters.Add("UserSid", _param.UserSid, DbType.VarNumeric);
            queryParameters.Add("NAME", _param.NAME, DbType.AnsiString);
            queryParameters.Add("URL", _param.URL, DbType.AnsiString);
            queryParameters.Add("AddinDate", _param.AddinDate, DbType.DateTime);
            queryParameters.Add("MEMO", _param.MEMO, DbType.AnsiString);
            return dal.ExecuteNonQuery(ADD_TExtFavorite, queryParameters);
        }

        public int Update(Favorite _param)
        {
            QueryParameterCollection queryParameters = new QueryParameterCollection();
            // Every column except SID is overwritten with the object's values, so a caller
            // changing one field must pass a fully loaded Favorite, for example one obtained from
            // GetFavoriteSID.
            queryParameters.Add("SID", _param.SID, DbType.VarNumeric);
            queryParameters.Add("UserSid", _param.UserSid, DbType.VarNumeric);
            queryParameters.Add("NAME", _param.NAME, DbType.AnsiString);
            queryParameters.Add("URL", _param.URL, DbType.AnsiString);
            queryParameters.Add("AddinDate", _param.AddinDate, DbType.DateTime);
            queryParameters.Add("MEMO", _param.MEMO, DbType.AnsiString);
            return dal.ExecuteNonQuery(UPDATE_TExtFavorite, queryParameters);
        }

        public int Delete(int sid)
        {
            QueryParameterCollection queryParameters = new QueryParameterCollection();
            queryParameters.Add("sid", sid, DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_TExtFavorite, queryParameters);
        }
        #endregion

        public DataSet GetFavoriteByUserSID(decimal user_sid)
        {
            QueryParameterCollection queryParameters = new QueryParameterCollection();
            queryParameters.Add("user_sid", user_sid, DbType.Decimal);
            return dal.ExecuteDataset("select * from T_EXT_FAVORITE where user_sid=@user_sid", queryParameters);
        }

        public Favorite GetFavoriteSID(decimal sid)
        {
            QueryParameterCollection queryParameters = new QueryParameterCollection();
            queryParameters.Add("sid", sid, DbType.Decimal);

            DataSet ds = dal.ExecuteDataset("select * from T_EXT_FAVORITE where sid=@sid",queryParameters);
            Favorite _Favorite = null;
            // Returns null when dal gives no DataSet or the query matches no row; because SID is
            // the lookup key, only the first row is read.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                _Favorite = new Favorite();
                // Values are converted through their string form, so SID, USER_SID and ADDIN_DATE
                // must hold parseable values, and DateTime.Parse reads the date text using the
                // current culture.
                _Favorite.SID = decimal.Parse(ds.Tables[0].Rows[0]["SID"].ToString());
                _Favorite.AddinDate = DateTime.Parse(ds.Tables[0].Rows[0]["ADDIN_DATE"].ToString());
                _Favorite.MEMO = ds.Tables[0].Rows[0]["MEMO"].ToString();
                _Favorite.NAME = ds.Tables[0].Rows[0]["NAME"].ToString();
                _Favorite.URL = ds.Tables[0].Rows[0]["URL"].ToString();
                _Favorite.UserSid = decimal.Parse(ds.Tables[0].Rows[0]["USER_SID"].ToString());
            }
            return _Favorite;
        }

        public DataSet SearchMyFavorite(decimal user_sid, string keyword)
        {
            QueryParameterCollection queryParameters = new QueryParameterCollection();
            queryParameters.Add("user_sid", user_sid, DbType.Decimal);
            // The keyword is wrapped in % for a substring match on either column: "map" becomes
            // "%map%", a null keyword becomes "%%", and any % or _ inside the keyword keeps its
            // LIKE meaning.
            queryParameters.Add("name_keyword", "%" + keyword + "%", DbType.AnsiString);
            queryParameters.Add("url_keyword", "%" + keyword + "%", DbType.AnsiString);
            return dal.ExecuteDataset("select * from T_EXT_FAVORITE where user_sid=@user_sid and (NAME like @name_keyword or URL like @url_keyword)", queryParameters);
        }

        public DataSet GetTopMyProjects(decimal user_sid)
        {
            QueryParameterCollection queryParameters = new QueryParameterCollection();
            // Despite the method name, GET_MY_PROJECTS applies no row limit and returns every
            // matching project.
            queryParameters.Add("user_sid", user_sid, DbType.Decimal);
            return dal.ExecuteDataset(GET_MY_PROJECTS, queryParameters);
        }
        
    }
}
