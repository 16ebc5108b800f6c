/*
 * Admin grid page for advertisers. The Telerik grid asks for its rows through NeedDataSource and
 * deletes a row by its AdvertiserID key. A failed delete shows a message box, and the grid is
 * rebound in either case.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace CytaRen.Admin
{
    public partial class Data_Mgmt_Advertiser : Calletor.BasePage
    {
        
        #region OnNeedDataSource Handlers
        protected void radGrid_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
        {
            // Adds a LastModifiedDate column: SQL Server style 101 formats DateModified as
            // mm/dd/yyyy text.
            DataTable dt = SubSonic.ReadOnlyRecord<Calletor.Advertiser>.Query()
                .SetSelectList("*, CONVERT(VARCHAR, DateModified, 101) AS LastModifiedDate")
                .ExecuteDataSet().Tables[0];
            radGrid.DataSource = dt;
        }

        protected void radGrid_DeleteCommand(object source, Telerik.Web.UI.GridCommandEventArgs e)
        {
            // The item index selects the row's key from the master table's DataKeyValues.
            string vID = radGrid.MasterTableView.DataKeyValues[e.Item.ItemIndex]["AdvertiserID"].ToString();
            try
            {
                Calletor.Advertiser.Delete(vID);
            }
            catch
            {
                // Any exception from the delete is reported with this one foreign-key message.
                Common.AjaxFuncs.MsgBox(this, "Failed to delete this record, because related data (child records) exists in other tables");
            }
            // Rebind the grid
            radGrid.Rebind();
        }
        #endregion
        
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
