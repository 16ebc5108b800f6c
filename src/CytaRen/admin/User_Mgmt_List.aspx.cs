/*
 * Lists accounts with the "user" or "advanced user" role in a Telerik grid and lets an
 * administrator delete them. The "cid" query value is stored in a hidden field on first load, so
 * later grid callbacks keep the company filter; "0" means every company. The grid pulls rows
 * through radGrid_NeedDataSource, and the delete handler removes a record and then forces a
 * rebind, which calls it again.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using Calletor;
using CytaRen.Common;
using SubSonic;
using Telerik.Web.UI;

namespace CytaRen.Admin
{
    public class User_Mgmt_List : Calletor.BasePage
    {
        protected Telerik.Web.UI.RadCodeBlock RadCodeBlock1;
        protected Telerik.Web.UI.RadAjaxPanel pnlUpdate;
        protected HiddenField hdnCompanyID;
        protected RadGrid radGrid;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack) 
            {
                hdnCompanyID.Value = Utility.GetRequestedVal("cid", "0");
            }
        }

        #region radGrid Events
        /// <summary>
        /// Fetch Grid Recprds
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        protected void radGrid_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
        {
            DataTable dt;
            if (hdnCompanyID.Value == "0")
            {
                // No company filter here; the date columns are also returned as text in SQL Server
                // style 101, which is mm/dd/yyyy.
                dt = VSiteUser.Query().SetSelectList("*, CONVERT(VARCHAR, DateAdded, 101) AS LastModifiedDate, CONVERT(VARCHAR, ValidTo, 101) AS ValidToDate, CONVERT(VARCHAR, ValidFrom, 101) AS ValidFromDate").WHERE("RoleName", "user").OR("RoleName", "advanced user")
                    .ORDER_BY("UserName")
                    .ExecuteDataSet().Tables[0];
            }
            else
            {
                // The company code is added to each role condition so that both roles are limited
                // to the chosen company.
                dt = VSiteUser.Query().SetSelectList("*, CONVERT(VARCHAR, DateAdded, 101) AS LastModifiedDate, CONVERT(VARCHAR, ValidTo, 101) AS ValidToDate, CONVERT(VARCHAR, ValidFrom, 101) AS ValidFromDate").WHERE("RoleName", "user")
                        .AND("CompanyCode", hdnCompanyID.Value)
                        .OR("RoleName", "advanced user")
                        .AND("CompanyCode", hdnCompanyID.Value)
                        .ORDER_BY("UserName")
                        .ExecuteDataSet().Tables[0];
            }

            radGrid.DataSource = dt;
        }

        /// <summary>
        /// Delete User
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        protected void radGrid_DeleteCommand(object source, Telerik.Web.UI.GridCommandEventArgs e)
        {
            string id = ((Hashtable)radGrid.MasterTableView.DataKeyValues[e.Item.ItemIndex])["SiteUserID"].ToString();
            try
            {
                // The record is loaded before the delete so the populated object can still be
                // passed to AppUser.DeleteSiteUser afterwards.
                var user = new SiteUser(id);
                ActiveRecord<SiteUser>.Delete(id);
                AppUser.DeleteSiteUser(user);
            }
            catch
            {

                // Any exception from the load or from either delete step ends here.
                AjaxFuncs.MsgBox(this, "Failed to delete this record, because related data (child records) exists in other tables");
            }
            // Runs whether or not the delete worked.
            radGrid.Rebind();
            
        }
        #endregion
    }
}
