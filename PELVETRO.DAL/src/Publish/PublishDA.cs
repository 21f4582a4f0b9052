/*
 * Reads and writes T_Publish rows through the inherited dal helper, with each SQL statement held
 * in a constant above. Add first takes the next value from SEQ_PUBLISH_ID through getPublish_id,
 * inserts the row under that key and returns it to the caller. The list queries sort newest year
 * first and then highest issue number within the year. get_publish_top caps that sorted list by
 * row count. get_publish_nr checks a caller-supplied column name against a whitelist before
 * building SQL from it.
 */
using System;
using System.Data;
using DAL;
using HFFramework.Data;
using PELVETRO.Common;
using PELVETRO.Model.Publish;

namespace PELVETRO.DAL.Publish
{
    /// <summary>
    /// PublishDA 的摘要说明
    /// </summary>
    public class PublishDA : DABase
    {
        /// <summary>
        /// Binds all ten columns, including RECORD_ID; PUBLISH_ID is not taken from the model but
        /// from the sequence value fetched in Add.
        /// </summary>
        private const string add_publish = "insert into T_Publish(PUBLISH_ID,TITLE,AUTHOR,PUBLISH_NAME,PUBLISH_YEAR,PUBLISH_NO,MYTHOS,SYNOPSIS,DOWNLOAD,RECORD_ID) values(@PUBLISH_ID,@TITLE,@AUTHOR,@PUBLISH_NAME,@PUBLISH_YEAR,@PUBLISH_NO,@MYTHOS,@SYNOPSIS,@DOWNLOAD,@RECORD_ID)"; 
        
        /// <summary>
        /// RECORD_ID is not in the SET list, so an update leaves the stored RECORD_ID unchanged
        /// whatever the model holds.
        /// </summary>
        private const string update_publish = "update T_Publish set TITLE=@TITLE,AUTHOR=@AUTHOR,PUBLISH_NAME=@PUBLISH_NAME,PUBLISH_YEAR=@PUBLISH_YEAR,PUBLISH_NO=@PUBLISH_NO,MYTHOS=@MYTHOS,SYNOPSIS=@SYNOPSIS,DOWNLOAD=@DOWNLOAD where PUBLISH_ID=@PUBLISH_ID";

        private const string del_publish = "delete from T_Publish where PUBLISH_ID=@PUBLISH_ID";        

        private const string sel_publish = "select PUBLISH_ID,TITLE,AUTHOR,PUBLISH_NAME,PUBLISH_YEAR,PUBLISH_NO,MYTHOS,SYNOPSIS,DOWNLOAD,RECORD_ID from T_Publish where PUBLISH_ID=@PUBLISH_ID"; 
        /// <summary>
        /// Matches an issue by number, year and publication name; nothing in this statement limits
        /// the result to one row.
        /// </summary>
        private const string sel_publish_qc = "select PUBLISH_ID,TITLE,AUTHOR,PUBLISH_NAME,PUBLISH_YEAR,PUBLISH_NO,MYTHOS,SYNOPSIS,DOWNLOAD,RECORD_ID from T_Publish where PUBLISH_NO=@PUBLISH_NO and PUBLISH_YEAR=@PUBLISH_YEAR and PUBLISH_NAME=@PUBLISH_NAME";
        
        /// <summary>
        /// Sort example: (2020, 3), (2020, 1), (2019, 12) come out in that order, because year is
        /// compared first and issue number only breaks ties within a year.
        /// </summary>
        private const string sel_publish_all = "select PUBLISH_ID,TITLE,AUTHOR,PUBLISH_NAME,PUBLISH_YEAR,PUBLISH_NO,MYTHOS,SYNOPSIS,DOWNLOAD,RECORD_ID from T_Publish order by publish_year desc,publish_no desc";
        /// <summary>
        /// Rows are ordered in a subquery before rownum is applied, so this returns the
        /// latest ROWNUMS issues.
        /// </summary>
        private const string sel_publish_top = "select PUBLISH_ID,TITLE,AUTHOR,PUBLISH_NAME,PUBLISH_YEAR,PUBLISH_NO,MYTHOS,SYNOPSIS,DOWNLOAD,RECORD_ID from (select PUBLISH_ID,TITLE,AUTHOR,PUBLISH_NAME,PUBLISH_YEAR,PUBLISH_NO,MYTHOS,SYNOPSIS,DOWNLOAD,RECORD_ID from T_Publish order by publish_year desc,publish_no desc) where rownum<=@ROWNUMS";
        /// <summary>
        /// Same ordering as sel_publish_all, restricted to one publication name by exact equality.
        /// </summary>
        private const string sel_publish_all_qc = "select PUBLISH_ID,TITLE,AUTHOR,PUBLISH_NAME,PUBLISH_YEAR,PUBLISH_NO,MYTHOS,SYNOPSIS,DOWNLOAD,RECORD_ID from T_Publish where publish_name=@publish_name order by publish_year desc,publish_no desc";
        /// <summary>
        /// Oracle sequence read through dual; each execution consumes a value, even if the insert
        /// that uses it later fails.
        /// </summary>
        private const string project_idstr = "select SEQ_PUBLISH_ID.nextval from dual";
        /// <summary>
        /// Whitelist for get_publish_nr, which has to put the column name into the SQL text because
        /// a column cannot be a bind parameter; names are uppercase to match the ToUpperInvariant
        /// result.
        /// </summary>
        private static readonly string[] searchable_columns = { "PUBLISH_ID", "TITLE", "AUTHOR", "PUBLISH_NAME", "PUBLISH_YEAR", "PUBLISH_NO", "MYTHOS", "SYNOPSIS", "DOWNLOAD", "RECORD_ID" };
        /// <summary>
        /// Returns the first cell of the first row of the sequence query, converted with
        /// Convert.ToInt32, which throws if the value exceeds the int range.
        /// </summary>
        public int getPublish_id()
        {
            DataSet ds = new DataSet();
            ds = dal.ExecuteDataset(project_idstr);
            int id = Convert.ToInt32(ds.Tables[0].Rows[0].ItemArray[0]);
            return id;
        }
        public int Add(Model.Publish.Publish _param)
        {
            // The key is fetched before the insert so that it can be both bound as PUBLISH_ID and
            // returned.
            int pid = getPublish_id();
            QueryParameterCollection col = new QueryParameterCollection();
            col.Add("PUBLISH_ID", pid, DbType.VarNumeric);
            col.Add("TITLE", _param.TITLE, DbType.AnsiString);
            col.Add("AUTHOR", _param.AUTHOR, DbType.AnsiString);
            col.Add("PUBLISH_NAME", _param.PUBLISH_NAME, DbType.AnsiString);
            col.Add("PUBLISH_YEAR", _param.PUBLISH_YEAR, DbType.VarNumeric);
            col.Add("PUBLISH_NO", _param.PUBLISH_NO, DbType.VarNumeric);
            col.Add("MYTHOS", _param.MYTHOS, DbType.AnsiString);
            col.Add("SYNOPSIS", _param.SYNOPSIS, DbType.AnsiString);
            col.Add("DOWNLOAD", _param.DOWNLOAD, DbType.AnsiString);
            col.Add("RECORD_ID", _param.RECORD_ID, DbType.VarNumeric);
			// The result of ExecuteNonQuery is not returned here; callers receive the new key
			// instead.
			dal.ExecuteNonQuery(add_publish, col);
            return pid;

        }
        /// <summary>
        /// The row is located by _param.PUBLISH_ID, so the model must already carry the key that
        /// Add returned.
        /// </summary>
        public int Update(Model.Publish.Publish _param)
        {
            QueryParameterCollection col = new QueryParameterCollection();
            col.Add("PUBLISH_ID", _param.PUBLISH_ID, DbType.VarNumeric);
            col.Add("TITLE", _param.TITLE, DbType.AnsiString);
            col.Add("AUTHOR", _param.AUTHOR, DbType.AnsiString);
            col.Add("PUBLISH_NAME", _param.PUBLISH_NAME, DbType.AnsiString);
            col.Add("PUBLISH_YEAR", _param.PUBLISH_YEAR, DbType.VarNumeric);
            col.Add("PUBLISH_NO", _param.PUBLISH_NO, DbType.VarNumeric);
            col.Add("MYTHOS", _param.MYTHOS, DbType.AnsiString);
            col.Add("SYNOPSIS", _param.SYNOPSIS, DbType.AnsiString);
            col.Add("DOWNLOAD", _param.DOWNLOAD, DbType.AnsiString);
            return dal.ExecuteNonQuery(update_publish, col);
        }
        public int Delete(int publishid)
        {
            QueryParameterCollection col = new QueryParameterCollection();
            col.Add("PUBLISH_ID", publishid,DbType.VarNumeric);
            return dal.ExecuteNonQuery(del_publish, col);
        }
        /// <summary>
        /// Returns null rather than throwing when no row has this id.
        /// </summary>
        public DataRow get_publish(int publishid)
        {
            DataRow row = null;
            QueryParameterCollection col = new QueryParameterCollection();
            col.Add("PUBLISH_ID", publishid, DbType.VarNumeric);
            DataSet ds = dal.ExecuteDataset(sel_publish, col);
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0] != null)
                row = ds.Tables[0].Rows[0];
            return row;
        }
        /// <summary>
        /// qcid is bound to PUBLISH_NO. The DataSet is returned as the query produced it, so a
        /// missing issue yields an empty table, not null.
        /// </summary>
        public DataSet get_publish_qc(int qcid, int pyear, string pname)
        {
            DataSet ds = null;
            QueryParameterCollection col = new QueryParameterCollection();
            col.Add("PUBLISH_NO", qcid, DbType.VarNumeric);            
            col.Add("PUBLISH_YEAR", pyear, DbType.UInt64);
            col.Add("PUBLISH_NAME", pname, DbType.AnsiString);
            ds = dal.ExecuteDataset(sel_publish_qc, col);
            return ds;
        }
        /// <summary>
        /// zdm names the column and zdz the text to find. For example, zdm " title " and zdz "abc"
        /// become column TITLE and pattern %abc%, which is a substring match. Any % or _ in zdz
        /// also acts as a LIKE wildcard.
        /// </summary>
        public DataSet get_publish_nr(string zdm, string zdz)
        {
            DataSet ds = null;
            string column = zdm.Trim().ToUpperInvariant();
            // An unknown column name throws ArgumentException before any SQL is built, so only
            // whitelist strings are ever concatenated.
            if (Array.IndexOf(searchable_columns, column) < 0)
                throw new ArgumentException("Unknown column.", "zdm");
            QueryParameterCollection col = new QueryParameterCollection();
            col.Add("ZDZ", "%" + zdz.Trim() + "%", DbType.AnsiString);
            // The result columns leave out RECORD_ID, even though RECORD_ID can be used as the
            // search column.
            ds = dal.ExecuteDataset("select PUBLISH_ID,TITLE,AUTHOR,PUBLISH_NAME,PUBLISH_YEAR,PUBLISH_NO,MYTHOS,SYNOPSIS,DOWNLOAD from T_Publish where "
                + column + " like @ZDZ", col);
            return ds;
        }
        public DataSet get_publish_all()
        {
            return dal.ExecuteDataset(sel_publish_all);            
        }
        /// <summary>
        /// Overload taking a publication name: it returns every issue of that name, sorted as in
        /// the parameterless version.
        /// </summary>
        public DataSet get_publish_all(string pname)
        {
            QueryParameterCollection col = new QueryParameterCollection();
            col.Add("publish_name", pname, DbType.AnsiString);
            return dal.ExecuteDataset(sel_publish_all_qc, col);
        }
        /// <summary>
        /// Oracle assigns rownum from 1 in the sorted subquery's order. rownum=5 therefore gives
        /// the five newest issues, and zero or a negative value gives no rows.
        /// </summary>
        public DataSet get_publish_top(int rownum)
        { 
            QueryParameterCollection col = new QueryParameterCollection();
            col.Add("ROWNUMS", rownum, DbType.VarNumeric);
            return dal.ExecuteDataset(sel_publish_top, col);
        }
    }
}
