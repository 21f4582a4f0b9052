/*
 * Writes log messages to log4net and, for the overloads that take a session, also to a row in the
 * system log table through SysLogDA. A session overload first adds the user id and client address
 * held in the session to the text, but only when the matching log4net level is enabled. It then
 * sends the text to log4net and builds and stores a SysLog record from the same session. The
 * string-only overloads reach log4net alone. The two instance SearchLog methods read the stored
 * rows back.
 */
using System;
using PELVETRO.Model.Manager;
using PELVETRO.DAL.Manager;
using PELVETRO.BLL.Manager;
using PELVETRO.Model;
using System.Data;
using PELVETRO.Common;
using log4net;
using System.Web;
using System.Web.SessionState;

namespace PELVETRO.BLL
{
    /// <summary>
    /// 日志记录
    /// </summary>
    public class Log
    {
        /// <summary>
        /// The logger is named after the Log class itself, so the log4net configuration for this
        /// type decides which levels pass the Is*Enabled checks below.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private static int Add(SysLog _param)
        {
            try
            {
                SysLogDA dal = new SysLogDA();
                return dal.Add(_param);
            }
            catch (Exception)
            {
                // Any exception from the data layer becomes 0, and the session overloads discard
                // that value, so a failed database write does not reach the calling page.
                return 0;
            }
        }
        /// <summary>
        /// A null session makes each indexer access throw, and each catch turns that into the
        /// fallback value "nobody" or "no". The local log here is the SysLog record, not the static
        /// logger.
        /// </summary>
        private static int Addlog(HttpSessionState session, string msg, string level)
        {
            SysLog log = new SysLog();
            log.CONTENT = msg;
            log.LogLevel = level;
            try
            {
                // A stored object that is not a Userinfo throws InvalidCastException here and also
                // falls back to "nobody".
                Userinfo user = (Userinfo)session["Userinfo"];
                if (user != null)
                {
                    log.LogUserid = user.USERID;
                }
                else { log.LogUserid = "nobody"; }
            }
            catch (Exception ex) 
            { 
                log.LogUserid = "nobody"; 
            }
            try
            {
                log.UserIp = (string)session["UserHostAddress"];
            }
            catch (Exception ex) 
            { 
                log.UserIp = "no";
            }
            // Every record written through this path gets event type 1, whatever the level.
            log.EventType = 1m;
            return BLL.Log.Add(log);
        }
        /// <summary>
        /// 记录登录IP
        /// </summary>
        /// <param name="session"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        private static string dealMSG(HttpSessionState session, string msg)
        {
            // Appends only what is present. With user id U and address A, "saved" becomes
            // "saved;userid:U;ip:A", and a null session returns the text unchanged. Unlike Addlog,
            // a session value of the wrong type throws out of this method.
            if (session != null)
            {
                object obj = session["Userinfo"];
                if (obj != null)
                {
                    Userinfo user = (Userinfo)session["Userinfo"];
                    msg = msg + ";userid:" + user.USERID;
                }
                object obj2 = session["UserHostAddress"];
                if (obj2 != null)
                {
                    string ip = (string)session["UserHostAddress"];
                    msg = msg + ";ip:" + ip;
                }
            }
            return msg;
        }
        public static void debug(HttpSessionState session, string msg)
        {
            if (log.IsDebugEnabled)
            {
                // Reassigning msg means the database row gets the decorated text only when debug
                // is enabled; with debug off it stores the plain message. The same holds for info,
                // warn, error and fatal below.
                msg = dealMSG(session, msg);
                log.Debug(msg);
            }
            // Runs whether or not the log4net level is enabled, so every session call attempts a
            // database row.
            Addlog(session, msg, "DEBUG");
        }
        /// <summary>
        /// With no session, nothing reaches the database. The same applies to the other string-only
        /// overloads.
        /// </summary>
        public static void debug(string msg)
        {
            if (log.IsDebugEnabled)
            {
                log.Debug(msg);
            }
            
        }
        public static void info(HttpSessionState session, string msg)
        {
            if (log.IsInfoEnabled)
            {
                msg = dealMSG(session, msg);
                log.Info(msg);
            }
            Addlog(session, msg, "INFO");
        }
        public static void info(string msg)
        {
            if (log.IsInfoEnabled)
            {
                log.Info(msg);
            }
           
        }
        public static void warn(HttpSessionState session, string msg)
        {
            if (log.IsWarnEnabled)
            {
                msg = dealMSG(session, msg);
                log.Warn(msg);
            }
            Addlog(session, msg, "WARN");
        }
        public static void warn(string msg)
        {
            if (log.IsWarnEnabled)
            {
                log.Warn(msg);
            }
            
        }
        public static void error(HttpSessionState session, string msg)
        {
            if (log.IsErrorEnabled)
            {
                msg = dealMSG(session, msg);
                log.Error(msg);
            }
            Addlog(session, msg, "ERROR");
        }
        public static void error( string msg )
        {
            if ( log.IsErrorEnabled )
            {
                log.Error( msg );
            }
            
        }
        public static void fatal(HttpSessionState session, string msg)
        {
            if (log.IsFatalEnabled)
            {
                msg = dealMSG(session, msg);
                log.Fatal(msg);
            }
            Addlog(session, msg, "FATAL");
        }
        public static void fatal(string msg)
        {
            if (log.IsFatalEnabled)
            {
                log.Fatal(msg);
            }
           
        }
        public DataSet SearchLog(string field,string keyword)
        {
            SysLogDA dal = new SysLogDA();
            return dal.SearchLog(StringUtil.FilterWord(field), StringUtil.FilterWord(keyword));
        }
        /// <summary>
        /// Puts the two bounds in order and adds 24 hours to the later one so the whole final day
        /// is covered. Passing day D 00:00 and day D−2 00:00, in either order, queries from D−2
        /// 00:00 to D+1 00:00.
        /// </summary>
        public DataSet SearchLog(DateTime dt1, DateTime dt2)
        {
            SysLogDA dal = new SysLogDA();
            if (dt1 > dt2)
            {
                return dal.SearchLog(dt2, dt1.AddHours(24));
            }
            else
            { 
                return dal.SearchLog(dt1, dt2.AddHours(24));
            }
        }
    }
}
