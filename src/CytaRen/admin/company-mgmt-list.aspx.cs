/*
 * Lists all companies in a grid and limits changes by the session role. A missing role sends the
 * user to the login page. The "advanced user" role gets a dead add link, a hidden delete column
 * and a delete handler that returns before deleting.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using CytaRen.Common;

using Calletor;
using SubSonic;
using Telerik.Web.UI;

namespace CytaRen.Admin
{
    public partial class Company_Mgmt_List : Calletor.BasePage
    {
        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["UserRole"] != null)
            {
                if (Session["UserRole"].ToString() == "advanced user")
                {
                    aAddNewClients.HRef = "javascript:void(0);";
                }
                else
                {
                    aAddNewClients.HRef = "company-mgmt-addedit.aspx";
                }
            }
            else
                Response.Redirect("../login.aspx");
        }

        protected void radGrid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            Query q = Company.Query();
            // CONVERT style 101 formats the three dates as mm/dd/yyyy text for display, and rows
            // are ordered by company name.
            DataTable oDt = q.SetSelectList("*, CONVERT(VARCHAR, DateAdded, 101) AS LastModifiedDate, CONVERT(VARCHAR, ValidTo, 101) AS ValidToDate, CONVERT(VARCHAR, ValidFrom, 101) AS ValidFromDate").ORDER_BY("CompanyName").ExecuteDataSet().Tables[0];

            radGrid.DataSource = oDt;
           
        }

        protected void radGrid_DeleteCommand(object source, GridCommandEventArgs e)
        {
            // The role is checked again here, so hiding the column is not the only thing that
            // stops deletes by advanced users.
            if (Session["UserRole"] == null || Session["UserRole"].ToString() == "advanced user")
                return;
           
            // CompanyCode is the master view's data key; a failed delete shows a message and the
            // grid still rebinds.
            string gridID = radGrid.MasterTableView.DataKeyValues[e.Item.ItemIndex]["CompanyCode"].ToString();
            try
            {
                Company.Delete(gridID);
            }
            catch
            {
                AjaxFuncs.MsgBox(this, "Failed to delete this record, because related data (child records) exists in other tables");
            }
            radGrid.Rebind();
        }

        protected void radGrid_PreRender(object sender, EventArgs e)
        {
            // Page_Load redirects when the role is missing, and Response.Redirect ends the request
            // before PreRender, so the session value is set here.
            if (Session["UserRole"].ToString() == "advanced user")
            {
                radGrid.MasterTableView.GetColumn("btnDelete").Display = false;
            }
        }

        #endregion
    }
}
