/*
 * Admin page for deleting commercial log data by date. Every request marks each date that has
 * CommercialLog rows on both calendars. The grid lists the distinct dates for the user's country,
 * with a detail table of single records under each date. Deleting a master row clears one date,
 * and deleting a detail row clears one record. The two buttons delete across the calendar range
 * through RfController, then re-mark the calendars and rebind the grid.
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
	public partial class Data_Mgmt_Commercial : Calletor.BasePage
	{
		/// <summary>
		/// Filled by the button handlers as out targets of TryParse and then clamped, so they only
		/// ever hold the current request's values.
		/// </summary>
		DateTime sDate = DateTime.MinValue;
		DateTime eDate = DateTime.MinValue;

		protected void Page_Load(object sender, EventArgs e)
		{
			Utility.AddDateControlToPage(this.Page);

			// Set those days in calendar view to let the users know the days with media-contents available
			SetCalendarDates();
		}

		private void SetCalendarDates()
		{
			// Reads each distinct RFDate in CommercialLog with no country filter, so dates of
			// every country are highlighted, not only the user's.
			DataTable dtCommercialLog = ReadOnlyRecord<CommercialLog>.Query()
				.DISTINCT()
				.SetSelectList("RFDate")
				.ExecuteDataSet().Tables[0];

			foreach (DataRow dr in dtCommercialLog.Rows)
			{
				// Each calendar needs its own RadCalendarDay built against it, so every date is
				// created twice, once for calS and once for calE, with identical styling.
				RadCalendarDay day1 = new RadCalendarDay(calS);
				day1.Date = Utility.ToDateTime(dr["RFDate"]);
				day1.IsDisabled = false;
				day1.IsSelectable = true;
				day1.ItemStyle.BackColor = System.Drawing.Color.PowderBlue;
				day1.ItemStyle.ForeColor = System.Drawing.Color.White;
				calS.SpecialDays.Add(day1);

				RadCalendarDay day2 = new RadCalendarDay(calE);
				day2.Date = Utility.ToDateTime(dr["RFDate"]);
				day2.IsDisabled = false;
				day2.IsSelectable = true;
				day2.ItemStyle.BackColor = System.Drawing.Color.PowderBlue;
				day2.ItemStyle.ForeColor = System.Drawing.Color.White;
				calE.SpecialDays.Add(day2);
			}
		}

		protected void radGrid_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
		{
			// One master row per distinct RFDate for the user's country; the grid's detail rows
			// are the ones whose table uses sqlDSComm, as the delete handler checks.
			DataTable dt = ReadOnlyRecord<CommercialLog>.Query()
				.SetSelectList("RFDate")
				.AND("CountryID", AppUser.GetCountry())
				.DISTINCT()
				.ExecuteDataSet().Tables[0];

			radGrid.DataSource = dt;

			// For country 177 the first detail table shows SubSector2Name and hides TypeOfBuyName;
			// for any other country it is the reverse.
			radGrid.MasterTableView.DetailTables[0].Columns.FindByUniqueName("SubSector2Name").Visible = AppUser.GetCountry() == 177;
			radGrid.MasterTableView.DetailTables[0].Columns.FindByUniqueName("TypeOfBuyName").Visible = !(AppUser.GetCountry() == 177);
		}

		protected void radGrid_DeleteCommand(object source, GridCommandEventArgs e)
		{
			// A detail row deletes one CommercialLog by its key; any other row is a master date
			// row and deletes every commercial of that date for the user's country. In both
			// branches an error is caught and only reported in a message box.
			if (e.Item.OwnerTableView.DataSourceID == "sqlDSComm")
			{
				string deleteID = e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["CommercialLogID"].ToString();
				try { ActiveRecord<CommercialLog>.Delete(deleteID); }
				catch { AjaxFuncs.MsgBox(this, "Failed to delete this record, because related data (child records) exists in other tables"); }
			}
			else
			{
				// The date is read from the master table's keys at the clicked item's index, and
				// only this branch rebinds the grid.
				DateTime rfDate = Utility.ToDateTime(radGrid.MasterTableView.DataKeyValues[e.Item.ItemIndex]["RFDate"].ToString());
				try { RfController.DeleteAllCommercialByDate(rfDate, AppUser.GetCountry()); }
				catch { AjaxFuncs.MsgBox(this, "Failed to delete this record, because related data (child records) exists in other tables"); }

				radGrid.Rebind();
			}
		}

		protected void btnDeleteAll_Clicked(Object sender, EventArgs e)
		{
			// Formatting to a short date string and parsing it back drops the time part of the
			// selection.
			bool isS = DateTime.TryParse(calS.SelectedDate.ToShortDateString(), out sDate);
			bool isE = DateTime.TryParse(calE.SelectedDate.ToShortDateString(), out eDate);

			// Any date before 2000-01-01 is raised to it, so it then equals the value tested
			// below. For example 0001-01-01 becomes 2000-01-01 and the delete is skipped; a real
			// pick of 2000-01-01 or earlier is skipped the same way.
			if (sDate < Utility.ToDateTime("01/01/2000")) sDate = Utility.ToDateTime("01/01/2000");
			if (eDate < Utility.ToDateTime("01/01/2000")) eDate = Utility.ToDateTime("01/01/2000");
			string message;

			// 01/01/2000 stands for "not selected".
			if (sDate != new DateTime(2000, 1, 1) && eDate != new DateTime(2000, 1, 1))
			{
				// Both buttons make this call with the same first four arguments; this one passes
				// 0 as the last one, btnDeleteEverything passes 1.
				RfController.DeleteAllMediaByDateBetween(AppUser.GetCountry(), Utility.ToDateTime(sDate), Utility.ToDateTime(eDate), 135, 0);

				// Re-marks the calendars and rebinds the grid from the data as it stands after the
				// delete.
				SetCalendarDates();
				radGrid.Rebind();

				message = "alert(\"Records are deleted successfully.\");";
				ScriptManager.RegisterStartupScript(this, this.GetType(), "ServerControlScript", message, true);
			}
			else
			{
				message = "alert(\"Please select dates first!\");";
				ScriptManager.RegisterStartupScript(this, this.GetType(), "ServerControlScript", message, true);
			}
		}

		protected void btnDeleteEverything_Clicked(Object sender, EventArgs e)
		{
			bool isS = DateTime.TryParse(calS.SelectedDate.ToShortDateString(), out sDate);
			bool isE = DateTime.TryParse(calE.SelectedDate.ToShortDateString(), out eDate);

			if (sDate < Utility.ToDateTime("01/01/2000")) sDate = Utility.ToDateTime("01/01/2000");
			if (eDate < Utility.ToDateTime("01/01/2000")) eDate = Utility.ToDateTime("01/01/2000");

			// There is no test for unset dates here: the call runs even when both dates were
			// raised to 2000-01-01.
			RfController.DeleteAllMediaByDateBetween(AppUser.GetCountry(), Utility.ToDateTime(sDate), Utility.ToDateTime(eDate), 135, 1);

			SetCalendarDates();
			radGrid.Rebind();

			string message = "alert(\"Records are deleted successfully.\");";
			ScriptManager.RegisterStartupScript(this, this.GetType(), "ServerControlScript", message, true);
		}
	}
}
