/*
 * Loads the contact-us text through the page's SqlDataSource on the first request and shows it in
 * a label.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Transactions;
using System.Data.SqlClient;
using System.Data.Common;
using Calletor;
using SubSonic;

namespace CytaRen
{
    public class Contact : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Label lblContactUsDetails;
        protected System.Web.UI.WebControls.SqlDataSource SqlDataSource1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                DataView dsView = (DataView)SqlDataSource1.Select(DataSourceSelectArguments.Empty);
                // Each row overwrites the label, so the ContactUsText of the last row returned is
                // what shows; if the view is empty, the label keeps its markup text.
                foreach (DataRowView dv in dsView)
                {
                    lblContactUsDetails.Text = dv["ContactUsText"].ToString();
                }
            }
        }
    }
}
