/*
 * On every load, including the first, copies each control's raw posted form value, looked up by
 * the control's UniqueID, back into that control's Text.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace CytaRen.UserControl
{
    public partial class timeBand : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Keep the value that has been entered
            txtFirstName.Text = Request.Form[txtFirstName.UniqueID];
            txtLastName.Text = Request.Form[txtLastName.UniqueID];

            ddlTimeBand1.Text = Request.Form[ddlTimeBand1.UniqueID];
        }
    }
}
