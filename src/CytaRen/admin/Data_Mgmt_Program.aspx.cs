/*
 * Admin grid over programs. The grid pulls its rows on demand from the VProgram view, and each
 * delete removes one Program by its ProgramCode key and then rebinds.
 */
using System;
using System.Collections;
using System.Data;
using Artem.Web.UI.Controls;
using Telerik.Web.UI;
using SubSonic;
using Calletor;

namespace CytaRen.Admin
{
    public class Data_Mgmt_Program : BasePage
    {
        #region UI ControlS

        protected Telerik.Web.UI.RadCodeBlock RadCodeBlock1;
        protected RadAjaxPanel radPanel;
        protected Telerik.Web.UI.RadGrid radGrid;

        #endregion

        #region Events
        
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void radGrid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            // Selects every column plus LastModifiedDate, which SQL CONVERT style 101 formats as
            // mm/dd/yyyy text, with rows sorted by ProgramName.
            DataTable dt = VProgram.Query().SetSelectList("*, CONVERT(VARCHAR, DateModified, 101) AS LastModifiedDate ").ORDER_BY("ProgramName").ExecuteDataSet().Tables[0];
            radGrid.DataSource = dt;
        }

        protected void radGrid_DeleteCommand(object source, GridCommandEventArgs e)
        {
            // Reads the key from DataKeyValues, so "ProgramCode" must be listed in the grid's
            // DataKeyNames or the lookup fails.
            string id = ((Hashtable)radGrid.MasterTableView.DataKeyValues[e.Item.ItemIndex])["ProgramCode"].ToString();
            try
            {
                Program.Delete(id);
            }
            catch
            {
                // Any exception from the delete gets this one message about child records,
                // whatever its actual cause.
                CytaRen.Common.AjaxFuncs.MsgBox(this, "Failed to delete this record, because related data (child records) exists in other tables");
            }
            // Rebinds whether or not the delete succeeded, so the grid shows the current table
            // state.
            radGrid.Rebind();
        }

        #endregion

    }
}
