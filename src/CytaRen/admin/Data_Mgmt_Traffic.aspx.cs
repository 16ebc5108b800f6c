/*
 * Admin page for clearing traffic log data: the grid's master table shows traffic dates, and its
 * detail table, bound to sqlDSTraffic, shows single records. Deleting a detail row removes that
 * one TblTrafficLog record, and deleting a master row removes all traffic records.
 */
using System;
using System.Data;

using Telerik.Web.UI;

using Calletor;
using CytaRen.Common;
using SubSonic;

namespace CytaRen.Admin
{
    public partial class Data_Mgmt_Traffic : System.Web.UI.Page
    {
        #region "Methods"

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void radGrid_NeedDataSource(Object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
        {
            DataTable dt = ReadOnlyRecord<TblTrafficLog>.Query().DISTINCT()
                .SetSelectList("DateAdded")
                .ORDER_BY("DateAdded")
                .ExecuteDataSet().Tables[0];

            // Only the first row of the ascending list, the earliest DateAdded, is copied into a
            // clone with the same columns, so the grid shows one row at most and an empty result
            // gives an empty table.
            DataTable newDt = dt.Clone();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < 1; i++)
                {
                    newDt.ImportRow(dt.Rows[i]);
                }
            }
            radGrid.DataSource = newDt;
        }

        protected void radGrid_DeleteCommand(object source, GridCommandEventArgs e)
        {
            // if it is sqlDSTraffic
            if (e.Item.OwnerTableView.DataSourceID == "sqlDSTraffic")
            {
                string dataKeyValue = e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["TrafficLogID"].ToString();
                try
                {
                    ActiveRecord<TblTrafficLog>.Delete(dataKeyValue);
                }
                catch
                {
                    AjaxFuncs.MsgBox(this, "Failed to delete this record, because related data (child records) exists in other tables");
                }
            }
            else // if it is Group by table
            {
                // deleting all traffic records
                try
                {
                    // Removes all traffic, not just the rows of the selected date.
                    RfController.DeleteAllTraffic();
                }
                catch
                {
                    AjaxFuncs.MsgBox(this, "Failed to delete this record, because related data (child records) exists in other tables");
                }
                radGrid.Rebind();
            }
        }

        #endregion

    }// end of Class
}// end of Namespace
