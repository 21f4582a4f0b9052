/*
 * Sends an HTML mail over SMTP to a recipient value stored in the system code table. The
 * constructor gathers everything up front: server, port, auth flag and account from the
 * application settings, and recipients and signature from DomainDA. Send reuses those fields for
 * each message, so one instance can send many mails.
 */
using System;
using System.Text;
using PELVETRO.DAL.Manager;

namespace PELVETRO.BLL.Mail
{
    /// <summary>
    /// 邮件发送
    /// </summary>
    public class SendMail
    {
        private string server;
        private int port;
        private string user;
        private string pass;
        private string fromUser;
        private bool isAuth;
        private string toUser;
        private string sign = "";
        /// <summary>
        /// 构造函数
        /// </summary>
        public SendMail()
        {
            server = System.Configuration.ConfigurationSettings.AppSettings["smtp.server.address"];
            // int.Parse throws if the port setting is missing or not a number, so a bad setting
            // fails construction.
            port = int.Parse(System.Configuration.ConfigurationSettings.AppSettings["smtp.server.port"]);
            // Only the exact lowercase string "true" turns authentication on; "True" or a missing
            // key gives false.
            isAuth = (System.Configuration.ConfigurationSettings.AppSettings["smtp.server.isauth"] == "true") ? true : false;
            fromUser = System.Configuration.ConfigurationSettings.AppSettings["smtp.from.user"];
            user = System.Configuration.ConfigurationSettings.AppSettings["smtp.auth.user"];
            pass = System.Configuration.ConfigurationSettings.AppSettings["smtp.auth.pass"];
            DomainDA dd = new DomainDA();
            toUser = dd.GetDomainNameByTypeCode("DM_FROM_EMAIL", "EQU_USERS");
            // A recipient value that is null or shorter than two characters aborts construction
            // with an exception that says where to configure it.
            if (toUser == null || toUser.Length < 2)
            {
                throw new Exception("请配置邮件的接收人：系统管理->系统代码管理->系统代码列表->邮件收件人列表：编码值=EQU_USERS,名称就是收件人列表！");
            }
            // A null signature does no harm, because string concatenation in Send treats null as
            // empty.
            sign = dd.GetDomainNameByTypeCode("DM_FROM_EMAIL", "SIGN_NAME");
        }
        /// <summary>
        /// 发送邮件
        /// </summary>
        /// <param name="subject"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public bool Send(string subject, string content )
        {
            try {
            System.Net.Mail.SmtpClient smtp =  
                new System.Net.Mail.SmtpClient(server,port);
            smtp.UseDefaultCredentials = isAuth;
            smtp.Credentials =
                new System.Net.NetworkCredential(user, pass);
            smtp.DeliveryMethod =
                System.Net.Mail.SmtpDeliveryMethod.Network;

            System.Net.Mail.MailMessage message =
                new System.Net.Mail.MailMessage(fromUser, toUser, subject, content + "<hr/>" + sign);
            // GB2312 is applied to both the body and the subject so that Chinese text is encoded
            // the same way in each.
            message.BodyEncoding = System.Text.Encoding.GetEncoding("GB2312");
            message.SubjectEncoding = System.Text.Encoding.GetEncoding("GB2312");
            message.IsBodyHtml = true;
            message.Priority = System.Net.Mail.MailPriority.Normal;

            smtp.Credentials =
                new System.Net.NetworkCredential(user, pass);
            smtp.Send(message);
            return true;
            }
            catch (Exception ex) { 
                // Any failure, from an unreachable server to a malformed address, is reported only
                // as false, and the exception is discarded.
                return false;
            }
        }
    }
}
