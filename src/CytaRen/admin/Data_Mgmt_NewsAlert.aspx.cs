/*
 * Admin page for deleting stored news alerts, either one record at a time or by date. On every
 * request Page_Load highlights, on both calendars, each distinct RFDate in the news alert table,
 * and the grid lists those same dates in order. Deleting a grid row removes a single alert by ID
 * or all of one day's alerts for the user's country. The two buttons delete across the range
 * picked on the calendars, then refresh the calendars and grid and show a browser alert.
 */
using System;
using System.Collections;
using CytaRen.Common;
using Calletor;
using System.Data;
using SubSonic;
using Telerik.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Web.UI;
namespace CytaRen.Admin
{
    public class Data_Mgmt_NewsAlert : Page
    {
        protected RadCodeBlock RadCodeBlock1;
        protected RadAjaxPanel radPanel;
        protected RadCalendar calS;
        protected RadCalendar calE;
        protected LinkButton btnDeleteAll;
        protected LinkButton btnDeleteEverything;
        protected RadGrid radGrid;
        protected SqlDataSource sqlDSTraffic;

        #region Data Members
        /// <summary>
        /// Hold the parsed calendar selections; TryParse overwrites them on each button click, with
        /// DateTime.MinValue when parsing fails.
        /// </summary>
        private DateTime sDate = DateTime.MinValue;
        private DateTime eDate = DateTime.MinValue;
        #endregion
        #region "Operations"
        protected void Page_Load(object sender, EventArgs e)
        {
            Utility.AddDateControlToPage(this.Page);
            // Runs on postbacks too, not only on the first load, so the highlighted days are
            // rebuilt on every request.
            SetCalendarDates();
        }

        private void SetCalendarDates()
        {
            // Each distinct RFDate becomes a selectable special day on both calendars, showing
            // which dates have alerts to delete.
            DataTable dt1 = TblNewsAlert.Query().DISTINCT().SetSelectList("RFDate").ExecuteDataSet().Tables[0];
            foreach (DataRow row in dt1.Rows)
            {
                RadCalendarDay rc1 = new RadCalendarDay(calS);
                rc1.Date = Utility.ToDateTime(row["RFDate"]);
                rc1.IsDisabled = false;
                rc1.IsSelectable = true;
                rc1.ItemStyle.BackColor = Color.PowderBlue;
                rc1.ItemStyle.ForeColor = Color.White;

                calS.SpecialDays.Add(rc1);

                RadCalendarDay rc2 = new RadCalendarDay(calE);
                rc2.Date = Utility.ToDateTime(row["RFDate"]);
                rc2.IsDisabled = false;
                rc2.IsSelectable = true;
                rc2.ItemStyle.BackColor = Color.PowderBlue;
                rc2.ItemStyle.ForeColor = Color.White;

                calE.SpecialDays.Add(rc2);
            }
        }
        #endregion

        #region "RadGrid Events"

        protected void radGrid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            DataTable dt = TblNewsAlert.Query().DISTINCT().SetSelectList("RFDate").ORDER_BY("RFDate").ExecuteDataSet().Tables[0];
            radGrid.DataSource = dt;
        }

        protected void radGrid_DeleteCommand(object source, GridCommandEventArgs e)
        {

            // Rows from a table view bound to sqlDSTraffic are keyed by ID and removed one at a
            // time; any other row is a master row keyed by date.
            if (e.Item.OwnerTableView.DataSourceID == sqlDSTraffic.ID)
            {
                string conID = ((Hashtable)e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex])["ID"].ToString();

                try
                {
                    TblNewsAlert.Delete(conID);
                }
                catch
                {
                    // Any failure of the delete, whatever its cause, is reported with this same
                    // message.
                    AjaxFuncs.MsgBox(this, "Failed to delete this record, because related data (child records) exists in other tables");
                }
            }
            else
            {

                DateTime RFDate = Utility.ToDateTime(((Hashtable)radGrid.MasterTableView.DataKeyValues[e.Item.ItemIndex])["RFDate"].ToString());

                try
                {
                    // Deletes every alert of that RFDate, limited to the country of the current
                    // user.
                    RfController.DeleteAllNewsAlertByDate(RFDate, AppUser.GetCountry());
                }
                catch
                {
                    AjaxFuncs.MsgBox(this, "Failed to delete this record, because related data (child records) exists in other tables");
                }
                radGrid.Rebind();
            }
        }
        #endregion

        #region "Control Events"
        protected void btnDeleteAll_Clicked(object sender, EventArgs e)
        {

            // Round-tripping through ToShortDateString drops the time of day, leaving midnight of
            // the selected date.
            bool isValidStartDate = DateTime.TryParse(calS.SelectedDate.ToShortDateString(), out sDate);
            bool isValidEndDate = DateTime.TryParse(calE.SelectedDate.ToShortDateString(), out eDate);

            // Any date before 1 January 2000, including MinValue from a failed parse, is pulled up
            // to that date, which then marks the selection as empty.
            if (sDate < Utility.ToDateTime("01/01/2000")) sDate = Utility.ToDateTime("01/01/2000");
            if (eDate < Utility.ToDateTime("01/01/2000")) eDate = Utility.ToDateTime("01/01/2000");

            // A real selection of 1 January 2000 is also treated as empty.
            if (sDate != new DateTime(2000, 1, 1) && eDate != new DateTime(2000, 1, 1))
            {

                DateTime stdate = Convert.ToDateTime(sDate);
                // Extends the end to 23:59 of that day so alerts later in the day are included;
                // for example, an end of 7 March gives 7 March 23:59.
                DateTime enddate = Convert.ToDateTime(eDate.AddHours(23d).AddMinutes(59d));

                RfController.deleteNewsAlert(Utility.ToDateTime(stdate), Utility.ToDateTime(enddate));

                SetCalendarDates();
                radGrid.Rebind();

                string csname1 = "ServerControlScript";
                String cstext1 = "alert(\"Records are deleted successfully.\");";
                ScriptManager.RegisterStartupScript(this, GetType(), csname1, cstext1, true);
            }
            else
            {
                string csname1 = "ServerControlScript";
                String cstext1 = "alert(\"Please select dates first!\");";
                ScriptManager.RegisterStartupScript(this, GetType(), csname1, cstext1, true);
            }
        }

        protected void btnDeleteEverything_Clicked(object sender, EventArgs e)
        {
            bool isValidStartDate = DateTime.TryParse(calS.SelectedDate.ToShortDateString(), out sDate);
            bool isValidEndDate = DateTime.TryParse(calE.SelectedDate.ToShortDateString(), out eDate);

            if (sDate < Utility.ToDateTime("01/01/2000")) sDate = Utility.ToDateTime("01/01/2000");
            if (eDate < Utility.ToDateTime("01/01/2000")) eDate = Utility.ToDateTime("01/01/2000");

            // Unlike btnDeleteAll, there is no empty-date check and the end date keeps its
            // midnight time, so a clamped 1 January 2000 can reach the call as a bound.
            RfController.DeleteAllMediaByDateBetween(AppUser.GetCountry(), Utility.ToDateTime(sDate), Utility.ToDateTime(eDate), 10, 1);
            SetCalendarDates();
            radGrid.Rebind();

            string csname1 = "ServerControlScript";
            String cstext1 = "alert(\"Records are deleted successfully.\");";
            // The success alert follows whenever the delete call returns; an exception from the
            // call ends the handler before this.
            ScriptManager.RegisterStartupScript(this, GetType(), csname1, cstext1, true);
        }
        #endregion
    }
}
