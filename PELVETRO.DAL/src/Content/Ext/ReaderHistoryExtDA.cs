/*
 * Extends ReaderHistoryDA with two queries on t_cms_readerhistory that select rows by userid,
 * where that column holds either a user id or a session id. updateSIDSession2UserID moves a
 * session's recent rows to a user id and then purges old rows whose userid starts with SID.
 * myReaderHistory returns the newest rows stored under either id, capped at a given count.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using PELVETRO.Common;
using PELVETRO.Model;
using HFFramework.Data;
using PELVETRO.Model.Content;

namespace PELVETRO.DAL.Content.Ext
{
    /// <summary>
    /// ReaderHistoryExtDA
    /// </summary>
    public class ReaderHistoryExtDA : ReaderHistoryDA
    {
        public void updateSIDSession2UserID(string sidsession, string userid)
        {
            QueryParameterCollection cmdParms = new QueryParameterCollection();
            cmdParms.Add("NOWW", DateTime.Now, DbType.DateTime);
            cmdParms.Add("USERID", userid, DbType.String);
            cmdParms.Add("SIDSESSION", sidsession, DbType.String);
            // Oracle date subtraction yields days, so multiplying by 24*60*60 gives seconds, and
            // only rows added less than 86400 seconds ago move. Example: a row added 2 hours ago
            // gives 2/24*86400 = 7200, which is below the limit.
            string sql = "update t_cms_readerhistory set userid=@USERID where userid=@SIDSESSION and (@NOWW-add_date)*24*60*60<86400";
            dal.ExecuteDataset(sql, cmdParms);

            QueryParameterCollection cmdParms2 = new QueryParameterCollection();
            cmdParms2.Add("NOWW", DateTime.Now, DbType.DateTime);
            // Removes rows older than one day whose userid starts with SID followed by at least
            // one more character, since _ in LIKE matches any single character. A row exactly
            // 86400 seconds old matches neither this delete nor the update above.
            string sql2 = "delete from t_cms_readerhistory "+
                " where userid like 'SID_%' and (@NOWW-add_date)*24*60*60>86400";
            dal.ExecuteDataset(sql2, cmdParms2);
        }

        public DataSet myReaderHistory(string sidsession, string userid, int tops)
        {
            QueryParameterCollection cmdParms = new QueryParameterCollection();
            cmdParms.Add("USERID", userid, DbType.String);
            cmdParms.Add("SIDSESSION", sidsession, DbType.String);
            cmdParms.Add("TOPNUM", tops, DbType.VarNumeric);
            string sql = "select * from t_cms_readerhistory where userid=@USERID  or userid=@SIDSESSION order by sid desc ";

            // Oracle assigns rownum before ORDER BY within one query, so the sort runs in the
            // inner query and the outer query keeps the first TOPNUM rows. With tops = 5, the five
            // highest sid values are returned.
            sql = "select rownum,t.* from (" + sql + ") t  where  rownum<=@TOPNUM ";
            return dal.ExecuteDataset(sql, cmdParms);
        }
    }
}
