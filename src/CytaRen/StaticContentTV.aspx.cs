/*
 * Lets a user edit the contact-us text in a RadEditor. On first load the editor is filled from the
 * ContactUsText column of SqlDataSource1. The image button saves the editor content through
 * Calletor.RfController.AdminChangeContactUS and reports the returned code in lblResult.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

namespace CytaRen
{
    public partial class StaticContentTV : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                DataView dvContactUS = (DataView)SqlDataSource1.Select(DataSourceSelectArguments.Empty);
                // Each row overwrites the editor, so the last row wins; with no rows the editor
                // content is not set here.
                foreach (DataRowView dr in dvContactUS)
                {
                    RadEditorContactUS.Content = dr["ContactUsText"].ToString();
                }
                
            }
        }
        protected void btnContactUs_Click(object sender, ImageClickEventArgs e)
        {
            int val = 0;
            val = Calletor.RfController.AdminChangeContactUS(RadEditorContactUS.Content);
            // Only 1 and -1 produce a message; any other return leaves lblResult unchanged.
            if (val == 1)
            {
                lblResult.Text = "Text has been changed successfully.";
                lblResult.ForeColor = System.Drawing.Color.Green;
                lblResult.Visible = true;
            }
            else if (val == -1)
            {
                lblResult.Text = "Sorry there was some problem. Please try after some times";
                lblResult.ForeColor = System.Drawing.Color.Red;
                lblResult.Visible = true;
            }
        }
    }
}
