/*
 * Admin page that deletes new-commercial log data by date, deriving from Calletor.BasePage. Each
 * load highlights every date found in the log on the start and end calendars, and the grid shows
 * the distinct dates for the current country. A grid delete removes a single record or all records
 * of one date. The buttons floor the calendar selections at 01/01/2000 and pass the range to
 * RfController.DeleteAllMediaByDateBetween, then redraw the calendars and grid and alert the user.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using CytaRen.Common;

using Calletor;
using SubSonic;
using Telerik.Web.UI;

namespace CytaRen.Admin
{
    public partial class Data_Mgmt_NewCommercial : Calletor.BasePage
    {
        #region Properties

        /// <summary>
        /// Set through TryParse out arguments in the click handlers and not read anywhere else.
        /// </summary>
        private DateTime sDate = DateTime.MinValue;
        private DateTime eDate = DateTime.MinValue;

        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            Utility.AddDateControlToPage(this.Page);
            SetCalendarDates();
        }

        private void SetCalendarDates()
        {
            // Lists every distinct RFDate in the log regardless of country, so dates that exist
            // only for other countries are highlighted too.
            DataTable oDt = NewCommercialLog.Query().DISTINCT().SetSelectList("RFDate").ExecuteDataSet().Tables[0];
            RadCalendarDay day = null;
            RadCalendarDay day2 = null;
            foreach (DataRow iRow in oDt.Rows)
            {
                // Each date yields two day objects, one per calendar, both styled the same way.
                day = new RadCalendarDay(calS);
                day.Date = Utility.ToDateTime(iRow["RFDate"]);
                day.IsDisabled = false;
                day.IsSelectable = true;
                day.ItemStyle.BackColor = System.Drawing.Color.PowderBlue;
                day.ItemStyle.ForeColor = System.Drawing.Color.White;
                calS.SpecialDays.Add(day);

                day2 = new RadCalendarDay(calE);
                day2.Date = Utility.ToDateTime(iRow["RFDate"]);
                day2.IsDisabled = false;
                day2.IsSelectable = true;
                day2.ItemStyle.BackColor = System.Drawing.Color.PowderBlue;
                day2.ItemStyle.ForeColor = System.Drawing.Color.White;
                calE.SpecialDays.Add(day2);
            }
        }

        protected void radGrid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            // Distinct RFDate values for the user's country with no ORDER_BY, so the row order is
            // whatever the database returns.
            DataTable oDt = NewCommercialLog.Query().SetSelectList("RFDate").AND("CountryID", AppUser.GetCountry()).DISTINCT().ExecuteDataSet().Tables[0];
            radGrid.DataSource = oDt;
        }

        protected void radGrid_DeleteCommand(object source, GridCommandEventArgs e)
        {
            // Items under the view bound to sqlDSComm are individual records deleted by
            // NewCommercialLogID; all other items are master date rows.
            if (e.Item.OwnerTableView.DataSourceID == "sqlDSComm")
            {
                string gridID = e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["NewCommercialLogID"].ToString();
                try
                {
                    NewCommercialLog.Delete(gridID);
                }
                catch
                {
                    AjaxFuncs.MsgBox(this, "Failed to delete this record, because related data (child records) exists in other tables");
                }
            }
            else
            {
                DateTime gridRfDate = Utility.ToDateTime(radGrid.MasterTableView.DataKeyValues[e.Item.ItemIndex]["RFDate"].ToString());
                try
                {
                    // Deletes all new-commercial records for the row's date and country; the grid
                    // is rebound even after a failure.
                    RfController.DeleteAllNewCommercialByDate(gridRfDate, AppUser.GetCountry());
                }
                catch
                {
                    AjaxFuncs.MsgBox(this, "Failed to delete this record, because related data (child records) exists in other tables");
                }
                radGrid.Rebind();
            }
        }

        protected void btnDeleteAll_Clicked(object sender, EventArgs e)
        {
            bool success = false;
            // Round-trips each selection through ToShortDateString to drop the time; if parsing
            // fails, the out field becomes DateTime.MinValue.
            success = DateTime.TryParse(calS.SelectedDate.ToShortDateString(), out sDate);
            success = DateTime.TryParse(calE.SelectedDate.ToShortDateString(), out eDate);

            // Anything earlier than 01/01/2000 is lifted to it, and that value counts as
            // unselected below. For example, an end date before 2000 becomes 01/01/2000, and the
            // user is asked to pick dates instead of anything being deleted.
            if (sDate < Utility.ToDateTime("01/01/2000"))
                sDate = Utility.ToDateTime("01/01/2000");
            if (eDate < Utility.ToDateTime("01/01/2000"))
                eDate = Utility.ToDateTime("01/01/2000");

            if (sDate != new DateTime(2000, 1, 1) && eDate != new DateTime(2000, 1, 1))
            {
                // Passes 999 and 0 after the range; btnDeleteEverything passes 999 and 1.
                Calletor.RfController.DeleteAllMediaByDateBetween(AppUser.GetCountry(), Utility.ToDateTime(sDate), Utility.ToDateTime(eDate), 999, 0);
                SetCalendarDates();
                radGrid.Rebind();
                string script = "alert(\"Records are deleted successfully.\");";
                ScriptManager.RegisterStartupScript(this, GetType(),
                                      "ServerControlScript", script, true);
            }
            else
            {
                string script = "alert(\"Please select dates first!\");";
                ScriptManager.RegisterStartupScript(this, GetType(),
                                      "ServerControlScript", script, true);
            }
        }

        protected void btnDeleteEverything_Clicked(object sender, EventArgs e)
        {
            bool success = false;
            // Unlike btnDeleteAll, the result is not checked against the 01/01/2000 marker, so the
            // call below runs even when a date was floored.
            success = DateTime.TryParse(calS.SelectedDate.ToShortDateString(), out sDate);
            success = DateTime.TryParse(calE.SelectedDate.ToShortDateString(), out eDate);

            if (sDate < Utility.ToDateTime("01/01/2000"))
                sDate = Utility.ToDateTime("01/01/2000");
            if (eDate < Utility.ToDateTime("01/01/2000"))
                eDate = Utility.ToDateTime("01/01/2000");

            Calletor.RfController.DeleteAllMediaByDateBetween(AppUser.GetCountry(), Utility.ToDateTime(sDate), Utility.ToDateTime(eDate), 999, 1);
            SetCalendarDates();
            radGrid.Rebind();
            string script2 = "alert(\"Records are deleted successfully.\");";
            ScriptManager.RegisterStartupScript(this, GetType(),
                                  "ServerControlScript", script2, true);

        }

        #endregion
    }
}
