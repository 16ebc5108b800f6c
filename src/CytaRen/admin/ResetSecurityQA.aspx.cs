/*
 * Page code-behind whose Page_Load takes no action; its designer part declares only the HtmlForm
 * form1.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using CytaRen.Common;

namespace CytaRen.admin
{
    public partial class ResetSecurityQA : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
    }
}
