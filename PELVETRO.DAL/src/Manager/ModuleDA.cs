/*
 * Reads and writes rows of T_SYS_MODULE through the inherited dal helper. Each public method
 * builds a QueryParameterCollection whose names match the @ placeholders of one private SQL
 * constant, then passes it to ExecuteDataset or ExecuteNonQuery. Reads return the helper's
 * DataSet, and writes return its integer result. New rows take their SID from the seq_T_SYS_MODULE
 * sequence inside the insert, while Update and Delete find rows by SID. GetModuleByUserSID reaches
 * modules from a user through the user's roles.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using HFFramework.Data;
using PELVETRO.Model.Manager;

namespace PELVETRO.DAL.Manager
{
    /// <summary>
    /// Module数据库访问类
    /// </summary>
    public class ModuleDA : global::DAL.DABase
    {
        #region 查询语句

        /// <summary>
        /// 新增一条记录
        /// </summary>
        private const string ADD_TSysModule = "insert into T_SYS_MODULE  (SID,NAME,ADDRESS,ISVALID,PSID,MEMO,SORT_ID,VISIABLE) values (seq_T_SYS_MODULE.nextval, @NAME,@ADDRESS,@ISVALID,@PSID,@MEMO,@SortId,@visiable)";

        /// <summary>
        /// 修改一条记录
        /// </summary>
        private const string UPDATE_TSysModule = "update T_SYS_MODULE  set  NAME=@NAME, ADDRESS=@ADDRESS, ISVALID=@ISVALID, PSID=@PSID, MEMO=@MEMO, SORT_ID=@SortId ,VISIABLE=@visiable WHERE SID=@SID";

        /// <summary>
        /// 删除记录
        /// </summary>
        private const string DELETE_TSysModule = "delete from  T_SYS_MODULE  where SID=@sid";

        /// <summary>
        /// 获取应用程序的所有模块
        /// </summary>
        private const string GET_ALL_MODULE = "select * from T_SYS_MODULE order by SORT_ID";

        /// <summary>
        /// 根据用户sid，获取模块
        /// </summary>
        private const string GET_USER_MODULE = "select distinct max(b.right) as right, c.SID,c.name,c.address,c.isvalid,c.psid,c.memo,c.sort_id,c.visiable,c.icon_file  from t_sys_user_role a, t_sys_role_module b, T_SYS_MODULE c where a.user_sid=@user_sid and a.role_sid=b.role_sid   and b.module_sid=c.sid  and c.isvalid='1' group by c.SID,c.name,c.address,c.isvalid,c.psid,c.memo,c.sort_id,c.visiable,c.icon_file order by  c.sort_id";

        /// <summary>
        /// 根据模块的SID，获取模块信息
        /// </summary>
        private const string GET_MODULE = "select * from T_SYS_MODULE where SID=@sid";

        #endregion

        #region 增删改

        /// <summary>
        /// 获取应用程序所有模块
        /// </summary>
        public DataSet GetAllModule()
        {
            // Rows come back ordered by SORT_ID, the column that Add and Update fill from SortId.
            return dal.ExecuteDataset(GET_ALL_MODULE);
        }

        /// <summary>
        /// 根据模块的sid，获取模块的信息
        /// </summary>
        public DataSet GetModule(decimal sid)
        {
            // Filters on the SID column, the same key that Update and Delete match on.
            QueryParameterCollection querypara = new QueryParameterCollection();
            querypara.Add("SID", sid, DbType.Decimal);
            return dal.ExecuteDataset(GET_MODULE, querypara);
        }



        /// <summary>
        /// 新增一条数据
        /// </summary>
        public int Add(PELVETRO.Model.Manager.Module _param)
        {
            // SID is not bound because the insert text draws it from seq_T_SYS_MODULE.nextval, so
            // the database picks the new key and this method does not hand it back.
            QueryParameterCollection querypara = new QueryParameterCollection();
            querypara.Add("NAME", _param.NAME, DbType.AnsiString);
            querypara.Add("ADDRESS", _param.ADDRESS, DbType.AnsiString);
            querypara.Add("ISVALID", _param.ISVALID, DbType.AnsiStringFixedLength);
            querypara.Add("PSID", _param.PSID, DbType.Decimal);
            querypara.Add("MEMO", _param.MEMO, DbType.AnsiString);
            // SortId and visiable are spelled as the placeholders in the SQL text, not as the
            // SORT_ID and VISIABLE columns they fill.
            querypara.Add("SortId", _param.SortId, DbType.Int32);
            querypara.Add("visiable", _param.VISIABLE, DbType.AnsiString);
            return dal.ExecuteNonQuery(ADD_TSysModule, querypara);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(PELVETRO.Model.Manager.Module _param)
        {
            // Every editable column is written from _param at once, so a field left unset on the
            // model overwrites the stored value instead of keeping it.
            QueryParameterCollection querypara = new QueryParameterCollection();
            querypara.Add("NAME", _param.NAME, DbType.AnsiString);
            querypara.Add("ADDRESS", _param.ADDRESS, DbType.AnsiString);
            querypara.Add("ISVALID", _param.ISVALID, DbType.AnsiStringFixedLength);
            querypara.Add("PSID", _param.PSID, DbType.Decimal);
            querypara.Add("MEMO", _param.MEMO, DbType.AnsiString);
            querypara.Add("SortId", _param.SortId, DbType.Int32);
            querypara.Add("visiable", _param.VISIABLE, DbType.AnsiString);
            // SID is used only in the WHERE clause; a value that matches no row changes nothing.
            querypara.Add("SID", _param.SID, DbType.Decimal);
            return dal.ExecuteNonQuery(UPDATE_TSysModule, querypara);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        public int Delete(int sid)
        {
            // The int argument is bound as Decimal for the numeric SID column.
            QueryParameterCollection querypara = new QueryParameterCollection();
            querypara.Add("sid", sid, DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_TSysModule, querypara);
        }
        #endregion

        #region 查询

        /// <summary>
        /// 获取用户的模块权限
        /// </summary>
        /// <param name="user_sid"></param>
        public DataSet GetModuleByUserSID(decimal user_sid)
        {
            QueryParameterCollection querypara = new QueryParameterCollection();
            querypara.Add("user_sid", user_sid, DbType.Decimal);
            // The query goes from the user to roles (t_sys_user_role), then from roles to modules
            // (t_sys_role_module), and keeps only modules whose isvalid is '1'. Grouping by the
            // module columns merges a module granted through several roles into one row, with
            // right set to the largest value among them: roles granting 1 and 3 give right 3. Rows
            // are ordered by sort_id.
            return dal.ExecuteDataset(GET_USER_MODULE, querypara);
        }

        #endregion

    }
}
