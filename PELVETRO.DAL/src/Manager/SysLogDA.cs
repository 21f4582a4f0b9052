/*
 * Keeps the T_SYS_LOG table: Add, Update and Delete run fixed SQL through the inherited dal
 * helper, and two SearchLog overloads return DataSets, one by substring match on a caller-named
 * column and one by date range. The column name in the first search is the only caller value
 * placed into SQL text; every other input travels as a bound parameter.
 */
using System;
using HFFramework.Data;
using System.Data;
using PELVETRO.Model.Manager;
using DAL;
namespace PELVETRO.DAL.Manager

{
	public class SysLogDA:DABase
	{
        /// <summary>
        /// SID comes from SEQ_T_SYS_LOG.NEXTVAL and LOG_DATE from the database clock, so Add
        /// ignores whatever SID and LogDate the SysLog object holds.
        /// </summary>
        private const string ADD_TSysLog = "insert into T_SYS_LOG  (SID,LOG_LEVEL,EVENT_TYPE,CONTENT,LOG_DATE,LOG_USERID,USER_IP) values (SEQ_T_SYS_LOG.NEXTVAL,@LogLevel,@EventType,@CONTENT,sysdate,@LogUserid,@UserIp)";
        private const string UPDATE_TSysLog = "update T_SYS_LOG  set   LOG_LEVEL=@LogLevel, EVENT_TYPE=@EventType, CONTENT=@CONTENT, LOG_DATE=@LogDate, LOG_USERID=@LogUserid, USER_IP=@UserIp WHERE SID=@sid";
        private const string DELETE_TSysLog = "delete from  T_SYS_LOG  where SID=@sid";
		/// <summary>
		/// 添加信息
		/// </summary>
        public int Add(SysLog _param)
		{
			QueryParameterCollection _params = new QueryParameterCollection();
              _params.Add("LogLevel",_param.LogLevel,DbType.AnsiString);
              _params.Add("EventType",_param.EventType,DbType.VarNumeric);
              _params.Add("CONTENT",_param.CONTENT,DbType.AnsiString);
              _params.Add("LogUserid",_param.LogUserid,DbType.AnsiString);
              _params.Add("UserIp",_param.UserIp,DbType.AnsiString);
			return dal.ExecuteNonQuery(ADD_TSysLog,_params);
		}
		
		/// <summary>
		/// 更新
		/// </summary>
        public int Update(SysLog _param)
		{
			QueryParameterCollection _params = new QueryParameterCollection();
              _params.Add("SID",_param.SID,DbType.VarNumeric);
              _params.Add("LogLevel",_param.LogLevel,DbType.AnsiString);
              _params.Add("EventType",_param.EventType,DbType.VarNumeric);
              _params.Add("CONTENT",_param.CONTENT,DbType.AnsiString);
              _params.Add("LogDate",_param.LogDate,DbType.DateTime);
              _params.Add("LogUserid",_param.LogUserid,DbType.AnsiString);
              _params.Add("UserIp",_param.UserIp,DbType.AnsiString);
			return dal.ExecuteNonQuery(UPDATE_TSysLog, _params);
		}
		
		/// <summary>
		/// 删除
		/// </summary>
        public int Delete(int sid)
		{
			  QueryParameterCollection _params = new QueryParameterCollection();
              _params.Add("sid", sid, DbType.Decimal);
			return dal.ExecuteNonQuery(DELETE_TSysLog,_params);
		}

        public DataSet SearchLog(string field,string keyword)
        {
            // The column name is spliced into the SQL text rather than bound, so it is checked
            // first: a null or empty name, or any character other than a letter, digit or
            // underscore, yields null instead of a query. For example "LOG_LEVEL" passes, while
            // "LOG_LEVEL or 1" is refused at its first space.
            if (string.IsNullOrEmpty(field)) return null;
            foreach (char c in field)
            {
                if (!(char.IsLetterOrDigit(c) || c == '_')) return null;
            }
            QueryParameterCollection _params = new QueryParameterCollection();
            _params.Add("keyword", keyword, DbType.AnsiString);
            // The keyword is bound and wrapped in % on each side by Oracle || concatenation, so it
            // matches anywhere in the chosen column.
            string sql = "select * from T_SYS_LOG where "+field+" like '%' || @keyword || '%'";            
            return dal.ExecuteDataset(sql,_params);
        }

        public DataSet SearchLog(DateTime dt1, DateTime dt2)
        {
            QueryParameterCollection _params = new QueryParameterCollection();
            _params.Add("LogDate1", dt1, DbType.DateTime);
            _params.Add("LogDate2", dt2, DbType.DateTime);
            // BETWEEN includes both ends, so rows logged exactly at dt1 or exactly at dt2 are
            // returned.
            string sql = "select * from T_SYS_LOG where LOG_DATE BETWEEN @LogDate1 and @LogDate2";
            return dal.ExecuteDataset(sql,_params);
        }
	}
} 
