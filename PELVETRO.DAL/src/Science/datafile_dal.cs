/*
 * Stores and reads file records in SCIENCE_FILE, where SID holds the id of the owning project.
 * addfile gets a new FILEID from SEQ_SCIENCE_FILEID through getfile_id and then inserts the row.
 * The other methods delete one file or all of a project's files, list or count a project's files,
 * or fetch a single row by file id or by project id.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Model.Science;

namespace PELVETRO.DAL.Science
{
	// <summary>
	/// (table,view,procedure) "SCIENCE_FILE" use of in DAL
	/// </summary>
	public class datafile_dal:global::DAL.DABase
	{
        #region 变量
        private const string file_idstr = "select SEQ_SCIENCE_FILEID.nextval from dual";
        private const string download_file = "select * from SCIENCE_FILE where FILEID=@fileid";
        private const string add_file = "insert into SCIENCE_FILE (FILEID,SID,FILENAME,FILEPATH,FILEDATE,FILETYPE) values (@FILEID,@SID,@FILENAME,@FILEPAHT,@FILEDATE,@FILETYPE)";
        private const string delete_file = "delete from SCIENCE_FILE where FILEID=@fileid";
        private const string delete_all = "delete from SCIENCE_FILE where SID=@project_id";
        private const string project_id_file = "select * from SCIENCE_FILE where SID=@projcet_id";
          /// <summary>
          /// Holds the SQL from the most recent getfile call. It is instance state shared across
          /// calls.
          /// </summary>
          string get_file; 
        #endregion
        #region 更新操作
        /// <summary>
        /// Removes every file record that belongs to the project.
        /// </summary>
        public int delete(decimal project_id)
        {
            QueryParameterCollection querys_manager = new QueryParameterCollection();
            querys_manager.Add("project_id", project_id, DbType.Decimal);
            return dal.ExecuteNonQuery(delete_all, querys_manager);
        }
        #endregion
        #region 主键
        public int getfile_id()
        {
            int file_id;
            DataSet ds = new DataSet();
            ds = dal.ExecuteDataset(file_idstr);
            // Uses nextval as returned. Each call consumes one sequence value, and a value beyond
            // the int range makes Convert.ToInt32 throw.
            file_id = Convert.ToInt32(ds.Tables[0].Rows[0].ItemArray[0]);
            return file_id;
        }
        #endregion
        #region 返回实体
        public DataSet getfile(decimal pid)
        {
            // pid is written into the SQL text; the query returns every file of the project.
            get_file = "select * from SCIENCE_FILE where SID=" + pid;
            return dal.ExecuteDataset(get_file);
        }
        #endregion
        #region 行数
        /// <summary>
        /// count(*) always yields one row, so the result is a row whose only column is the
        /// project's file count, or null when no dataset comes back.
        /// </summary>
        public DataRow countfile(decimal pid) {
            string get_count = "select count(*) from SCIENCE_FILE where SID=" + pid;
            DataRow drsfile;
            QueryParameterCollection querys_manager = new QueryParameterCollection();
            DataSet ds = dal.ExecuteDataset(get_count);
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                drsfile = ds.Tables[0].Rows[0];
            else
                drsfile = null;
            return drsfile;
        }
        #endregion
        #region 返回值
        /// <summary>
        /// Returns the first row with this FILEID, or null if there is none.
        /// </summary>
        public DataRow downloadfile(decimal fileid) {
            DataRow dr;
            QueryParameterCollection querys_manager = new QueryParameterCollection();
            querys_manager.Add("fileid", fileid, DbType.Decimal);
            DataSet ds = dal.ExecuteDataset(download_file, querys_manager);
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                dr = ds.Tables[0].Rows[0];
            else
                dr = null;
            return dr;
        }//根据编号选择。
        /// <summary>
        /// Returns only the first file row of the project, or null if the project has no files.
        /// </summary>
        public DataRow projectid_file(decimal projectid)
        {
            DataRow dr;
            QueryParameterCollection querys_manager = new QueryParameterCollection();
            querys_manager.Add("projcet_id", projectid, DbType.Decimal);
            DataSet ds = dal.ExecuteDataset(project_id_file, querys_manager);
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                dr = ds.Tables[0].Rows[0];
            else
                dr = null;
            return dr;
        }//根据科技成果编号
        #endregion
        #region 增删
        public int addfile(datafile_mod param) {
            QueryParameterCollection querys = new QueryParameterCollection();
            // FILEID is taken from the sequence here; param supplies all the other fields.
            querys.Add("FILEID", getfile_id(), DbType.Decimal);
            querys.Add("SID", param.SID, DbType.Decimal);
            querys.Add("FILENAME", param.FILENAME, DbType.AnsiString);
            querys.Add("FILEPAHT", param.FILEPATH, DbType.AnsiString);
            querys.Add("FILETYPE", param.FILETYPE, DbType.AnsiString);
            querys.Add("FILEDATE", param.FILEDATE, DbType.DateTime);
            return dal.ExecuteNonQuery(add_file, querys);
        }//新添文件信息
        public int deletefile(decimal fileid) {
            QueryParameterCollection querys = new QueryParameterCollection();
            querys.Add("fileid", fileid, DbType.Decimal);
            return dal.ExecuteNonQuery(delete_file, querys);
        }//删除科技文件      
        #endregion
	}
}
