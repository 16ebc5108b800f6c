/*
 * Admin grid page for planning data. The top level lists planning upload dates. A delete either
 * removes one PlanningLog row or clears all planning data, depending on which grid table raised
 * the command.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

using SubSonic;
using Telerik.Web.UI;
using CytaRen.Common;
using Calletor;
using Calletor.Common;

namespace CytaRen.Admin
{
    public partial class Data_Mgmt_planning : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void radGrid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            DataTable dt = ReadOnlyRecord<PlanningLog>.Query().DISTINCT().SetSelectList("DateAdded").ORDER_BY("DateAdded").ExecuteDataSet().Tables[0];
            // Clone copies the columns without rows, and the loop imports only index 0. The grid
            // therefore shows just the earliest DateAdded; for example, three distinct dates yield
            // one row.
            DataTable dtPlanning = dt.Clone();

            if (dt.Rows.Count > 0)
            {
                for (int rowCnt = 0; rowCnt < 1; rowCnt++)
                {
                    dtPlanning.ImportRow(dt.Rows[rowCnt]);
                }
            }

            radGrid.DataSource = dtPlanning;
        }
        protected void radGrid_DeleteCommand(object source, GridCommandEventArgs e)
        {
            // Rows from the table bound to sqlDSPlanning delete a single PlanningLog by its key. A
            // delete from any other table calls DeleteAllPlanning.
            if  (e.Item.OwnerTableView.DataSourceID == "sqlDSPlanning")
            {
                string pCode = ((System.Collections.Hashtable)e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex])["PlanningLogID"].ToString();

                try
                {
                    ActiveRecord<PlanningLog>.Delete(pCode);
                }
                catch
                {
                    AjaxFuncs.MsgBox(this, "Failed to delete this record, because related data (child records) exists in other tables");
                }
            }
            else
            {
                
                try
                {
                    RfController.DeleteAllPlanning();
                }
                catch
                {
                    AjaxFuncs.MsgBox(this, "Failed to delete this record, because related data (child records) exists in other tables");
                }

                // The grid is rebound only after the delete-all path.
                radGrid.Rebind();
            }
            
        }

    }
}
