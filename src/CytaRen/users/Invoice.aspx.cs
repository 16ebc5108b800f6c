/*
 * Shows a Telerik RadGrid and, on the first render only, expands the top master row so its detail
 * rows are visible.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Web.Services;
using Telerik.Web.UI;


namespace CytaRen.Users
{
    public partial class Invoice :  Calletor.BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void radGrid_PreRender(object sender, EventArgs e)
        {
            // Limited to the first load so a row the user later collapses is not forced open again
            // on postback.
            if(!Page.IsPostBack)
            {
                if(radGrid.MasterTableView.Items.Count > 0)
                {
                  radGrid.MasterTableView.Items[0].Expanded = true;
                }
            }
           
        }
    }
}
