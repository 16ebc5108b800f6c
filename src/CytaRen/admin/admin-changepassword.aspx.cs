/*
 * Changes the signed-in admin's password and sends a notification email. The click handler takes
 * the membership user's provider key and the trimmed current and new passwords, and asks
 * RfController.AdminChangePassword for a result code. On 1 it shows success and calls SendEmail;
 * on -1 it reports a wrong current password. SendEmail builds an HTML message from configuration
 * values and sends it over SMTP.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Net.Mail;

using CytaRen.Common;

using Calletor;
using SubSonic;

namespace CytaRen.admin
{
    public partial class admin_changepassword : System.Web.UI.Page
    {
        /// <summary>
        /// Read once when the class is first used; a missing AppName or AdminEmail setting makes
        /// ToString throw, and the class then fails to initialise.
        /// </summary>
        private static string AppName = ConfigurationManager.AppSettings["AppName"].ToString();
        private static string AdminEmail = ConfigurationManager.AppSettings["AdminEmail"].ToString();
        
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                lblResult.Visible = false;
            }
        }

        protected void btnChangePassword_Click(object sender, ImageClickEventArgs e)
        {
            string adminUserID = string.Empty;
            string currentpassword = string.Empty;
            string newpassword = string.Empty;
            int result = 0;

            MembershipUser user = Membership.GetUser();
            // With no signed-in user the ID stays empty, so no change is attempted, result stays 0
            // and no message is shown.
            if (user != null)
            {
                adminUserID = user.ProviderUserKey.ToString();
            }

            // Both passwords are trimmed before the call. The confirm box is compared only by the
            // page's validators, not here.
            currentpassword = this.tbCurrentPassword.Text.Trim();
            newpassword = this.tbNewPassword.Text.Trim();

            if (adminUserID != "")
            {
                result = RfController.AdminChangePassword(adminUserID, currentpassword, newpassword);
            }

            // Any code other than 1 or -1 leaves the label as it was.
            if (result == 1)
            {
                this.lblResult.Text = "Password has been changed successfully.";
                this.lblResult.ForeColor = System.Drawing.Color.Green;
                this.lblResult.Visible = true;

                // Runs only after the change has succeeded, so an email failure surfaces as an
                // exception even though the password is already changed.
                SendEmail();
            }
            else if (result == -1)
            {
                this.lblResult.Text = "Invalid Current Password.";
                this.lblResult.ForeColor = System.Drawing.Color.Red;
                this.lblResult.Visible = true;
            }
        }


        private void SendEmail()
        {
                // A single fixed recipient; the comma branch below applies only when this holds a
                // comma-separated list.
                string _MailTo = "password.notice@mailbox.example";

                // Not null here, because SendEmail is called only after a successful change for a
                // signed-in user.
                MembershipUser user = Membership.GetUser();
                string Body = "<br /><br /><hr size=1 /><br />Hi " + user.UserName +  ",<br /><br />Username: " + user.UserName + "<br />Your password has been changed.";
                string Subject = AppName + " Admin Password Changed";
                String Host = ConfigurationManager.AppSettings["SMTPHost"].ToString();
                String Port = ConfigurationManager.AppSettings["SMTPPort"].ToString();
                String SSL = ConfigurationManager.AppSettings["SMTPSSL"].ToString();
                string MailFrom = AdminEmail;

                // Instantiate a new MailMessage
                MailMessage _Mail = new MailMessage();
                // Set the sender address of the mail message
                _Mail.From = new MailAddress(MailFrom);
                

                // multiple email, separated by comma
                if (_MailTo.Contains(","))
                {
                    // Splitting "a,,b" yields an empty middle entry, which is skipped; the other
                    // entries are added as recipients.
                    string[] EmailList = _MailTo.Split(',');
                    for (int i = 0; i < EmailList.Length; i++)
                    {
                        if (EmailList[i] == "," || EmailList[i] == "")
                        {
                            //do nothing
                        }
                        else
                        {
                            _Mail.To.Add(new MailAddress(EmailList[i].Replace(",", "")));
                        }
                    }
                }
                else
                {
                    _Mail.To.Add(new MailAddress(_MailTo));
                }


                // Set the subject of the mail message
                _Mail.Subject = Subject;
                // Set the body of the mail message
                _Mail.Body = Body;
                // Set the format of the mail message body as HTML
                _Mail.IsBodyHtml = true;

                // Instantiate a new instance of SmtpClient
                SmtpClient _SmtpClient = new SmtpClient(Host, Convert.ToInt32(Port));
                _SmtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                // SSL is turned on only for the exact lowercase string true; any other value
                // leaves the client's default.
                if (SSL == "true")
                {
                    _SmtpClient.EnableSsl = true;
                }
          
                try
                {
                    //Send the mail message
                    _SmtpClient.Send(_Mail);
                }
                catch (Exception ex)
                {
                    // The SMTP error reaches the caller only as text inside the new exception's
                    // message.
                    throw new Exception("Email not sent | Reason: [" + ex.Message + "]");
                }
        }
    }   
}
