/*
 * Code-behind for an admin page that derives from Calletor.BasePage; its own Page_Load is empty
 * and adds no logic.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Calletor;
using CytaRen.Common;

using System.Security.AccessControl;

namespace CytaRen.Admin
{
    public partial class Admin_Data_Mgmt : Calletor.BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

    }
}
