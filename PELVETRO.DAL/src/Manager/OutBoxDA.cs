/*
 * Stores and reads messages in the T_EXT_OUTBOX table. Add and Update bind every column from an
 * Outbox model, and Add takes the new SID from SEQ_T_EXT_OUTBOX inside the insert. Delete removes
 * a row by SID. Both read methods return only rows whose DELETE_FLAG is '0', so a message whose
 * flag is changed through Update drops out of them but stays stored. All calls go through the
 * inherited dal helper, using named parameters that match the @ placeholders.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using HFFramework.Data;
using PELVETRO.Model.Manager;

namespace PELVETRO.DAL.Manager
{
    /// <summary>
    /// Outbox数据库访问类
    /// </summary>
    public class OutboxDA : global::DAL.DABase
    {
        #region 查询语句

        /// <summary>
        /// 新增一条记录
        /// </summary>
        private const string ADD_TExtOutbox = "insert into T_EXT_OUTBOX  (SID,USER_SID,TITLE,CONTENT,ATTACHMENT,OUT_DATE,READ_DATE,TO_USER,SEND_FLAG,DELETE_FLAG) values (SEQ_T_EXT_OUTBOX.NEXTVAL,@UserSid,@TITLE,@CONTENT,@ATTACHMENT,@OutDate,@ReadDate,@ToUser,@SendFlag,@DeleteFlag)";

        /// <summary>
        /// 修改一条记录
        /// </summary>
        private const string UPDATE_TExtOutbox = "update T_EXT_OUTBOX  set    USER_SID=@UserSid, TITLE=@TITLE, CONTENT=@CONTENT, ATTACHMENT=@ATTACHMENT, \r\n                    OUT_DATE=@OutDate, READ_DATE=@ReadDate, TO_USER=@ToUser, SEND_FLAG=@SendFlag, DELETE_FLAG=@DeleteFlag WHERE SID=@sid";

        /// <summary>
        /// 删除记录
        /// </summary>
        private const string DELETE_TExtOutbox = "delete from  T_EXT_OUTBOX  where SID=@sid";

        #endregion

        #region 增删改

        /// <summary>
        /// 新增一条记录
        /// </summary>
        public int Add(PELVETRO.Model.Manager.Outbox _param)
        {
            QueryParameterCollection querypara = new QueryParameterCollection();
            querypara.Add("UserSid", _param.UserSid, DbType.VarNumeric);
            querypara.Add("TITLE", _param.TITLE, DbType.AnsiString);
            querypara.Add("CONTENT", _param.CONTENT, DbType.AnsiString);
            querypara.Add("ATTACHMENT", _param.ATTACHMENT, DbType.AnsiString);
            querypara.Add("OutDate", _param.OutDate, DbType.DateTime);
            querypara.Add("ReadDate", _param.ReadDate, DbType.DateTime);
            querypara.Add("ToUser", _param.ToUser, DbType.AnsiString);
            // SendFlag and DeleteFlag are fixed-length strings; the reads compare DELETE_FLAG to
            // '0', so a new message needs DeleteFlag '0' to show up in GetOutBox.
            querypara.Add("SendFlag", _param.SendFlag, DbType.AnsiStringFixedLength);
            querypara.Add("DeleteFlag", _param.DeleteFlag, DbType.AnsiStringFixedLength);
            return dal.ExecuteNonQuery(ADD_TExtOutbox, querypara);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(PELVETRO.Model.Manager.Outbox _param)
        {
            // Every column is rewritten, including USER_SID and DELETE_FLAG, which makes this the
            // path for flagging a message as deleted without removing its row.
            QueryParameterCollection querypara = new QueryParameterCollection();
            querypara.Add("UserSid", _param.UserSid, DbType.VarNumeric);
            querypara.Add("TITLE", _param.TITLE, DbType.AnsiString);
            querypara.Add("CONTENT", _param.CONTENT, DbType.AnsiString);
            querypara.Add("ATTACHMENT", _param.ATTACHMENT, DbType.AnsiString);
            querypara.Add("OutDate", _param.OutDate, DbType.DateTime);
            querypara.Add("ReadDate", _param.ReadDate, DbType.DateTime);
            querypara.Add("ToUser", _param.ToUser, DbType.AnsiString);
            querypara.Add("SendFlag", _param.SendFlag, DbType.AnsiStringFixedLength);
            querypara.Add("DeleteFlag", _param.DeleteFlag, DbType.AnsiStringFixedLength);
            // SID feeds only the WHERE clause, whose placeholder in the text is @sid.
            querypara.Add("SID", _param.SID, DbType.VarNumeric);
            return dal.ExecuteNonQuery(UPDATE_TExtOutbox, querypara);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        public int Delete(decimal sid)
        {
            // Removes the row outright, unlike setting DELETE_FLAG through Update.
            QueryParameterCollection querypara = new QueryParameterCollection();
            querypara.Add("sid", sid, DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_TExtOutbox, querypara);
        }
        #endregion

        #region 查询

        /// <summary>
        /// 发件箱
        /// </summary>
        /// <param name="user_sid"></param>
        /// <returns></returns>
        public DataSet GetOutBox(decimal user_sid)
        {
            QueryParameterCollection querypara = new QueryParameterCollection();
            querypara.Add("user_sid", user_sid, DbType.Decimal);
            // Returns the given user's messages whose DELETE_FLAG is '0'; there is no ORDER BY, so
            // rows come in whatever order the database returns.
            return dal.ExecuteDataset("select * from T_EXT_OUTBOX where USER_SID=@user_sid AND DELETE_FLAG='0'", querypara);
        }


        /// <summary>
        /// 根据sid，获取一条记录
        /// </summary>
        /// <param name="sid"></param>
        /// <returns></returns>
        public DataSet GetOutBoxBySid(decimal sid)
        {
            QueryParameterCollection querypara = new QueryParameterCollection();
            querypara.Add("sid", sid, DbType.Decimal);
            // A message whose DELETE_FLAG is not '0' is filtered out even when its SID is asked
            // for directly, so the result table has no row for it.
            return dal.ExecuteDataset("select * from T_EXT_OUTBOX where SID=@sid AND DELETE_FLAG='0'", querypara);
        }

       
        #endregion
    }
}
