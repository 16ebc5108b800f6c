/*
 * Code-behind for an admin page that lists categories in a Telerik RadGrid and deletes them. The
 * grid pulls its rows from the VCategory view on each NeedDataSource event. The delete handler
 * removes one Category by the row's key and then rebinds so the list shows the change.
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

using Telerik.Web.UI;



using System.Transactions; 

namespace CytaRen.Admin
{
	public partial class Data_Mgmt_Category : Calletor.BasePage
	{
		protected void Page_Load(object sender, EventArgs e)
		{

		}

		protected void radGrid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
		{
            // Selects all view columns plus LastModifiedDate, formatted by SQL Server's CONVERT
            // style 101 as mm/dd/yyyy.
            DataTable dt = Calletor.VCategory.Query()
                            .SetSelectList("*, CONVERT(VARCHAR, DateModified, 101) AS LastModifiedDate ")
                            .ExecuteDataSet().Tables[0];
			radGrid.DataSource = dt; 
		}

		#region delete command
		protected void radGrid_DeleteCommand(object source, GridCommandEventArgs e)
		{
            // The key comes from the grid's DataKeyValues for the clicked row, so CategoryID
            // must stay listed in the grid's DataKeyNames.
            string catid = ((Hashtable)radGrid.MasterTableView.DataKeyValues[e.Item.ItemIndex])["CategoryID"].ToString(); 

			// Any exception, not only a related-record conflict, shows the same message, and
			// Rebind runs either way.
			try 
            {
                Calletor.Category.Delete(catid); 
			}
            catch
            {
				CytaRen.Common.AjaxFuncs.MsgBox(this, "Failed to delete this record, because related data (child records) exists in other tables"); 
			}
			radGrid.Rebind();									     
		}
		#endregion
	}
}
