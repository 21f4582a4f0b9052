/*
 * Manages rows of T_XM_INTRODUCE keyed by PROJECT_ID. Add inserts a row holding only the key. The
 * other columns are then written one at a time by column name through Update or updatesingle, and
 * read back by name through GETTXmIntroduce. Column names cannot be bound as parameters, so they
 * are checked against word patterns and placed into the SQL text, while values stay bound.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using HFFramework.Data;
using PELVETRO.Model;

namespace PELVETRO.DAL
{
    /// <summary>
    /// xm_introduce 类说明:
    /// 数据访问类：xm_introduce 的摘要说明。
    /// </summary>
    public class xm_introduceDA : global::DAL.DABase
    {

        #region SQL语句
        private const string ADD_TXmIntroduce = "insert into T_XM_INTRODUCE " +
                                                " (PROJECT_ID) " +
                                                " values (@ProjectId)";

        private const string UPDATE_TXmIntroduce = "update T_XM_INTRODUCE set {0}=@zdz " +
                                                 " WHERE PROJECT_ID=@ProjectId";

        private const string DELETE_TXmIntroduce = "delete from  T_XM_INTRODUCE  where PROJECT_ID=@ProjectId";

        private const string GET_ALL_TXmIntroduce = "select * from  T_XM_INTRODUCE";

        private const string update_single_TXmIntroduce = "update T_XM_INTRODUCE set @zdm=@zdz where project_id=@project_id";

        #endregion

        /// <summary>
        /// 使用SQL语句添加一条记录，返回受影响的行数
        /// </summary>
        /// <param name="ProjectId"></param>
        /// <returns></returns>
        public int  Add(int ProjectId)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("ProjectId", ProjectId, DbType.VarNumeric);
            return dal.ExecuteNonQuery(ADD_TXmIntroduce, param);
        }
        /// <summary>
        /// 使用SQL语句更新一条记录，返回受影响的行数
        /// </summary>
        /// <param name="ProjectId"></param>
        /// <param name="zdm"></param>
        /// <param name="zdz"></param>
        /// <returns></returns>
        public int  Update(int ProjectId,string zdm,string zdz)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("ProjectId", ProjectId, DbType.VarNumeric);
            param.Add("zdz", zdz, DbType.AnsiString);

            // zdm names the column, so it must be exactly one word before it is placed into the text.
            if (!Regex.IsMatch(zdm, @"^\s*\w+\s*$"))
                return -1;
            // A zdm of " PROJECT_CONTENT " passes and is trimmed to PROJECT_CONTENT. "a=1, b"
            // fails and gives -1 without touching the database.
            return dal.ExecuteNonQuery(string.Format(UPDATE_TXmIntroduce, zdm.Trim()), param);
        }

        /// <summary>
        /// 使用SQL语句删除一条记录
        /// </summary>
        /// <param name="ProjectId"></param>
        /// <returns></returns>
        public int Delete(int ProjectId)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("ProjectId", ProjectId,DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_TXmIntroduce, param);
        }

        /// <summary>
        /// 获取单表的全部查询结果信息
        /// </summary>
        /// <returns></returns>
        public DataSet GETALLTXmIntroduce()
        {
            return dal.ExecuteDataset(GET_ALL_TXmIntroduce);
        }

        public System.Data.DataRow GETTXmIntroduce(int projid,string zdm)
        {
            // Any zdm containing lowercase "delete" or "drop" is refused, so a name such as
            // "dropped_at" returns null.
            if (zdm.IndexOf("delete") >= 0 || zdm.IndexOf("drop") >= 0)
                return null;
            // Accepts one or more word names separated by commas, such as "PROJECT_CONTENT,
            // PROJECT_MONEY". Anything else, such as "*" or a function call, returns null.
            if (!Regex.IsMatch(zdm, @"^\s*\w+(\s*,\s*\w+)*\s*$"))
                return null;
            // projid is an int, so only digits and possibly a minus sign enter the text.
            DataSet ds = dal.ExecuteDataset("select "+zdm+" from  T_XM_INTRODUCE where Project_id="+projid);
            if (ds == null || ds.Tables.Count < 1 || ds.Tables[0].Rows.Count < 1) return null;
           // Only the first row is returned, and its columns are those listed in zdm.
           return ds.Tables[0].Rows[0];
        }

        public int  updatesingle(int Project_id, string zdm, string zdz)
        {
            // Unlike Update, the value zdz is also screened here. A value containing lowercase
            // "delete" or "drop" is refused with -1 even though it is bound.
            if (zdm.IndexOf("delete") >=0||zdz.IndexOf("delete")>=0||zdm.IndexOf("drop")>=0||zdz.IndexOf("drop")>=0)
                return -1;
            if (!Regex.IsMatch(zdm, @"^\s*\w+\s*$"))
                return -1;
            QueryParameterCollection param = new QueryParameterCollection();
            // The value is trimmed before binding, which Update does not do.
            param.Add("zdz", zdz.Trim(), DbType.AnsiString);
            return dal.ExecuteNonQuery("update T_XM_INTRODUCE set "+zdm.Trim()+"=@zdz where PROJECT_ID="+Project_id, param);
        }
    }
}
