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
        private static SmtpClient sender;

        public static void SendEmailTxt(string title, string body)
        {
            // The client is a static field replaced on every call, so a background send can run on
            // a client set up by a later call.
            sender = new SmtpClient();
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

            // This adds one more handler on every call and the event is never raised in the shown
            // code.
            finishSend += new FinishSend(SendEmail_finishSend);
            try
            {
                Thread sendThead = new Thread(new ParameterizedThreadStart(Send));
                sendThead.IsBackground = true;
                // The send runs on a background thread, so failures there are not caught by this
                // try block.
                sendThead.Start(message);
            }
            catch (Exception ex)
            {
                JScript.JsAlert(ex.Message);
            }
        }
        /// <summary>
        /// Expects the MailMessage passed by SendEmailTxt.
        /// </summary>
        private static void Send(object arg)
        {
            MailMessage MyMessage = (MailMessage)arg;
            sender.Send(MyMessage);
        }
        private static void SendEmail_finishSend(string arg)
        {
            JScript.JsAlert(arg);
        }
    }
}
