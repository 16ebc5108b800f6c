/*
 * Code-behind for the admin default page. Its load handler is empty, so the page's markup alone
 * decides what it shows.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


namespace CytaRen.Admin
{
    public partial class Default : Calletor.BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
