/*
 * On load, runs the page's SqlDataSource update command, signs out the current user by ID, and
 * then redirects to the site's default page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


using CytaRen.Common;

namespace CytaRen
{
    public partial class Logout : Calletor.BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SqlDataSource1.Update();
            AppUser.SignOut(AppUser.CurrUserID);
            Response.Redirect("~/default.aspx");
        }
    }
}
