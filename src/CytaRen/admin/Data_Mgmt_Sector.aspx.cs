/*
 * Admin page that shows Sector rows in a hierarchical grid whose nested tables use sqlDSSubSec and
 * sqlDSCat. A delete removes the record from whichever level the command came from.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;

using System.Transactions;
using SubSonic;
using CytaRen.Common;
using Calletor;

namespace CytaRen.Admin
{
	public partial class Data_Mgmt_Sector : Calletor.BasePage
	{
		protected void Page_Load(object sender, EventArgs e)
		{

		}

		protected void radGrid_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
		{
			// Same select as the other data pages plus DISTINCT; LastModifiedDate is DateModified
			// as style 101 text.
			DataTable dtReportData = ReadOnlyRecord<Sector>.Query()
				.SetSelectList("*, CONVERT(VARCHAR, DateModified, 101) AS LastModifiedDate ")
				.DISTINCT()
				.ExecuteDataSet().Tables[0];

			radGrid.DataSource = dtReportData;
		}

		protected void radGrid_DeleteCommand(object source, GridCommandEventArgs e)
		{
			// The owning table's DataSourceID picks the record type. Rows under sqlDSCat are
			// Categories, rows under sqlDSSubSec are SubSectors, and anything else is a master
			// Sector row. Only the Sector branch rebinds the grid, and in every branch a failed
			// delete is only reported in a message box.
			if (e.Item.OwnerTableView.DataSourceID == "sqlDSCat")
			{
				string deleteID = e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["CategoryID"].ToString();
				try { ActiveRecord<Category>.Delete(deleteID); }
				catch { AjaxFuncs.MsgBox(this, "Failed to delete this record, because related data (child records) exists in other tables"); }
			}
			else if (e.Item.OwnerTableView.DataSourceID == "sqlDSSubSec")
			{
				string deleteID = e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["SubSectorID"].ToString();
				try { ActiveRecord<SubSector>.Delete(deleteID); }
				catch { AjaxFuncs.MsgBox(this, "Failed to delete this record, because related data (child records) exists in other tables"); }
			}
			else
			{
				string deleteID = radGrid.MasterTableView.DataKeyValues[e.Item.ItemIndex]["SectorID"].ToString();
				try { ActiveRecord<Sector>.Delete(deleteID); }
				catch { AjaxFuncs.MsgBox(this, "Failed to delete this record, because related data (child records) exists in other tables"); }

				// Rebind Master Grid
				radGrid.Rebind();
			}
		}
	}
}
