/*
 * Admin page for deleting press log data by date. Both calendars highlight the dates found in the
 * press log, and the grid lists the current country's distinct dates. Deleting a grid row removes
 * either one press entry or every entry of that date. The two buttons delete a date range through
 * DeleteAllMediaByDateBetween, passing 0 or 1 as its last argument, then re-mark the calendars and
 * rebind the grid.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Drawing;
using Telerik.Web.UI;
using System.Web.Security;
using SubSonic;
using Artem.Web.UI.Controls;
using System.Web.Services;
using CytaRen.Common;

namespace CytaRen.Admin
{
    public partial class Data_Mgmt_Press : System.Web.UI.Page
    {
        /// <summary>
        /// Set by the two button handlers from the calendar selections; each request gets a new
        /// page instance, so both start at MinValue.
        /// </summary>
        DateTime sDate = DateTime.MinValue;
        DateTime eDate = DateTime.MinValue;
        protected void Page_Load(object sender, EventArgs e)
        {
            CytaRen.Common.Utility.AddDateControlToPage(this.Page);
            SetCalendarDates();
        }

        /// <summary>
        /// Builds a SubSonic query for distinct RFDate values with no country filter, and adds each
        /// date to both calendars as a selectable powder-blue special day.
        /// </summary>
        private void SetCalendarDates()
        {
            var x = Calletor.PressLog.Query()
                .DISTINCT()
                .SetSelectList("RFDate");
            DataTable dtDates = x.ExecuteDataSet().Tables[0];

            foreach (DataRow dr in dtDates.Rows)
            {
                RadCalendarDay rcdDayS = new RadCalendarDay(calS);
                rcdDayS.Date = Utility.ToDateTime(dr["RFDate"]);
                rcdDayS.IsDisabled = false;
                rcdDayS.IsSelectable = true;
                rcdDayS.ItemStyle.BackColor = System.Drawing.Color.PowderBlue;
                rcdDayS.ItemStyle.ForeColor = System.Drawing.Color.White;
                calS.SpecialDays.Add(rcdDayS);

                // A RadCalendarDay is created with its owning calendar, so the end calendar gets a
                // separate object for the same date.
                RadCalendarDay rcdDayE = new RadCalendarDay(calE);
                rcdDayE.Date = Utility.ToDateTime(dr["RFDate"]);
                rcdDayE.IsDisabled = false;
                rcdDayE.IsSelectable = true;
                rcdDayE.ItemStyle.BackColor = System.Drawing.Color.PowderBlue;
                rcdDayE.ItemStyle.ForeColor = System.Drawing.Color.White;
                calE.SpecialDays.Add(rcdDayE);
            }
        }

        /// <summary>
        /// RadGrid raises this whenever it needs data, including after Rebind; the source is the
        /// current country's distinct dates in ascending order, one master row per date.
        /// </summary>
        protected void radGrid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            // get list of dates
            DataTable dtDates = Calletor.PressLog.Query()
                .DISTINCT()
                .SetSelectList("RFDate")
                .AND("CountryID", AppUser.GetCountry())
                .ORDER_BY("RFDate")
                .ExecuteDataSet().Tables[0];

            radGrid.DataSource = dtDates;
        }

        protected void radGrid_DeleteCommand(object source, GridCommandEventArgs e)
        {
            // Rows of the table bound to sqlDSPress are single press entries keyed by PressLogID;
            // any other row is a master date row.
            if (e.Item.OwnerTableView.DataSourceID == "sqlDSPress")
            {
                string PressLogID = e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["PressLogID"].ToString();
                try
                {
                    Calletor.PressLog.Delete(PressLogID);
                }
                catch
                {
                    // Any exception from the delete, whatever its cause, ends up as this alert.
                    CytaRen.Common.AjaxFuncs.MsgBox(this, "Failed to delete this record, because related data (child records) exists in other tables");
                }
            }
            else
            {
                // The master row's RFDate key picks the date whose press entries are deleted for
                // the user's country.
                DateTime rfDate = Utility.ToDateTime(radGrid.MasterTableView.DataKeyValues[e.Item.ItemIndex]["RFDate"].ToString());
                try
                {
                    Calletor.RfController.DeleteAllPressByDate(rfDate, AppUser.GetCountry());
                }
                catch
                {
                    CytaRen.Common.AjaxFuncs.MsgBox(this, "Failed to delete this record, because related data (child records) exists in other tables");
                }
                radGrid.Rebind(); 
            }
        }

        protected void btnDeleteAll_Clicked(object sender, EventArgs e) 
        {
            // Round-tripping through ToShortDateString drops the time part; if parsing fails,
            // TryParse leaves MinValue.
            bool isParsed = DateTime.TryParse(calS.SelectedDate.ToShortDateString(), out sDate);
            bool isParsed1 = DateTime.TryParse(calE.SelectedDate.ToShortDateString(), out eDate);

            // Anything before 1 January 2000, MinValue included, is raised to that date so the
            // check below treats it as unselected; a start of 1 March 1999 therefore also blocks
            // the delete.
            if (sDate < Utility.ToDateTime("01/01/2000"))
                sDate = Utility.ToDateTime("01/01/2000");

            if (eDate < Utility.ToDateTime("01/01/2000"))
                eDate = Utility.ToDateTime("01/01/2000");

            // 1 January 2000 stands for "not selected".
            if ((sDate != new DateTime(2000, 1, 1)) && (eDate != new DateTime(2000, 1, 1)))
            {
                    // Last argument 0 here; btnDeleteEverything passes 1 for the same kind of
                    // range.
                    Calletor.RfController.DeleteAllMediaByDateBetween(AppUser.GetCountry(), Utility.ToDateTime(sDate), Utility.ToDateTime(eDate), (byte)Enums.MediaType.PRESS, (byte)0);
                    SetCalendarDates();
                    radGrid.Rebind();
                    string alertStr = "alert(\"Records are deleted successfully.\");";
                    // Both alerts share the key ServerControlScript, and only one of them is
                    // registered per click.
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "ServerControlScript", alertStr, true);
            }
            else
            {
                string text = "alert(\"Please select dates first!\");";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "ServerControlScript", text, true);
            }

        }

        /// <summary>
        /// Works like btnDeleteAll but without the selection check, so unselected dates reach
        /// DeleteAllMediaByDateBetween as 1 January 2000, with 1 as the last argument.
        /// </summary>
        protected void btnDeleteEverything_Clicked(object sender, EventArgs e) 
        {
            bool isParsed = DateTime.TryParse(calS.SelectedDate.ToShortDateString(), out sDate);
            bool isParsed1 = DateTime.TryParse(calE.SelectedDate.ToShortDateString(), out eDate);

            if (sDate < Utility.ToDateTime("01/01/2000"))
                sDate = Utility.ToDateTime("01/01/2000");

            if (eDate < Utility.ToDateTime("01/01/2000"))
                eDate = Utility.ToDateTime("01/01/2000");

            Calletor.RfController.DeleteAllMediaByDateBetween(AppUser.GetCountry(), Utility.ToDateTime(sDate), Utility.ToDateTime(eDate), (byte)Enums.MediaType.PRESS, (byte)1);
            SetCalendarDates();
            radGrid.Rebind();
            string alertStr = "alert(\"Records are deleted successfully.\");";
            ScriptManager.RegisterStartupScript(this, this.GetType(), "ServerControlScript", alertStr, true);
        }
    }
}
