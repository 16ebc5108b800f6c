/*
 * Admin grid page that lists every Visibility record and deletes one at a time by its
 * VisibilityCode key.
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
    public partial class Data_Mgmt_OD_Visibility : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void radGrid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            // Returns all table columns plus LastModifiedDate, which is DateModified formatted by
            // SQL Server CONVERT style 101 (mm/dd/yyyy).
            DataTable dtPlanning = ReadOnlyRecord<Calletor.Visibility>.Query().SetSelectList("*, CONVERT(VARCHAR, DateModified, 101) AS LastModifiedDate ").ExecuteDataSet().Tables[0];

            radGrid.DataSource = dtPlanning;
        }
        protected void radGrid_DeleteCommand(object source, GridCommandEventArgs e)
        {
            string pCode = ((System.Collections.Hashtable)radGrid.MasterTableView.DataKeyValues[e.Item.ItemIndex])["VisibilityCode"].ToString();

            // Any delete error is shown as the child-records message, whatever its cause. The grid
            // is rebound either way.
            try
            {
                ActiveRecord<Calletor.Visibility>.Delete(pCode);
            }
            catch
            {
                AjaxFuncs.MsgBox(this, "Failed to delete this record, because related data (child records) exists in other tables");
            }

            radGrid.Rebind();
        }

    }
}
