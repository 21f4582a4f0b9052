/*
 * Manages SCIENCE_DATA project rows: lookup by id, keyword search through META_DATA_CLASS, subject
 * search, a same-name count, and add, update and delete. ADDSCIENCEDATA draws a new PROJECT_ID
 * from SEQ_SCIENCE_PROJECTID via getExpert_id, keeps it in the thread-static n, then inserts. A
 * caller reads the new ID with get_n on the same thread after the add. check_name lets a caller
 * count projects of a given name before adding.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO;
using PELVETRO.Model.Science;
using DAL;

namespace PELVETRO.DAL.Science
{
    /// <summary>
    /// The only mutable state is the static n, which every instance on the same thread shares.
    /// </summary>
    public class datainfo_dal : DABase
    {
        #region 语句

        //获取全部SCIENCE_DATA
        private const string GET_ALL_SCIENCEDATA = "select * from  SCIENCE_DATA";

        //获取指定的SCIENCE_DATA
        private const string GET_SCIENCEDATA = "select * from SCIENCE_DATA where PROJECT_ID=@SID";
        //关键词
        private const string GET_ALL_META_SCIENCE = "select * from SCIENCE_DATA inner join META_DATA_CLASS on SCIENCE_DATA.PROJECT_ID= META_DATA_CLASS.PROJECT_ID where META_DATA_NAME like @name";
        //学科
        private const string GET_ALL_CLASS_SCIENCE = "select * from SCIENCE_DATA where PROJECT_ID in(select PROJECT_ID from META_DATA_CLASS where SECOND_CLASS like @name)";
        //产生id
        private const string PROJECT_ID = "select SEQ_SCIENCE_PROJECTID.nextval from dual";

        //删除SCIENCE_DATA
        private const string DELETE_SCIENCEDATA = "delete from  SCIENCE_DATA  where PROJECT_ID=@SID";

        //修改SCIENCE_DATA
        private const string UPDATE_SCIENCEDATA = "update SCIENCE_DATA set PROJECT_NAME=@PROJECT_NAME,PROJECT_ENG_NAME=@PROJECT_ENG_NAME,PROJECT_DATE=@PROJECT_DATE,PROJECT_UPDATE=@PROJECT_UPDATE,PROJECT_DEPARTMENT=@PROJECT_DEPARTMENT,PEOJECT_CONTACTPEOPLE=@PEOJECT_CONTACTPEOPLE,PROJECT_TELEPHONE=@PROJECT_TELEPHONE,PROJECT_ADDRESS=@PROJECT_ADDRESS,PROJECT_EMAILADDRESS=@PROJECT_EMAILADDRESS,PROJECT_NOTE=@PROJECT_NOTE  where PROJECT_ID=@PROJECT_ID";

        //增加SCIENCE_DATA
        private const string ADD_SCIENCEDATA = "insert into SCIENCE_DATA  (PROJECT_ID,PROJECT_NAME,PROJECT_ENG_NAME,PROJECT_DATE,PROJECT_UPDATE,PROJECT_DEPARTMENT,PEOJECT_CONTACTPEOPLE,PROJECT_TELEPHONE,PROJECT_ADDRESS,PROJECT_EMAILADDRESS,PROJECT_NOTE) values (@PROJECT_ID,@PROJECT_NAME,@PROJECT_ENG_NAME,@PROJECT_DATE,@PROJECT_UPDATE,@PROJECT_DEPARTMENT,@PEOJECT_CONTACTPEOPLE,@PROJECT_TELEPHONE,@PROJECT_ADDRESS,@PROJECT_EMAILADDRESS,@PROJECT_NOTE)";

        #endregion
        #region 验证数据是否重复
        // backid
        [ThreadStatic]
        public static int n;

        /// <summary>
        /// count(*) always yields exactly one row, so check_name normally returns a row whose first
        /// column is the count, 0 when the name is unused. The comparison is an exact match.
        /// </summary>
        private const string checkname = "select count(*) from SCIENCE_DATA where PROJECT_NAME=@project_name";
        /// <summary>
        /// 获取同名项目的个数
        /// </summary>
        /// <returns></returns>
        public DataRow check_name(string name)
        {
            // Returns null only when no DataSet comes back. For this count query an empty table
            // does not occur.
            QueryParameterCollection _paramsall = new QueryParameterCollection();
            _paramsall.Add("project_name", name, DbType.String);
            DataSet _dataset = dal.ExecuteDataset(checkname, _paramsall);
            if (_dataset != null && _dataset.Tables[0] != null && _dataset.Tables[0].Rows.Count > 0)
                return _dataset.Tables[0].Rows[0];
            else
                return null;
        }
        #endregion
        #region 数据方法
        /// <summary>
        /// 获取全部的科技信息(null)
        /// </summary>
        /// <returns></returns>
        public DataSet GETALLSCIENCEDATA()
        {
            // Takes no parameters and has no ORDER BY, so the row order is whatever the database
            // gives.
            DataSet _dataset = dal.ExecuteDataset(GET_ALL_SCIENCEDATA);
            return _dataset;
        }
        /// <summary>
        ///匹配查询
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public DataSet GETSCIENCEDATA_row(string name)
        {
            // name is used as the LIKE pattern exactly as given. The caller must add % for a
            // contains search; without wildcards it acts as equality. The join gives one row per
            // matching META_DATA_CLASS row, so a project with two matching keywords appears twice.
            QueryParameterCollection paramsall = new QueryParameterCollection();
            paramsall.Add("name", name, DbType.String);
            DataSet _dataset = dal.ExecuteDataset(GET_ALL_META_SCIENCE, paramsall);
            return _dataset;
        }
        /// <summary>
        /// 根据学科获取科研信息
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public DataSet GETSCIENCEDATA_class_row(string name)
        {
            // The IN subquery returns each project once, however many of its classes match. As in
            // the keyword search, any % wildcards must be in name.
            QueryParameterCollection paramsall = new QueryParameterCollection();
            paramsall.Add("name", name, DbType.String);
            DataSet _dataset = dal.ExecuteDataset(GET_ALL_CLASS_SCIENCE, paramsall);
            return _dataset;
        }



        /// <summary>
        /// 获取指定的科研信息(project_id)
        /// </summary>
        /// <returns></returns>
        public DataRow GETSCIENCEDATA(int SID)
        {
            // Returns the first matching row, or null when there is none.
            QueryParameterCollection _paramsall = new QueryParameterCollection();
            _paramsall.Add("SID", SID, DbType.Decimal);
            DataSet _dataset = dal.ExecuteDataset(GET_SCIENCEDATA, _paramsall);
            if (_dataset != null && _dataset.Tables[0] != null && _dataset.Tables[0].Rows.Count > 0)
                return _dataset.Tables[0].Rows[0];
            else
                return null;
        }

        /// <summary>
        /// 删除指定的科研信息
        /// </summary>
        /// <param name="SID">项目ID</param>
        /// <returns></returns>
        public int DELETESCIENCEDATA(int SID)
        {
            // Only the SCIENCE_DATA row is removed. META_DATA_CLASS rows sharing the PROJECT_ID
            // are not touched here.
            QueryParameterCollection _paramsall = new QueryParameterCollection();
            _paramsall.Add("SID", SID, DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_SCIENCEDATA, _paramsall);
        }

        /// <summary>
        /// 更新科研信息
        /// </summary>
        /// <param name="trm">科研参数</param>
        /// <returns></returns>
        public int UPDATESCIENCEDATA(datainfo_mod trm)
        {
            // PROJECT_ID selects the row, and all ten other columns are overwritten from trm.
            QueryParameterCollection _paramsall = new QueryParameterCollection();
            _paramsall.Add("PROJECT_ID", trm.PROJECT_ID, DbType.Decimal);
            _paramsall.Add("PROJECT_NAME", trm.PROJECT_NAME, DbType.String);
            _paramsall.Add("PROJECT_ENG_NAME", trm.PROJECT_ENG_NAME, DbType.String);
            _paramsall.Add("PROJECT_DATE", trm.PROJECT_DATE, DbType.DateTime);
            _paramsall.Add("PROJECT_UPDATE", trm.PROJECT_UPDATE, DbType.DateTime);
            _paramsall.Add("PROJECT_DEPARTMENT", trm.PROJECT_DEPARTMENT, DbType.String);
            _paramsall.Add("PEOJECT_CONTACTPEOPLE", trm.PEOJECT_CONTACTPEOPLE, DbType.String);
            _paramsall.Add("PROJECT_ADDRESS", trm.PROJECT_ADDRESS, DbType.String);
            _paramsall.Add("PROJECT_TELEPHONE", trm.PROJECT_TELEPHONE, DbType.String);
            _paramsall.Add("PROJECT_EMAILADDRESS", trm.PROJECT_EMAILADDRESS, DbType.String);
            _paramsall.Add("PROJECT_NOTE", trm.PROJECT_NOTE, DbType.String);
            return dal.ExecuteNonQuery(UPDATE_SCIENCEDATA, _paramsall);
        }

        /// <summary>
        /// 增加科研信息
        /// </summary>
        /// <param name="trm">科研参数</param>
        /// <returns></returns>
        public int ADDSCIENCEDATA(datainfo_mod trm)
        {
            // The ID is drawn in a separate round trip before the insert and kept in n, one for
            // each thread (so for each request), so that get_n can report it afterwards. The
            // sequence value is consumed even if the insert then fails.
            n = getExpert_id();
            QueryParameterCollection _paramsall = new QueryParameterCollection();
            // The freshly drawn n is bound, so any PROJECT_ID set on trm is ignored.
            _paramsall.Add("PROJECT_ID", n, DbType.Decimal);
            _paramsall.Add("PROJECT_NAME", trm.PROJECT_NAME, DbType.String);
            _paramsall.Add("PROJECT_ENG_NAME", trm.PROJECT_ENG_NAME, DbType.String);
            _paramsall.Add("PROJECT_DATE", trm.PROJECT_DATE, DbType.DateTime);
            _paramsall.Add("PROJECT_UPDATE", trm.PROJECT_UPDATE, DbType.DateTime);
            _paramsall.Add("PROJECT_DEPARTMENT", trm.PROJECT_DEPARTMENT, DbType.String);
            _paramsall.Add("PEOJECT_CONTACTPEOPLE", trm.PEOJECT_CONTACTPEOPLE, DbType.String);
            _paramsall.Add("PROJECT_ADDRESS", trm.PROJECT_ADDRESS, DbType.String);
            _paramsall.Add("PROJECT_TELEPHONE", trm.PROJECT_TELEPHONE, DbType.String);
            _paramsall.Add("PROJECT_EMAILADDRESS", trm.PROJECT_EMAILADDRESS, DbType.String);
            _paramsall.Add("PROJECT_NOTE", trm.PROJECT_NOTE, DbType.String);
            return dal.ExecuteNonQuery(ADD_SCIENCEDATA, _paramsall);
        }
        #endregion
        #region 获取数值
        /// <summary>
        /// 返回值id
        /// </summary>
        /// <returns></returns>
        public int get_n()
        {
            // Gives the last ID drawn by ADDSCIENCEDATA on this thread, through any instance, or 0
            // before the first add.
            return n;
        }
        #endregion
        #region 产生id
        /// <summary>
        /// 得到新增加的ID
        /// </summary>
        /// <returns>新的项目ID</returns>
        public int getExpert_id()
        {
            // nextval from dual returns one row with one column. That value is read from
            // ItemArray[0] and converted to int. A sequence value above 2,147,483,647 makes
            // Convert.ToInt32 throw OverflowException. Each call consumes a value, so calling this
            // outside ADDSCIENCEDATA skips an ID.
            int id;
            DataSet ds = new DataSet();
            ds = dal.ExecuteDataset(PROJECT_ID);
            id = Convert.ToInt32(ds.Tables[0].Rows[0].ItemArray[0]);
            return id;
        }
        #endregion

    }
}
