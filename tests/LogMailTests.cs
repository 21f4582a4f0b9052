/*
 * Checks the log and mail helpers against the shared database. Log writes one T_SYS_LOG row per
 * session call and a line in pelvetro.log at INFO or above. SearchLog refuses a field that is not
 * a plain column and filters by date. SendMail takes its recipients and signature from
 * T_SYS_DOMAIN rows and sends over SMTP to a listener on the configured port. Each test marks its
 * rows with a fresh GUID token and deletes them in finally, so tests sharing the database do not
 * see each other's rows.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.SessionState;
using HFFramework.Data;
using PELVETRO.BLL;
using PELVETRO.BLL.Mail;
using PELVETRO.Model.Manager;
using Xunit;

namespace PELVETRO.Tests
{
    public class LogMailTests
    {
        /// <summary>
        /// Used only to set up and clean up rows directly, without going through the business
        /// classes.
        /// </summary>
        private static readonly DataAccess db;

        /// <summary>The host configures log4net from its config (App.config).</summary>
        static LogMailTests()
        {
            db = new DataAccess(ConfigurationManager.AppSettings["ConnectionString"]);
            // Must run before any Log call, so the file appender named in the config exists when
            // the line assertions read pelvetro.log.
            log4net.Config.XmlConfigurator.Configure();
        }

        /// <summary>
        /// Fills the two keys the log reads, Userinfo and UserHostAddress. The test's assertions
        /// show them ending up as the userid and ip in the logged text.
        /// </summary>
        private static HttpSessionState Session(object user, string ip)
        {
            SessionStateItemCollection items = new SessionStateItemCollection();
            items["Userinfo"] = user;
            items["UserHostAddress"] = ip;
            HttpSessionStateContainer container = new HttpSessionStateContainer(Guid.NewGuid().ToString("N"), items,
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false);
            // The state that SessionStateUtility.AddHttpSessionStateToContext would put on an HttpContext;
            // made without one, because creating an HttpContext in a test domain switches System.Configuration
            // to the web configuration for the whole process, which then has no appSettings.
            return (HttpSessionState)Activator.CreateInstance(typeof(HttpSessionState),
                BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { container }, null);
        }

        private static DataRow[] Rows(string token)
        {
            // Sorting by SID puts the rows in write order, which the ordered assertions below
            // depend on, as long as SIDs grow with each insert.
            return new Log().SearchLog("CONTENT", token).Tables[0].Select("", "SID");
        }

        [Fact]
        public void LogWritesRowsAndLines()
        {
            string t = "t" + Guid.NewGuid().ToString("N");
            HttpSessionState s = Session(new Userinfo { USERID = "logger1" }, "10.1.2.3");
            Log.info(s, t + " info");
            Log.warn(s, t + " warn");
            Log.fatal(s, t + " fatal");
            Log.debug(s, t + " debug");
            // A null session is logged with user "nobody" and IP "no" (see rows[4]).
            Log.info(null, t + " nosession");
            // A Userinfo entry of the wrong type falls back to "nobody" as well.
            Log.debug(Session("not a user", null), t + " baduser");
            Log.error(s, t + " error");
            // The overload without a session writes only a file line. That is why eight calls give
            // seven rows, and why "plainerror" is checked only in the file.
            Log.error(t + " plainerror");
            try
            {
                DataRow[] rows = Rows(t);
                Assert.Equal(new[] { "INFO", "WARN", "FATAL", "DEBUG", "INFO", "DEBUG", "ERROR" }, rows.Select(r => (string)r["LOG_LEVEL"]));
                Assert.Equal(t + " info;userid:logger1;ip:10.1.2.3", rows[0]["CONTENT"]);
                Assert.Equal("logger1", rows[0]["LOG_USERID"]);
                Assert.Equal("10.1.2.3", rows[0]["USER_IP"]);
                // The INFO row carries event type 1.
                Assert.Equal(1m, Convert.ToDecimal(rows[0]["EVENT_TYPE"]));
                // debug is below the configured INFO level: no line, and the row keeps the plain text.
                Assert.Equal(t + " debug", rows[3]["CONTENT"]);
                Assert.Equal("nobody", rows[4]["LOG_USERID"]);
                Assert.Equal("no", rows[4]["USER_IP"]);
                Assert.Equal("nobody", rows[5]["LOG_USERID"]);

                string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pelvetro.log");
                string[] lines = File.ReadAllLines(file).Where(l => l.Contains(t)).ToArray();
                // The layout pads the level to five characters, which gives the two spaces after
                // INFO and one after ERROR.
                Assert.Contains(lines, l => l.Contains("INFO  PELVETRO.BLL.Log - " + t + " info;userid:logger1;ip:10.1.2.3"));
                Assert.Contains(lines, l => l.Contains("ERROR PELVETRO.BLL.Log - " + t + " error;userid:logger1"));
                Assert.Contains(lines, l => l.Contains("ERROR PELVETRO.BLL.Log - " + t + " plainerror"));
                Assert.DoesNotContain(lines, l => l.Contains(t + " debug"));
            }
            finally
            {
                db.ExecuteNonQuery("delete from T_SYS_LOG where CONTENT like '" + t + "%'");
            }
        }

        [Fact]
        public void SearchLogByFieldAndDates()
        {
            string t = "s" + Guid.NewGuid().ToString("N");
            Log.warn(null, t + " one");
            Log.warn(null, t + " two");
            try
            {
                Log bl = new Log();
                Assert.Equal(2, Rows(t).Length);
                // A field holding more than a column name gives null instead of running a search.
                Assert.Null(bl.SearchLog("CONTENT or 1=1", t));
                DateTime today = DateTime.Today;
                // Both the one-day range and the range whose end falls before its start return
                // today's two rows.
                foreach (DataSet ds in new[] { bl.SearchLog(today, today), bl.SearchLog(today, today.AddDays(-1)) })
                    Assert.Equal(2, ds.Tables[0].Select("CONTENT like '" + t + "%'").Length);
                // A range that ends two days back leaves today's rows out.
                Assert.Empty(bl.SearchLog(today.AddDays(-3), today.AddDays(-2)).Tables[0].Select("CONTENT like '" + t + "%'"));
            }
            finally
            {
                db.ExecuteNonQuery("delete from T_SYS_LOG where CONTENT like '" + t + "%'");
            }
        }

        private static void Domain(string code, string name)
        {
            QueryParameterCollection p = new QueryParameterCollection();
            p.Add("CODE", code, DbType.String);
            p.Add("NAME", name, DbType.String);
            // The SID comes from the table's sequence, and the code and name are passed as
            // parameters.
            db.ExecuteNonQuery("insert into T_SYS_DOMAIN (SID,TYPE_KEY,CODE,NAME) values (SEQ_T_SYS_DOMAIN.NEXTVAL,'DM_FROM_EMAIL',@CODE,@NAME)", p);
        }

        [Fact]
        public void SendMailDeliversWithSignature()
        {
            // Passes only while no DM_FROM_EMAIL recipient row exists yet: the constructor throws
            // when none is configured.
            Exception none = Assert.Throws<Exception>(() => new SendMail());
            Assert.StartsWith("请配置邮件的接收人", none.Message);
            string t = "m" + Guid.NewGuid().ToString("N");
            // The recipients are one comma-separated value; the listener's record below shows each
            // one as a separate angle-bracketed address.
            Domain("EQU_USERS", "a." + t + "@pelvetro.test,b." + t + "@pelvetro.test");
            // The signature is appended after an hr rule, as the body assertion shows.
            Domain("SIGN_NAME", "实验室 " + t);
            try
            {
                SendMail mail = new SendMail();
                string text;
                // The listener has to be open before Send runs. It is disposed once the message
                // has been read.
                using (SmtpListener smtp = new SmtpListener(int.Parse(ConfigurationManager.AppSettings["smtp.server.port"])))
                {
                    Assert.True(mail.Send("设备通知 " + t, "<p>正文</p>"));
                    text = smtp.Message();
                    Assert.Equal("<a." + t + "@pelvetro.test><b." + t + "@pelvetro.test>", smtp.Recipients.ToString());
                }
                Assert.Equal("设备通知 " + t, Mime.Subject(text));
                Assert.Equal("<p>正文</p><hr/>实验室 " + t, Mime.Body(text));
            }
            finally
            {
                // One pattern removes both domain rows, because each NAME holds the token.
                db.ExecuteNonQuery("delete from T_SYS_DOMAIN where TYPE_KEY='DM_FROM_EMAIL' and NAME like '%" + t + "%'");
            }
        }
    }
}
