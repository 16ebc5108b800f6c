/*
 * Sends HTML email through an SMTP server whose host, port and SSL switch come from the
 * application settings. SendActivationEmail loads an HTML template from the site's emails folder
 * and hands it to SendSimpleMail. SendSimpleMail appends an unsubscribe footer and builds the
 * message with the configured application name as the sender's display name. It then adds any
 * attachments and sends the message. Sender and link addresses are read once into static fields
 * when the class is first used.
 */
using System;
using System.Configuration;
using System.Net.Mail;
using System.IO;
using System.Web;

namespace Calletor
{
    public class SiteMail
    {
        /// <summary>
        /// Each setting is read once, when the class is first touched. A missing key makes ToString
        /// fail on null inside the type initializer, and every later use of SiteMail then throws
        /// TypeInitializationException.
        /// </summary>
        private static string AppPath = ConfigurationManager.AppSettings["AppPath"].ToString();
        private static string AppName = ConfigurationManager.AppSettings["AppName"].ToString();
        private static string AdminEmail = ConfigurationManager.AppSettings["AdminEmail"].ToString();
        private static string NoReplyEmail = ConfigurationManager.AppSettings["NoReplyEmail"].ToString();
        private static string AccountsEmail = ConfigurationManager.AppSettings["AccountsEmail"].ToString();
        private static string SalesEmail = ConfigurationManager.AppSettings["SalesEmail"].ToString();

        /// <summary>
        /// Sends the template's HTML unchanged to email, with the configured admin address as
        /// sender. Returns false when SendSimpleMail throws.
        /// </summary>
        public static bool SendActivationEmail(int uid, string pwd, string email, bool firstActivation)
        {
            string title = AppName + " Activation Email";
            string fromEmail = AdminEmail;

            // This read is outside the try, so a missing template, or a call with no current HTTP
            // request, throws to the caller instead of returning false.
            string message = File.ReadAllText(HttpContext.Current.Server.MapPath("~/emails/signup-activation-mail.htm"));

            try
            {
                SiteMail.SendSimpleMail(fromEmail, email, title, message, null);
                return true;
            }
            catch
            {
                return false;
            }


        }

        /// <summary>
        /// Returns true after a successful send and never returns false. A send failure is rethrown
        /// as a new Exception that carries only the original message text, and bad addresses throw
        /// before the try.
        /// </summary>
        public static bool SendSimpleMail(string fromAccount, string toAccount, string title, string msg, Attachment[] attachments)
        {
            // The footer is added to every message and links to unsubscribe.aspx under the
            // configured AppPath.
            msg += "<br /><br /><hr size=1 /><br />If you no longer want to recieve this email, please <a href='" + AppPath + "/unsubscribe.aspx'><u>click here to unsubscibe from this email</u></a>.";

            string smtpHost = ConfigurationManager.AppSettings["SMTPHost"].ToString();
            // SMTP settings are read on each call, not cached. SMTPPort must parse as an integer
            // when the client is created.
            string smtpPort	= ConfigurationManager.AppSettings["SMTPPort"].ToString();
            string smtpEnableSSL = ConfigurationManager.AppSettings["SMTPSSL"].ToString();

            MailAddress to	= new MailAddress(toAccount);

            MailAddress from = new MailAddress(fromAccount, AppName);
            MailMessage mail = new MailMessage(from, to);

            mail.Subject = title;
            mail.Body = msg;
            mail.IsBodyHtml = true;
            mail.Priority = MailPriority.Normal;

            if (attachments != null)
            {
                foreach (Attachment f in attachments)
                {
                    mail.Attachments.Add(f);
                }
            }


            SmtpClient smtp = new SmtpClient(smtpHost, Convert.ToInt32(smtpPort));
            smtp.DeliveryMethod = SmtpDeliveryMethod.Network;

            // Only the exact lowercase string "true" turns SSL on; "True" or "1" leaves it off.
            if (smtpEnableSSL == "true")
            {
                smtp.EnableSsl = true;
            }


            try
            {
                smtp.Send(mail);
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("Email not sent | Reason: [" + ex.Message + "]");
            }

        }
    }
}
