using System;
using System.Text;
using System.Web.Configuration;
using System.Net;
using System.Net.Mail;
using System.Threading;

namespace WebConvert
{
    public class SendEmail
    {
        private delegate void FinishSend(string arg);
        private static event FinishSend finishSend;

        public static void SendEmailTxt(string title, string body)
        {
            // Each call sets up its own client and hands it to its background send with the message.
            SmtpClient sender = new SmtpClient();
            sender.DeliveryMethod = SmtpDeliveryMethod.Network;

            // MailHost must hold at least five comma-separated fields in this order: host, port,
            // user name, password, sender address; fewer fields throw IndexOutOfRangeException
            // here.
            string[] mailValue = WebConfigurationManager.AppSettings["MailHost"].Split(new char[] { ',' });
            sender.Host = mailValue[0];
            sender.Port = int.Parse(mailValue[1]);
            sender.Credentials = new NetworkCredential(mailValue[2], mailValue[3]);

            MailMessage message = new MailMessage();
            message.BodyEncoding = Encoding.UTF8;
            message.SubjectEncoding = Encoding.UTF8;
            message.IsBodyHtml = false;
            message.Subject = "关于"+title+"顾客的定餐邮件";
            message.Body = body;
            message.From = new MailAddress(mailValue[4]);
            message.To.Add(WebConfigurationManager.AppSettings["MailClient"]);

            // The handler is added once; the event is never raised in the shown code.
            if (finishSend == null)
                finishSend += new FinishSend(SendEmail_finishSend);
            try
            {
                Thread sendThread = new Thread(new ParameterizedThreadStart(Send));
                sendThread.IsBackground = true;
                // The send runs on a background thread, so failures there are not caught by this
                // try block; Send catches them itself.
                sendThread.Start(new object[] { sender, message });
            }
            catch (Exception ex)
            {
                JScript.JsAlert(ex.Message);
            }
        }
        /// <summary>
        /// Expects the SmtpClient and the MailMessage passed by SendEmailTxt, and disposes both.
        /// </summary>
        private static void Send(object arg)
        {
            object[] args = (object[])arg;
            try
            {
                using (SmtpClient sender = (SmtpClient)args[0])
                using (MailMessage MyMessage = (MailMessage)args[1])
                {
                    sender.Send(MyMessage);
                }
            }
            catch (Exception)
            {
                // The page has already been sent, so a failed send can't be shown there; it must
                // not end the process either.
            }
        }
        private static void SendEmail_finishSend(string arg)
        {
            JScript.JsAlert(arg);
        }
    }
}
