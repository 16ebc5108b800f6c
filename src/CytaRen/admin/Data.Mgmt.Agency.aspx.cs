/*
 * Lists agencies in a Telerik grid with a formatted modification date, deletes a row by its
 * AgencyID key, shows a message when deletion fails, then reloads the grid.
 */
using System;
using System.Data;
using CytaRen.Common;
using Telerik.Web.UI;
using SubSonic;

namespace CytaRen.Admin
{
    public partial class Data_Mgmt_Agency : Calletor.BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void radGrid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            // CONVERT style 101 turns DateModified into mm/dd/yyyy text in an extra
            // LastModifiedDate column.
            DataTable dtbl = Calletor.Agency.Query().SetSelectList("*, CONVERT(VARCHAR, DateModified, 101) AS LastModifiedDate ").ExecuteDataSet().Tables[0];
            radGrid.DataSource = dtbl;
        }
        protected void radGrid_DeleteCommand(object source, GridCommandEventArgs e)
        {
            // AgencyID must be among the grid's data keys for this lookup.
            string vAgencyCode = radGrid.MasterTableView.DataKeyValues[e.Item.ItemIndex]["AgencyID"].ToString();
            try
            {
                Calletor.Agency.Delete(vAgencyCode);
            }
            catch
            {
                AjaxFuncs.MsgBox(this, "Failed to delete this record, because related data (child records) exists in other tables");
            }

            // Rebinding runs after success or failure and triggers NeedDataSource again.
            radGrid.Rebind();
        }
    }
}
