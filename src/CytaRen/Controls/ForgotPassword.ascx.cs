/*
 * Hosts a PasswordRecovery control whose SendingMail handler leaves the outgoing mail message
 * unchanged.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CytaRen.Controls
{
    public partial class ForgotPassword : System.Web.UI.UserControl
    {
        protected void pwdRecovery_SendingMail(object sender, MailMessageEventArgs e)
        {
        }

    }
}
