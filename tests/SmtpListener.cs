/*
 * Runs a one-session SMTP server on a background task that the constructor starts. The server
 * records RCPT addresses in Recipients and the DATA lines in the task's result, and Message then
 * waits for that result. Create the listener before the mail is sent, call Message afterwards, and
 * call Dispose to stop it. Mime then decodes the quoted-printable GB2312 subject and body from the
 * captured text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace PELVETRO.Tests
{
    /// <summary>
    /// A one-message SMTP listener on loopback for the mail tests: it takes a single session,
    /// keeps the envelope recipients and the message text, and gives up after a few seconds.
    /// </summary>
    public sealed class SmtpListener : IDisposable
    {
        private readonly TcpListener listener;
        private readonly Task<string> session;
        public readonly StringBuilder Recipients = new StringBuilder();

        /// <summary>Binds the port, waiting a little if another test run holds it.</summary>
        public SmtpListener(int port)
        {
            // After 60 failed binds with 500 ms sleeps between them (about 30 seconds), the filter
            // no longer matches and the next SocketException propagates.
            for (int i = 0; ; i++)
            {
                try
                {
                    listener = new TcpListener(IPAddress.Loopback, port);
                    listener.Start();
                    break;
                }
                catch (SocketException) when (i < 60) { Thread.Sleep(500); }
            }
            // Serving starts at once, so a client that connects any time after construction is
            // accepted.
            session = Task.Run(() => Serve());
        }

        /// <summary>The DATA text of the message, or null if none came in time.</summary>
        public string Message()
        {
            // If the session is still running after 15 seconds this returns null; an exception
            // inside Serve surfaces here through Wait.
            return session.Wait(TimeSpan.FromSeconds(15)) ? session.Result : null;
        }

        private string Serve()
        {
            using (TcpClient client = listener.AcceptTcpClient())
            {
                client.ReceiveTimeout = 10000;
                NetworkStream stream = client.GetStream();
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                writer.WriteLine("220 localhost");
                StringBuilder data = new StringBuilder();
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Lines shorter than four characters are compared as they stand, so they fall
                    // through to "250 ok".
                    string verb = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line;
                    // Addresses are concatenated with no separator: "RCPT TO:<x>" appends "<x>".
                    if (verb == "RCPT") Recipients.Append(line.Substring(line.IndexOf(':') + 1).Trim());
                    if (verb == "QUIT") { writer.WriteLine("221 bye"); break; }
                    if (verb != "DATA") { writer.WriteLine("250 ok"); continue; }
                    writer.WriteLine("354 go on");
                    // ReadLine strips the CRLF, so it is added back; the terminating "." line is
                    // not kept.
                    while ((line = reader.ReadLine()) != null && line != ".")
                        data.Append(line).Append("\r\n");
                    writer.WriteLine("250 queued");
                }
                return data.ToString();
            }
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}
namespace PELVETRO.Tests
{
    /// <summary>Reads the subject and body of a quoted-printable GB2312 message as SendMail writes it.</summary>
    public static class Mime
    {
        private static readonly Encoding gb2312 = Encoding.GetEncoding("GB2312");

        public static string Subject(string text)
        {
            // Multiline makes ^ and $ match at each line, and $ sits before \n, so the \r has to
            // be matched explicitly.
            Match m = Regex.Match(text, @"^Subject: =\?gb2312\?Q\?(.*)\?=\r$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
            return m.Success ? Decode(m.Groups[1].Value) : null;
        }

        public static string Body(string text)
        {
            return Decode(text.Substring(text.IndexOf("\r\n\r\n") + 4)).TrimEnd('\r', '\n');
        }

        private static string Decode(string qp)
        {
            List<byte> bytes = new List<byte>();
            for (int i = 0; i < qp.Length; i++)
            {
                // "=C4" becomes byte 0xC4, and a soft break "=\r\n" is dropped: i += 2 plus the
                // loop's i++ skips past the \n.
                if (qp[i] != '=') bytes.Add((byte)qp[i]);
                else if (qp[i + 1] == '\r') i += 2;
                else { bytes.Add(Convert.ToByte(qp.Substring(i + 1, 2), 16)); i += 2; }
            }
            return gb2312.GetString(bytes.ToArray());
        }
    }
}
