/*
 * Admin page that lists news templates whose name starts with the search text and lets each row be
 * deleted. Searching and deleting both rebind gvNewsTemplates through sqlDS with the same prefix
 * LIKE query and a bound parameter. A delete that throws shows the exception message and leaves
 * the grid as it was.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Calletor;

namespace CytaRen.admin
{
    public partial class news_template_list : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Cleared on every request so a status message shows only once.
            lblMsg.Text = "";
        }
        protected void btnSearch_Click(object sender, ImageClickEventArgs e)
        {
            sqlDS.SelectCommand = "SELECT * FROM NewsTemplate WHERE TemplateName LIKE @TemplateName + '%' ORDER BY TemplateName";
            sqlDS.SelectParameters.Clear();
            Parameter templateName = new Parameter("TemplateName", TypeCode.String, tbTemplateName.Text.Trim());
            // Keeping an empty search as '' rather than null makes the pattern '%' and matches
            // every template; a null would make the whole pattern null and match nothing.
            templateName.ConvertEmptyStringToNull = false;
            sqlDS.SelectParameters.Add(templateName);
            gvNewsTemplates.DataBind();
        }
        protected void gv_Delete(object sender, CommandEventArgs e)
        {
            string key = e.CommandArgument.ToString();
            try
            {
                NewsTemplate.Delete(key);
                lblMsg.Text = "News Template deleted successfully<br><br>";

                // Re-applies the current search so the grid drops the deleted row while keeping
                // the user's filter.
                sqlDS.SelectCommand = "SELECT * FROM NewsTemplate WHERE TemplateName LIKE @TemplateName + '%' ORDER BY TemplateName";
                sqlDS.SelectParameters.Clear();
                Parameter templateName = new Parameter("TemplateName", TypeCode.String, tbTemplateName.Text.Trim());
                templateName.ConvertEmptyStringToNull = false;
                sqlDS.SelectParameters.Add(templateName);
                gvNewsTemplates.DataBind();
            }
            catch (Exception ex)
            {
                lblMsg.Text = "Failed to delete. [" + ex.Message + "] ";
            }
        }
    }
}
