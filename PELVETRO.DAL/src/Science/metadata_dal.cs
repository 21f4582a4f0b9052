/*
 * Reads and writes rows of META_DATA_CLASS and looks up the class names that group them, all
 * through the dal helper inherited from DABase. The lookup tables form a chain: START_LEVEL leads
 * to FRIST_LEVEL through START_NAME, FRIST_LEVEL leads to SECOND_LEVEL through PRE_CLASS_NAME, and
 * a second-level name leads into META_DATA_CLASS through SECOND_CLASS. A caller walking this
 * hierarchy passes each level's CLASS_NAME into the next query. Methods returning DataRow keep
 * only the first row of their result, or null when there is none, while the DataSet methods return
 * every row. New rows take their SID from the SEQ_SCIENCE_METADATA sequence through
 * getMetadata_id, which addmetadataclass calls itself.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Model.Science;

namespace PELVETRO.DAL.Science
{
    public class metadata_dal: global::DAL.DABase
    {
        private const string secondclassname1 = "select CLASS_NAME from SECOND_LEVEL where PRE_CLASS_NAME=@class_name";
        private const string thirdclassname = "select distinct META_DATA_DEFINE from META_DATA_CLASS where SECOND_CLASS=@secondclassname";
        /// <summary>
        /// Removes every metadata row of one project in a single statement, unlike
        /// delete_meta_data_class, which removes one row by SID.
        /// </summary>
        private const string delete_all = "delete from META_DATA_CLASS where PROJECT_ID=@project_id";
        private const string get_startclassname = "select * from START_LEVEL";
        private const string get_fristclassname = "select CLASS_NAME from FRIST_LEVEL where START_NAME=@startname";
        private const string get_secondclassname = "select CLASS_NAME from SECOND_LEVEL where PRE_CLASS_NAME=@pre_class_name";
        private const string add_meta_data_class = "insert into META_DATA_CLASS  (SID,PROJECT_ID,PROJECT_NAME,START_CLASS,FRIST_CLASS,SECOND_CLASS,META_DATA_NAME,META_DATA_DEFINE,META_DATA_CLASS,META_DATA_RANGE,META_DATA_COUNT,META_DATA_NOTE) values (@SID,@PROJECT_ID,@ProjectName,@StartClass,@FristClass,@SecondClass,@MetaDataName,@MetaDataDefine,@MetaDataClass,@MetaDataRange,@MetaDataCount,@MetaDataNote)";
        private const string get_meta_data_class = "select * from META_DATA_CLASS where PROJECT_ID=@PROJECT_ID";
        private const string get_meta_data = "select * from META_DATA_CLASS where SID=@SID";
        private const string get_define_meta = "select * from META_DATA_CLASS where META_DATA_DEFINE=@define";
        private const string delete_meta_data_class = "delete from META_DATA_CLASS where SID=@SID";
        private const string update_meta_data_class = "update META_DATA_CLASS set PROJECT_ID=@PROJECT_ID,PROJECT_NAME=@ProjectName,START_CLASS=@StartClass,FRIST_CLASS=@FristClass,SECOND_CLASS=@SecondClass,META_DATA_NAME=@MetaDataName,META_DATA_DEFINE=@MetaDataDefine,META_DATA_CLASS=@MetaDataClass,META_DATA_RANGE=@MetaDataRange,META_DATA_COUNT=@MetaDataCount,META_DATA_NOTE=@MetaDataNote  where SID=@SID";
        private const string metadata_idstr = "select SEQ_SCIENCE_METADATA.nextval from dual";
        /// <summary>
        /// count(*) without grouping yields exactly one row, so this query never comes back empty;
        /// the answer lies in the row's single value, which is zero when the define is unused.
        /// </summary>
        private const string checkdefine = "select count(*) from META_DATA_CLASS where META_DATA_DEFINE=@define";
        private const string fristclassname = "select * from FRIST_LEVEL";
        private const string secondclassname = "select * from SECOND_LEVEL";
        /// <summary>
        /// Returns the count row rather than a boolean; callers read its first item to learn how
        /// many rows already use this META_DATA_DEFINE value, for example 0 before the first add
        /// and 1 after it.
        /// </summary>
        public DataRow check_define(string define)
        {
            {
                DataRow row;
                QueryParameterCollection parameters = new QueryParameterCollection();
                parameters.Add("define", define, DbType.AnsiString);
                DataSet ds = dal.ExecuteDataset(checkdefine, parameters);
                if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                    row = ds.Tables[0].Rows[0];
                else
                    row = null;
                return row;
            }
        }

        public int deletemetadataclass(decimal SID)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("SID", SID, DbType.AnsiString);
            return dal.ExecuteNonQuery(delete_meta_data_class, parameters);
        }

        /// <summary>
        /// Deletes by project, so one call may remove many rows; the return value is the number
        /// removed, which is 0 when the project has no metadata.
        /// </summary>
        public int delete(decimal project_id)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("project_id", project_id, DbType.AnsiString);
            return dal.ExecuteNonQuery(delete_all, parameters);
        }
        public DataRow get_metadataclass(int SID)
        {
            {
                DataRow row;
                QueryParameterCollection parameters = new QueryParameterCollection();
                parameters.Add("SID", SID, DbType.Decimal);
                DataSet ds = dal.ExecuteDataset(get_meta_data, parameters);
                // If several rows shared an SID, only the first one returned would be kept.
                if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                    row = ds.Tables[0].Rows[0];
                else
                    row = null;
                return row;
            }
        }

        /// <summary>
        /// Returns the full first row for a define, while check_define returns only the count.
        /// </summary>
        public DataRow get_define(string define)
        {
            {
                DataRow row;
                QueryParameterCollection parameters = new QueryParameterCollection();
                parameters.Add("define", define, DbType.String);
                DataSet ds = dal.ExecuteDataset(get_define_meta, parameters);
                if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                    row = ds.Tables[0].Rows[0];
                else
                    row = null;
                return row;
            }
        }

        /// <summary>
        /// Returns all metadata rows of one project with their database column names, for the
        /// caller to bind or iterate.
        /// </summary>
        public DataSet getmetadataclass(int pid)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("PROJECT_ID", pid, DbType.Decimal);
            DataSet ds = dal.ExecuteDataset(get_meta_data_class, parameters);
            return ds;
        }

        public DataSet frist_classname()
        {
            return dal.ExecuteDataset(fristclassname);
        }
        public DataSet second_classname()
        {
            return dal.ExecuteDataset(secondclassname);
        }


        /// <summary>
        /// META_DATA_DEFINE values are made distinct, but only the first comes back. For a
        /// second-level class with several defines, the caller sees one of them, in whatever order
        /// the database returns.
        /// </summary>
        public DataRow thrid_classname(string secondclassname)
        {
            {
                DataRow row;
                QueryParameterCollection parameters = new QueryParameterCollection();
                parameters.Add("secondclassname", secondclassname, DbType.String);
                DataSet ds = dal.ExecuteDataset(thirdclassname, parameters);
                if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                    row = ds.Tables[0].Rows[0];
                else
                    row = null;
                return row;
            }
        }

        /// <summary>
        /// Returns the first START_LEVEL row only; getstartclassname_set runs the same query and
        /// returns all rows.
        /// </summary>
        public DataRow getstartclassname_row()
        {
            {
                DataRow row;
                DataSet ds = dal.ExecuteDataset(get_startclassname);
                if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                    row = ds.Tables[0].Rows[0];
                else
                    row = null;
                return row;
            }
        }
        public DataSet getstartclassname_set()
        {
            return dal.ExecuteDataset(get_startclassname);
        }


        public DataSet getfristclassname(string startname)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("startname", startname, DbType.String);
            DataSet ds = dal.ExecuteDataset(get_fristclassname, parameters);
            return ds;
        }
        /// <summary>
        /// Runs the same query as getfristclassname, reduced to its first row or null.
        /// </summary>
        public DataRow getfristclassname_row(string startname)
        {
            {
                DataRow row;
                QueryParameterCollection parameters = new QueryParameterCollection();
                parameters.Add("startname", startname, DbType.String);
                DataSet ds = dal.ExecuteDataset(get_fristclassname, parameters);
                if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                    row = ds.Tables[0].Rows[0];
                else
                    row = null;
                return row;
            }
        }

        public DataSet getsecondclassname(string pre_class_name)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("pre_class_name", pre_class_name, DbType.String);
            DataSet ds = dal.ExecuteDataset(get_secondclassname, parameters);
            return ds;
        }

        /// <summary>
        /// The model's SID is ignored because getMetadata_id is called while binding, so each call
        /// draws a fresh sequence value, and the caller cannot learn the new key without reading
        /// the row back.
        /// </summary>
        public int addmetadataclass(metadata_mod param)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            // The sequence value is used up even if the insert then fails, which leaves a gap in
            // SID numbers.
            parameters.Add("SID", getMetadata_id(), DbType.Decimal);
            parameters.Add("PROJECT_ID", param.ProjectID, DbType.Decimal);
            parameters.Add("ProjectName", param.ProjectName, DbType.AnsiString);
            parameters.Add("StartClass", param.StartClass, DbType.AnsiString);
            parameters.Add("FristClass", param.FristClass, DbType.AnsiString);
            parameters.Add("SecondClass", param.SecondClass, DbType.AnsiString);
            parameters.Add("MetaDataName", param.MetaDataName, DbType.AnsiString);
            parameters.Add("MetaDataDefine", param.MetaDataDefine, DbType.AnsiString);
            parameters.Add("MetaDataClass", param.MetaDataClass, DbType.AnsiString);
            parameters.Add("MetaDataRange", param.MetaDataRange, DbType.AnsiString);
            parameters.Add("MetaDataCount", param.MetaDataCount, DbType.AnsiString);
            parameters.Add("MetaDataNote", param.MetaDataNote, DbType.AnsiString);
            return dal.ExecuteNonQuery(add_meta_data_class, parameters);
        }

        /// <summary>
        /// Unlike addmetadataclass, update keeps param.SID as the key and replaces every other
        /// column of the matched row with the model's values, so a partly filled model overwrites
        /// stored data.
        /// </summary>
        public int update(metadata_mod param)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("SID", param.SID, DbType.Decimal);
            parameters.Add("PROJECT_ID", param.ProjectID, DbType.Decimal);
            parameters.Add("ProjectName", param.ProjectName, DbType.AnsiString);
            parameters.Add("StartClass", param.StartClass, DbType.AnsiString);
            parameters.Add("FristClass", param.FristClass, DbType.AnsiString);
            parameters.Add("SecondClass", param.SecondClass, DbType.AnsiString);
            parameters.Add("MetaDataName", param.MetaDataName, DbType.AnsiString);
            parameters.Add("MetaDataDefine", param.MetaDataDefine, DbType.AnsiString);
            parameters.Add("MetaDataClass", param.MetaDataClass, DbType.AnsiString);
            parameters.Add("MetaDataRange", param.MetaDataRange, DbType.AnsiString);
            parameters.Add("MetaDataCount", param.MetaDataCount, DbType.AnsiString);
            parameters.Add("MetaDataNote", param.MetaDataNote, DbType.AnsiString);
            return dal.ExecuteNonQuery(update_meta_data_class, parameters);
        }

        /// <summary>
        /// Each call advances SEQ_SCIENCE_METADATA by one. Convert.ToInt32 reads the single value
        /// of the one-row result and throws OverflowException if it exceeds the int range.
        /// </summary>
        public int getMetadata_id()
        {
            int meta_id;
            DataSet META_DATASet = new DataSet();
            META_DATASet = dal.ExecuteDataset(metadata_idstr);
            meta_id = Convert.ToInt32((META_DATASet.Tables[0].Rows[0]).ItemArray[0]);
            return meta_id;
        }

    }
}
