/*
 * Reads and writes change records in T_XM_CHANGE on an Oracle database through the inherited dal
 * helper, and lists projects with their change counts, either for one recording user or for every
 * user under an organisation subtree. Each method builds a QueryParameterCollection whose names
 * match the @ placeholders in its SQL, then passes both to dal.ExecuteNonQuery or
 * dal.ExecuteDataset. Add takes the new CHANGE_ID from getProject_id, which draws the next value
 * of the T_XM_CHANGE_id sequence, so the ChangeId on the passed object is not used on insert. The
 * read methods return the DataSet that dal produces, and get_uid_name turns a user id into a user
 * name.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Model.Proj; 

namespace PELVETRO.DAL.Proj
{
    public class T_XM_CHANGEDA : global::DAL.DABase
    {
        /// <summary>
        /// Placeholder names here must match the names passed to _coll.Add in Add, and the value
        /// list follows the same order as the column list.
        /// </summary>
        private const string ADD_TXmChange = "insert into T_XM_CHANGE  ("+ 
        "CHANGE_ID,PROJECT_ID,CONTRACT_ID,CHANGE_TYPE,CHANGE_CONTRACT,RECORD_USER_ID,RECORD_DATE"
        +") values ("+ 
        "@ChangeId,@ProjectId,@ContractId,@ChangeType,@ChangeContract,@RecordUserId,@RecordDate"
        +")";
		private const string UPDATE_TXmChange = "update T_XM_CHANGE  set "
         +" CHANGE_ID=@ChangeId,PROJECT_ID=@ProjectId,CONTRACT_ID=@ContractId,CHANGE_TYPE=@ChangeType,CHANGE_CONTRACT=@ChangeContract,RECORD_USER_ID=@RecordUserId,RECORD_DATE=@RecordDate " 
         +"WHERE CHANGE_ID=@ChangeId";
		private const string DELETE_TXmChange = "delete from  T_XM_CHANGE  where CHANGE_ID=@ChangeId";
		private const string GET_ALL_TXmChange = "select a.PROJECT_ID,b.CONTRACT_ID,a.PROJECT_NAME,a.PROJECT_PRINCIPAL,a.PRESIDING_UNIT,a.UNIT_NAME,(select count(*) from T_XM_CHANGE where PROJECT_ID=a.PROJECT_ID) " 
        + "from T_XM_PROJECT a,T_XM_CONTRACT b where a.PROJECT_ID=b.PROJECT_ID and a.RECORD_USER_ID=@SID order by a.PROJECT_ID desc";
  
        private const string GET_ALL_TXmChange_unit = "select a.PROJECT_ID,b.CONTRACT_ID,a.PROJECT_NAME,a.PROJECT_PRINCIPAL,a.PRESIDING_UNIT,a.UNIT_NAME,(select count(*) from T_XM_CHANGE where PROJECT_ID=a.PROJECT_ID) "
        + "from T_XM_PROJECT a,T_XM_CONTRACT b where a.PROJECT_ID=b.PROJECT_ID and a.RECORD_USER_ID in (select f.sid from t_sys_userinfo f, t_sys_userdetail g,(select org_sid,org_name from t_sys_org " 
        + " start with org_sid=@orgsid " 
        + " connect by  prior org_sid=org_psid) h where  f.sid = g.sid and g.org_sid = h.org_sid ) order by a.PROJECT_ID desc";
        private const string GET_ALL_TXmChange_unit_find = "select a.PROJECT_ID,b.CONTRACT_ID,a.PROJECT_NAME,a.PROJECT_PRINCIPAL,a.PRESIDING_UNIT,a.UNIT_NAME,(select count(*) from T_XM_CHANGE where PROJECT_ID=a.PROJECT_ID) "
        + "from T_XM_PROJECT a,T_XM_CONTRACT b where a.PROJECT_ID=b.PROJECT_ID and a.RECORD_USER_ID in (select f.sid from t_sys_userinfo f, t_sys_userdetail g,(select org_sid,org_name from t_sys_org "
        + " start with org_sid=@orgsid "
        + " connect by  prior org_sid=org_psid) h where  f.sid = g.sid and g.org_sid = h.org_sid ) and a.PROJECT_NAME like '%@findstr%' order by a.PROJECT_ID desc";
        /// <summary>
        /// Joins each change to its project and contract to add their names; a change whose project
        /// or contract row is missing drops out of the result, and the newest RECORD_DATE comes
        /// first.
        /// </summary>
        private const string GET_TXMChange = "select a.CHANGE_ID,a.PROJECT_ID,a.CONTRACT_ID,a.CHANGE_TYPE,a.CHANGE_CONTRACT,a.RECORD_USER_ID,a.RECORD_DATE,b.project_name, c.CONTRACT_NAME from T_XM_CHANGE a,t_xm_project b,T_XM_CONTRACT c where a.project_id=b.project_id and a.CONTRACT_ID=c.CONTRACT_ID and a.PROJECT_ID=@Projid  order by a.RECORD_DATE desc";
        private const string GET_Change = "select CHANGE_ID,PROJECT_ID,CONTRACT_ID,CHANGE_TYPE ,CHANGE_CONTRACT,RECORD_USER_ID,RECORD_DATE from T_XM_CHANGE where CHANGE_ID=@changeid";
        /// <summary>
        /// Oracle sequence read from dual; every execution consumes a value, whether or not the
        /// insert that uses it succeeds.
        /// </summary>
        private const string project_idstr = "select T_XM_CHANGE_id.nextval from dual";
        

        /// <summary>
        /// 添加对象到数据库
        /// </summary>
        /// <param name="_param">T_XM_CHANGE对象实体参数</param>
        /// <returns></returns>
        public int Add(T_XM_CHANGE _param)
        {
            QueryParameterCollection _coll = new QueryParameterCollection();
            // getProject_id runs its own query before the insert, so each Add makes two database
            // calls and always uses a fresh sequence value.
            _coll.Add("ChangeId", getProject_id(), DbType.VarNumeric);
            _coll.Add("ProjectId", _param.ProjectId, DbType.VarNumeric);
            _coll.Add("ContractId", _param.ContractId, DbType.VarNumeric);
            _coll.Add("ChangeType", _param.ChangeType, DbType.AnsiString);
            _coll.Add("ChangeContract", _param.ChangeContract, DbType.String);
            _coll.Add("RecordUserId", _param.RecordUserId, DbType.VarNumeric);
            _coll.Add("RecordDate", _param.RecordDate, DbType.DateTime);
            // Returns the affected-row count from ExecuteNonQuery, not the generated CHANGE_ID, so
            // this method gives the caller no way to read the new key.
            return dal.ExecuteNonQuery(ADD_TXmChange, _coll);
        }

        /// <summary>
        /// 更新数据库对象
        /// </summary>
        /// <param name="_param">T_XM_CHANGE对象实体参数</param>
        /// <returns></returns>
        public int Update(T_XM_CHANGE _param)
        {
            QueryParameterCollection _coll = new QueryParameterCollection();
            // Unlike Add, the key comes from the object, so ChangeId must already identify an
            // existing row for anything to change.
            _coll.Add("ChangeId", _param.ChangeId, DbType.VarNumeric);
            _coll.Add("ProjectId", _param.ProjectId, DbType.VarNumeric);
            _coll.Add("ContractId", _param.ContractId, DbType.VarNumeric);
            _coll.Add("ChangeType", _param.ChangeType, DbType.AnsiString);
            _coll.Add("ChangeContract", _param.ChangeContract, DbType.String);
            _coll.Add("RecordUserId", _param.RecordUserId, DbType.VarNumeric);
            _coll.Add("RecordDate", _param.RecordDate, DbType.DateTime);
            return dal.ExecuteNonQuery(UPDATE_TXmChange, _coll);
        }

        /// <summary>
        /// 删除数据库对象表里的数据
        /// </summary>
        /// <param name="ChangeId">ChangeId</param>
        /// <returns></returns>
        public int Delete(int ChangeId)
        {
            QueryParameterCollection _coll = new QueryParameterCollection();
            _coll.Add("ChangeId", ChangeId, DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_TXmChange, _coll);
        }

        /// <summary>
        /// 选择所有数据对象
        /// </summary>
        /// <returns></returns>
        public DataSet GETALLTXmChange(int SID)
        {
            QueryParameterCollection _coll = new QueryParameterCollection();
            // Bound to @SID, which filters on a.RECORD_USER_ID.
            _coll.Add("SID", SID, DbType.VarNumeric);
            return dal.ExecuteDataset(GET_ALL_TXmChange, _coll);
        }
        // 获取项目负责单位的所有项目信息
        public DataSet GETALLTXmChange_unit(int orgsid)
        {
            QueryParameterCollection _coll = new QueryParameterCollection();
            // orgsid is the root of the organisation walk, and the root itself is included along
            // with its descendants.
            _coll.Add("orgsid", orgsid, DbType.VarNumeric);
            return dal.ExecuteDataset(GET_ALL_TXmChange_unit, _coll);
        }

        //获取项目管理负责单位的单位项目
        public DataSet GETALLTXmChange_unit_find(int orgsid, string findstr)
        {
            QueryParameterCollection _coll = new QueryParameterCollection();
            _coll.Add("orgsid", orgsid, DbType.VarNumeric);
            _coll.Add("findstr", findstr, DbType.AnsiString);
            // The pattern is built inside SQL with ||, so findstr "bridge" becomes '%bridge%' and
            // matches any PROJECT_NAME containing that text; otherwise the filter is the same as
            // GET_ALL_TXmChange_unit.
            DataSet DsResult = dal.ExecuteDataset("select a.PROJECT_ID,b.CONTRACT_ID,a.PROJECT_NAME,a.PROJECT_PRINCIPAL,a.PRESIDING_UNIT,a.UNIT_NAME,(select count(*) from T_XM_CHANGE where PROJECT_ID=a.PROJECT_ID) "
                + "from T_XM_PROJECT a,T_XM_CONTRACT b where a.PROJECT_ID=b.PROJECT_ID and a.RECORD_USER_ID in (select f.sid from t_sys_userinfo f, t_sys_userdetail g,(select org_sid,org_name from t_sys_org "
                + " start with org_sid=@orgsid"
                + "  connect by  prior org_sid=org_psid) h where  f.sid = g.sid and g.org_sid = h.org_sid ) and (a.PROJECT_NAME like '%' || @findstr || '%') order by a.PROJECT_ID desc", _coll);
            if (DsResult!=null)
                return DsResult;
            return null;

        }

        public int getProject_id()
        {
            DataSet ds = new DataSet();
            ds = dal.ExecuteDataset(project_idstr);
            // Takes the first cell of the first row of the first table; Convert.ToInt32 throws
            // OverflowException once the sequence passes Int32.MaxValue.
            return Convert.ToInt32(ds.Tables[0].Rows[0].ItemArray[0]);
        }

        public DataSet GETCHANGE(int projid)
        {
            QueryParameterCollection _coll = new QueryParameterCollection();
            _coll.Add("Projid", projid, DbType.VarNumeric);
            DataSet ds=dal.ExecuteDataset(GET_TXMChange, _coll);
            if (ds != null)
                return ds;
            return null;

        }

        public DataSet getchangesingle(int chid)
        {
            // chid is formatted into the statement text rather than bound, e.g. 42 yields
            // "...where CHANGE_ID=42".
            DataSet dss = dal.ExecuteDataset("select CHANGE_ID,PROJECT_ID,CONTRACT_ID,CHANGE_TYPE ,CHANGE_CONTRACT,RECORD_USER_ID,RECORD_DATE from T_XM_CHANGE where CHANGE_ID=" + chid);
            if (dss != null)
                return dss;
            return null;
        }

        private const string sql_sel = "select username from T_SYS_USERINFO where sid=@id";
        public string get_uid_name(int id)
        {
            QueryParameterCollection _coll = new QueryParameterCollection();
            _coll.Add("id", id, DbType.VarNumeric);
            DataSet _ds = dal.ExecuteDataset(sql_sel, _coll);
            // Returns null when there is no dataset or no user row; otherwise the username text,
            // which is an empty string when the column is NULL.
            if (_ds != null && _ds.Tables[0] != null && _ds.Tables[0].Rows.Count > 0)
                return _ds.Tables[0].Rows[0].ItemArray[0].ToString();
            return null;
        }
    }
}
