/*
 * Admin page for removing news log data: two calendars highlight every date that has news, and a
 * grid lists the current country's news dates. Deleting a grid row removes either one news record
 * or all news of that date. The two buttons delete media between the chosen start and end dates,
 * then refresh the calendars and grid. The selected dates pass through the page fields sDate and
 * eDate, which start at DateTime.MinValue on each request.
 */
using System;
using System.Data;
using System.Web.UI;

using Telerik.Web.UI;

using Calletor;
using CytaRen.Common;
using SubSonic;

namespace CytaRen.Admin
{
    public partial class Data_Mgmt_News : System.Web.UI.Page
    {
        #region "Methods"

        /// <summary>
        /// Runs on every request, postbacks included, so the calendar highlights are rebuilt each
        /// time.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // set the jscalendar
            Utility.AddDateControlToPage(this.Page);

            // show dates on calendar
            SetCalendarDates();
        }

        private void SetCalendarDates()
        {
            // Distinct RFDate values across all countries; unlike the grid query, this one is not
            // limited to the user's country.
            DataTable dt = ReadOnlyRecord<NewsLog>.Query().DISTINCT().SetSelectList("RFDate").ExecuteDataSet().Tables[0];

            foreach (DataRow dr in dt.Rows)
            {
                RadCalendarDay cd = new RadCalendarDay(calS);
                cd.Date = Utility.ToDateTime(dr["RFDate"]);
                cd.IsDisabled = false;
                cd.IsSelectable = true;
                cd.ItemStyle.BackColor = System.Drawing.Color.PowderBlue;
                cd.ItemStyle.ForeColor = System.Drawing.Color.White;
                calS.SpecialDays.Add(cd);

                // A separate RadCalendarDay is created for the end calendar, since each day object
                // is built for one calendar.
                cd = new RadCalendarDay(calE);
                cd.Date = Utility.ToDateTime(dr["RFDate"]);
                cd.IsDisabled = false;
                cd.IsSelectable = true;
                cd.ItemStyle.BackColor = System.Drawing.Color.PowderBlue;
                cd.ItemStyle.ForeColor = System.Drawing.Color.White;
                calE.SpecialDays.Add(cd);
            }
        }

        protected void radGrid_NeedDataSource(Object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
        {
            DataTable dt = ReadOnlyRecord<NewsLog>.Query().DISTINCT()
                .SetSelectList("RFDate")
                .AND("CountryID", AppUser.GetCountry())
                .ORDER_BY("RFDate")
                .ExecuteDataSet().Tables[0];

            radGrid.DataSource = dt;
        }

        protected void radGrid_DeleteCommand(object source, GridCommandEventArgs e)
        {
            // if it is sqlDSNews
            if (e.Item.OwnerTableView.DataSourceID == "sqlDSNews")
            {
                string dataKeyValue = e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["NewsLogID"].ToString();
                try
                {
                    ActiveRecord<NewsLog>.Delete(dataKeyValue);
                }
                catch
                {
                    AjaxFuncs.MsgBox(this, "Failed to delete this record, because related data (child records) exists in other tables");
                }
            }
            else // if it is Group by table
            {
                // The RFDate key of the master row picks the date whose news is deleted for the
                // user's country.
                DateTime rfDate = Utility.ToDateTime(radGrid.MasterTableView.DataKeyValues[e.Item.ItemIndex]["RFDate"].ToString());
                try
                {
                    RfController.DeleteAllNewsByDate(rfDate, AppUser.GetCountry());
                }
                catch
                {
                    AjaxFuncs.MsgBox(this, "Failed to delete this record, because related data (child records) exists in other tables");
                }
                // Rebinding reloads the date list so a date emptied by the delete drops out.
                radGrid.Rebind();
            }
        }

        protected void btnDeleteAll_Clicked(Object sender, EventArgs e)
        {
            // The selected date is turned into a short date string and parsed back, which drops
            // the time of day.
            bool sDateParse = DateTime.TryParse(calS.SelectedDate.ToShortDateString(), out sDate);
            bool eDateParse = DateTime.TryParse(calE.SelectedDate.ToShortDateString(), out eDate);
            // Dates before 2000-01-01, such as an unselected MinValue, are raised to 2000-01-01.
            if (sDate < Utility.ToDateTime("01/01/2000")) sDate = Utility.ToDateTime("01/01/2000");
            if (eDate < Utility.ToDateTime("01/01/2000")) eDate = Utility.ToDateTime("01/01/2000");

            // 2000-01-01 serves as the not-selected marker: if either date was clamped, or the
            // user picked that exact day, nothing is deleted and an alert asks for dates.
            if (sDate != new DateTime(2000, 1, 1) && eDate != new DateTime(2000, 1, 1))
            {
                // delete
                RfController.DeleteAllMediaByDateBetween(AppUser.GetCountry(), Utility.ToDateTime(sDate), Utility.ToDateTime(eDate), 8, 0);
                SetCalendarDates();
                radGrid.Rebind();
                string message = "alert(\"Records are deleted successfully.\");";
                ScriptManager.RegisterStartupScript((System.Web.UI.Page)this, this.GetType(), "ServerControlScript", message, true);
            }
            else
            {
                string message = "alert(\"Please select dates first!\");";
                ScriptManager.RegisterStartupScript((System.Web.UI.Page)this, this.GetType(), "ServerControlScript", message, true);
            }
        }

        protected void btnDeleteEverything_Clicked(Object sender, EventArgs e)
        {
            // Same date handling as btnDeleteAll but with no not-selected check, so an unset date
            // goes through as 2000-01-01, and the final argument passed is 1 instead of 0.
            bool sDateParse = DateTime.TryParse(calS.SelectedDate.ToShortDateString(), out sDate);
            bool eDateParse = DateTime.TryParse(calE.SelectedDate.ToShortDateString(), out eDate);
            if (sDate < Utility.ToDateTime("01/01/2000")) sDate = Utility.ToDateTime("01/01/2000");
            if (eDate < Utility.ToDateTime("01/01/2000")) eDate = Utility.ToDateTime("01/01/2000");

            // delete
            RfController.DeleteAllMediaByDateBetween(AppUser.GetCountry(), Utility.ToDateTime(sDate), Utility.ToDateTime(eDate), 8, 1);
            SetCalendarDates();
            radGrid.Rebind();
            string message = "alert(\"Records are deleted successfully.\");";
            ScriptManager.RegisterStartupScript((System.Web.UI.Page)this, this.GetType(), "ServerControlScript", message, true);
        }

        #endregion

        #region "Attributes"

        DateTime sDate = DateTime.MinValue;
        DateTime eDate = DateTime.MinValue;

        #endregion

    }// end of Class

}// end of Namespace
