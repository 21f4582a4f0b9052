/*
 * Reads and writes rows of the T_EXT_INBOX message table through the inherited dal helper. Each
 * method builds a QueryParameterCollection of named values and runs one SQL statement. Removal can
 * happen in two steps. Move2Trash sets DELETE_FLAG to '1', which moves a row from the GetInBox
 * list ('0') to the GetTrashBox list ('1'). EmptyUserTrash then deletes only that user's rows
 * still flagged '1'. The write methods return the count from ExecuteNonQuery, so 0 means no row
 * matched the given SID or user.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO;
using PELVETRO.Model.Manager;
using DAL;
namespace PELVETRO.DAL.Manager
{
    /// <summary>
    /// Holds no fields of its own beyond the SQL constants, so the only state involved is whatever
    /// dal carries from DABase.
    /// </summary>
    public class InboxDA : DABase
    {
        #region 语句

        //增加T_EXT_INBOX
        private const string ADD_TExtInbox =
        "insert into T_EXT_INBOX  (SID,USER_SID,TITLE,CONTENT,ATTACHMENT,IN_DATE,FROM_USER,READ_FLAG,DELETE_FLAG) values (SEQ_T_EXT_INBOX.NEXTVAL,@UserSid,@TITLE,@CONTENT,@ATTACHMENT,@InDate,@FromUser,@ReadFlag,@DeleteFlag)";

        //修改T_EXT_INBOX
        private const string UPDATE_TExtInbox =
        "update T_EXT_INBOX  set    USER_SID=@UserSid, TITLE=@TITLE, CONTENT=@CONTENT, ATTACHMENT=@ATTACHMENT, \r\n                    IN_DATE=@InDate, READ_DATE=@ReadDate, FROM_USER=@FromUser, READ_FLAG=@ReadFlag, DELETE_FLAG=@DeleteFlag WHERE SID=@sid";

        //删除T_EXT_INBOX
        private const string DELETE_TExtInbox =
        "delete from  T_EXT_INBOX  where SID=@sid";

        #endregion

        #region 数据方法

        /// <summary>
        /// 增加T_EXT_INBOX
        /// </summary>
        /// <param name="_param">消息</param>
        /// <returns></returns>
        public int Add(Inbox _param)
        {
            // SID is not bound here because the insert takes it from SEQ_T_EXT_INBOX.NEXTVAL. Any
            // SID set on _param is ignored, and the new key is not handed back to the caller.
            QueryParameterCollection _paramsall = new QueryParameterCollection();
            _paramsall.Add("UserSid", _param.UserSid, DbType.VarNumeric);
            _paramsall.Add("TITLE", _param.TITLE, DbType.AnsiString);
            _paramsall.Add("CONTENT", _param.CONTENT, DbType.AnsiString);
            _paramsall.Add("ATTACHMENT", _param.ATTACHMENT, DbType.AnsiString);
            // READ_DATE is not in the insert column list, so a new message starts without a read
            // date whatever _param.ReadDate holds.
            _paramsall.Add("InDate", _param.InDate, DbType.DateTime);
            _paramsall.Add("FromUser", _param.FromUser, DbType.VarNumeric);
            // DELETE_FLAG is later compared with '0' by GetInBox and with '1' by GetTrashBox. A
            // new message therefore needs DeleteFlag "0" to show in the inbox list.
            _paramsall.Add("ReadFlag", _param.ReadFlag, DbType.AnsiStringFixedLength);
            _paramsall.Add("DeleteFlag", _param.DeleteFlag, DbType.AnsiStringFixedLength);
            return dal.ExecuteNonQuery(ADD_TExtInbox, _paramsall);
        }

        /// <summary>
        /// 修改T_EXT_INBOX
        /// </summary>
        /// <param name="_param">消息</param>
        /// <returns></returns>
        public int Update(Inbox _param)
        {
            // Every column, READ_DATE included, is overwritten from _param. The caller should pass
            // a fully loaded Inbox, for example one built from GetInBoxBySid, or empty fields
            // replace stored values.
            QueryParameterCollection _paramsall = new QueryParameterCollection();
            _paramsall.Add("UserSid", _param.UserSid, DbType.VarNumeric);
            _paramsall.Add("TITLE", _param.TITLE, DbType.AnsiString);
            _paramsall.Add("CONTENT", _param.CONTENT, DbType.AnsiString);
            _paramsall.Add("ATTACHMENT", _param.ATTACHMENT, DbType.AnsiString);
            _paramsall.Add("InDate", _param.InDate, DbType.DateTime);
            _paramsall.Add("ReadDate", _param.ReadDate, DbType.DateTime);
            _paramsall.Add("FromUser", _param.FromUser, DbType.VarNumeric);
            _paramsall.Add("ReadFlag", _param.ReadFlag, DbType.AnsiStringFixedLength);
            _paramsall.Add("DeleteFlag", _param.DeleteFlag, DbType.AnsiStringFixedLength);
            // SID only selects the row in the WHERE clause and is not among the SET columns, so
            // the key itself is never changed.
            _paramsall.Add("SID", _param.SID, DbType.VarNumeric);
            return dal.ExecuteNonQuery(UPDATE_TExtInbox, _paramsall);
        }

        /// <summary>
        /// 删除列表ID的信息
        /// </summary>
        /// <param name="sid">ID</param>
        /// <returns></returns>
        public int Delete(decimal sid)
        {
            // Removes the row outright, without passing through the trash flag that Move2Trash
            // sets.
            QueryParameterCollection _paramsall = new QueryParameterCollection();
            _paramsall.Add("sid", sid, DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_TExtInbox, _paramsall);
        }

        /// <summary>
        /// 清空用户回收站
        /// </summary>
        /// <param name="user_sid">ID</param>
        /// <returns></returns>
        public int EmptyUserTrash(decimal user_sid)
        {
            // Only rows of this user with DELETE_FLAG '1' are removed; messages still in the inbox
            // stay. With three trashed messages the result is 3.
            QueryParameterCollection _paramsall = new QueryParameterCollection();
            _paramsall.Add("user_sid", user_sid, DbType.Decimal);
            return dal.ExecuteNonQuery("delete from T_EXT_INBOX where USER_SID=@user_sid and DELETE_FLAG='1'", _paramsall);
        }

        /// <summary>
        /// 转到回收站
        /// </summary>
        /// <param name="sid">ID</param>
        /// <returns></returns>
        public int Move2Trash(decimal sid)
        {
            // Only DELETE_FLAG changes; READ_FLAG and the rest stay as they were. Bringing a
            // message back needs Update with DeleteFlag "0".
            QueryParameterCollection _paramsall = new QueryParameterCollection();
            _paramsall.Add("sid", sid, DbType.Decimal);
            return dal.ExecuteNonQuery("update T_EXT_INBOX set  DELETE_FLAG='1' where SID=@sid", _paramsall);
        }

        /// <summary>
        /// 获取收件箱消息列表
        /// </summary>
        /// <returns></returns>
        public DataSet GetInBox(decimal user_sid)
        {
            // The inner join on USER_SID drops any message whose USER_SID has no t_sys_userdetail
            // row. The added username is the recipient's, not the sender's in FROM_USER.
            QueryParameterCollection _paramsall = new QueryParameterCollection();
            _paramsall.Add("user_sid", user_sid, DbType.Decimal);
            return dal.ExecuteDataset("select a.*,b.username from T_EXT_INBOX a,t_sys_userdetail b where a.USER_SID=b.sid and a.USER_SID=@user_sid AND a.DELETE_FLAG='0'", _paramsall);
        }

        /// <summary>
        /// 获取回收站消息列表
        /// </summary>
        /// <returns></returns>
        public DataSet GetTrashBox(decimal user_sid)
        {
            QueryParameterCollection _paramsall = new QueryParameterCollection();
            _paramsall.Add("user_sid", user_sid, DbType.Decimal);
            return dal.ExecuteDataset("select a.*,b.username from T_EXT_INBOX a,t_sys_userdetail b where a.USER_SID=b.sid and a.USER_SID=@user_sid AND a.DELETE_FLAG='1'", _paramsall);
        }

        /// <summary>
        /// 根据SID获取收件箱消息列表
        /// </summary>
        /// <returns></returns>
        public DataSet GetInBoxBySid(decimal sid)
        {
            // DELETE_FLAG is not tested, so the message is returned whether it sits in the inbox
            // or the trash. An empty table comes back when no row matches.
            QueryParameterCollection _paramsall = new QueryParameterCollection();
            _paramsall.Add("sid", sid, DbType.Decimal);
            return dal.ExecuteDataset("select a.*,b.username from T_EXT_INBOX a,t_sys_userdetail b where a.USER_SID=b.sid and a.SID=@sid", _paramsall);
        }

        /// <summary>
        /// 设定是否已读
        /// </summary>
        /// <param name="sid">消息编号</param>
        /// <param name="ReadFlag">是否已读标记</param>
        /// <returns></returns>
        public int SetReadFlag(decimal sid, string ReadFlag)
        {
            // Changes READ_FLAG alone and leaves READ_DATE untouched; only Update writes
            // READ_DATE.
            QueryParameterCollection _paramsall = new QueryParameterCollection();
            _paramsall.Add("sid", sid, DbType.Decimal);
            _paramsall.Add("ReadFlag", ReadFlag, DbType.AnsiString);
            return dal.ExecuteNonQuery("update T_EXT_INBOX set READ_FLAG=@ReadFlag where SID=@sid", _paramsall);
        }
        #endregion
    }
}
