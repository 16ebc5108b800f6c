/*
 * Admin page that lists all users in a Telerik grid and assigns the role chosen in a drop-down to
 * every selected user at once.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using Calletor;
using CytaRen.Common;
using Telerik.Web.UI;

namespace CytaRen.Admin
{
    public partial class SetUserAsAdminstrator : System.Web.UI.Page
    {
        private DateTime sDate = DateTime.MinValue;
        private DateTime eDate = DateTime.MinValue;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Roles are bound only on first load so the chosen role survives postbacks.
            if (!IsPostBack)
                BindDDL();
        }

        protected void radGridAll_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            ReportFuncs dt = new ReportFuncs();             
            DataTable dt2 = dt.GetReportAllUser();
            radGridAll.DataSource = dt2;            
        }

        public void BindDDL()
        {
            ReportFuncs dt = new ReportFuncs();
            DataTable dt2 = dt.GetReportAllRoles();
            ddlRoles.DataSource = dt2;
            ddlRoles.DataTextField = "RoleName";
            ddlRoles.DataValueField = "RoleID";
            ddlRoles.DataBind();

            }

        protected void imgbtnSave_click(object sender, EventArgs e)
        {
            try
            {
                string user = string.Empty;
                string role = ddlRoles.SelectedValue;
                foreach (GridItem item in this.radGridAll.SelectedItems)
                {
                    // Builds a comma-separated list from each selected row's UserID data key; e.g.
                    // users 5 and 9 give "5,9," before the trailing comma is removed.
                    user += ((Hashtable)this.radGridAll.MasterTableView.DataKeyValues[item.ItemIndex])["UserID"].ToString() + ",";
                }
                // With no rows selected the string is empty and Remove throws; the catch below
                // discards the exception, so no role is updated and no message is shown.
                user = user.Remove(user.Length - 1);
                TblComment.Updaterole(user, role);
            }   
         
             catch (Exception)
        {

        }
        }
    }
}
