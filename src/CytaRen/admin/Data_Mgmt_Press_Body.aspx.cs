/*
 * Admin page that lists every PressBody row in a grid and deletes one row by its PressBodyCode
 * key.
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
	public partial class Data_Mgmt_Press_Body : Calletor.BasePage
	{
		protected void Page_Load(object sender, EventArgs e)
		{

		}

		protected void radGrid_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
		{
			// The extra LastModifiedDate column is DateModified converted to text with SQL Server
			// style 101, mm/dd/yyyy.
			DataTable dtReportData = ReadOnlyRecord<PressBody>.Query()
				.SetSelectList("*, CONVERT(VARCHAR, DateModified, 101) AS LastModifiedDate ")
				.ExecuteDataSet().Tables[0];

			radGrid.DataSource = dtReportData;
		}


		protected void radGrid_DeleteCommand(object source, GridCommandEventArgs e)
		{
			// The key comes from the master table's keys at the clicked item's index. Any delete
			// error is caught and shown in a message box, and the grid is rebound either way.
			string deleteID = radGrid.MasterTableView.DataKeyValues[e.Item.ItemIndex]["PressBodyCode"].ToString();
			try { ActiveRecord<PressBody>.Delete(deleteID); }
			catch { AjaxFuncs.MsgBox(this, "Failed to delete this record, because related data (child records) exists in other tables"); }

			// Rebind Master Grid
			radGrid.Rebind();
		}
	}
}
