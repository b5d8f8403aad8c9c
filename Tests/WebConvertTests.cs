/*
 * Tests the date formatter, the alert script writer and the order mail. The alert is written
 * inside a separate application domain: WriteAlertPage installs an HttpContext whose response goes
 * to a StringWriter, and hands the output back as domain data. The mail test runs a local aiosmtpd
 * server on port 2526 with a maildir handler, waits for a delivered file, then decodes it with
 * Python's email package.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;
using WebConvert;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 日期文本、提示脚本和订餐邮件（工作 13 至 15）
    /// </summary>
    public class WebConvertTests
    {
        [Fact]
        public void DateTextHasTwoFormatsAndNullOtherwise()
        {
            DateTime time = new DateTime(2024, 3, 5);
            // Format 1 gives the culture's short date, format 2 the Chinese year-month-day text,
            // and any other value gives null.
            Assert.Equal(time.ToShortDateString(), TimeConvert.DataTimeConvert(time, 1));
            Assert.Equal("2024年3月5日", TimeConvert.DataTimeConvert(time, 2));
            Assert.Null(TimeConvert.DataTimeConvert(time, 3));
        }

        /// <summary>
        /// 代替 ASP.NET 宿主设置 HttpContext，把提示脚本写入响应
        /// </summary>
        private static void WriteAlertPage()
        {
            StringWriter writer = new StringWriter();
            HttpContext.Current = new HttpContext(new HttpRequest("Default.aspx", "http://localhost/Default.aspx", ""), new HttpResponse(writer));
            JScript.JsAlert("it's\nok");
            // Cleared so nothing later in this domain sees the fake context.
            HttpContext.Current = null;
            // The writer lives in the page domain, so its text is passed out as domain data and
            // read back with GetData.
            AppDomain.CurrentDomain.SetData("response", writer.ToString());
        }

        [Fact]
        public void AlertScriptIsWrittenToTheResponseWithTheMessageEncoded()
        {
            // Mono 下，没有入口程序集的应用程序域（如测试域）一旦初始化 HttpRuntime，就再也读不到 appSettings，
            // 所以页面在单独的应用程序域中运行
            AppDomain page = AppDomain.CreateDomain("page", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                page.DoCallBack(WriteAlertPage);
                Assert.Contains("alert('it\\u0027s\\nok');</Script>", (string)page.GetData("response"));
            }
            finally
            {
                AppDomain.Unload(page);
            }
        }

        /// <summary>
        /// Polls up to 100 times at 100 ms intervals (about ten seconds), then returns a final
        /// check.
        /// </summary>
        private static bool WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
            {
                Thread.Sleep(100);
            }
            return done();
        }

        private static bool Listening()
        {
            try
            {
                // The connection only succeeds once the server is accepting connections on the
                // port.
                new TcpClient("127.0.0.1", 2526).Close();
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        [Fact]
        public void OrderMailReachesTheSmtpServer()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string received = Path.Combine(dir, "new");
            // -n keeps the server from dropping privileges, -l sets the listen address, and the
            // Mailbox handler stores each received message as a maildir file under dir.
            using (Process smtp = Process.Start("/usr/bin/python3", "-m aiosmtpd -n -l 127.0.0.1:2526 -c aiosmtpd.handlers.Mailbox " + dir))
            {
                try
                {
                    Assert.True(WaitFor(Listening));
                    SendEmail.SendEmailTxt("张三", "宫保鸡丁 两份");
                    // The maildir handler puts delivered messages in the "new" subdirectory.
                    Assert.True(WaitFor(() => Directory.Exists(received) && Directory.GetFiles(received).Length > 0));
                }
                finally
                {
                    // Killed in finally so a failed assertion does not leave the server running.
                    smtp.Kill();
                }
            }

            // Python's default email policy decodes the encoded headers and body, and the script
            // prints To, Subject and the body on separate lines.
            ProcessStartInfo decode = new ProcessStartInfo("/usr/bin/python3",
                "-c \"import email, email.policy, sys; m = email.message_from_binary_file(open(sys.argv[1], 'rb'), policy=email.policy.default); " +
                "print(m['to']); print(m['subject']); print(m.get_content())\" " + Directory.GetFiles(received)[0]);
            decode.UseShellExecute = false;
            decode.RedirectStandardOutput = true;
            // UTF-8 on both the Python and the .NET side keeps the Chinese subject and body
            // intact.
            decode.StandardOutputEncoding = Encoding.UTF8;
            decode.EnvironmentVariables["PYTHONIOENCODING"] = "utf-8";
            using (Process python = Process.Start(decode))
            {
                string[] mail = python.StandardOutput.ReadToEnd().Split('\n');
                // TrimEnd strips the line end that follows the body text.
                Assert.Equal(new[] { "owner@example.com", "关于张三顾客的定餐邮件", "宫保鸡丁 两份" }, new[] { mail[0], mail[1], mail[2].TrimEnd() });
            }
        }
    }
}
