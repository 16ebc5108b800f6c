/*
 * Builds a dashboard of news-alert counts in three groups (last, pending, and a window starting 30
 * days back that the code calls today) and routes clicks to listing, chart and filter pages. On
 * first load, Page_Load calls three stored-procedure wrappers and appends each first row's
 * per-media counts to the matching link texts. On every request it clears the four media values of
 * the "Last" response cookie and gives it a one-day expiry. The three Run handlers then write the
 * checked media names into that same cookie before redirecting with an empty Code, so the
 * selection goes out with the redirect response. Every other link handler only redirects with a
 * fixed Code query value.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Calletor;
namespace CytaRen.Users
{
    /// <summary>
    /// Page code-behind derived from Calletor.BasePage; ASP.NET fills the protected control fields
    /// from the markup controls whose IDs match the field names.
    /// </summary>
    public class Default : Calletor.BasePage
    {
        protected LinkButton lnkLastNewsAlert;
        protected CheckBox chkLastTV;
        protected LinkButton lnkLastTV;
        protected CheckBox chkLastRadio;
        protected LinkButton lnkLastRadio;
        protected CheckBox chkLastPress;
        protected LinkButton lnkLastPress;
        protected CheckBox chkLastInternet;
        protected LinkButton lnkLastInternet;
        protected CheckBox chkLastChart;
        protected LinkButton lnkLastChart;
        protected CheckBox chkLastAll;
        protected LinkButton lnkLastAll;
        protected LinkButton lnkLastRun;
        protected LinkButton lnkPendingNewsAlert;
        protected CheckBox chkPendingTV;
        protected LinkButton lnkPendingTV;
        protected CheckBox chkPendingRadio;
        protected LinkButton lnkPendingRadio;
        protected CheckBox chkPendingPress;
        protected LinkButton lnkPendingPress;
        protected CheckBox chkPendingInternet;
        protected LinkButton lnkPendingInternet;
        protected CheckBox CheckBox5;
        protected LinkButton lnkPendingChart;
        protected CheckBox chkPendingAll;
        protected LinkButton lnkPendingAll;
        protected LinkButton lnkPendingRun;
        protected LinkButton lnkToday;
        protected CheckBox chkTodayTV;
        protected LinkButton lnkTodayTV;
        protected CheckBox chkTodayRadio;
        protected LinkButton lnkTodayRadio;
        protected CheckBox chkTodayPress;
        protected LinkButton lnkTodayPress;
        protected CheckBox chkTodayInternet;
        protected LinkButton lnkTodayInternet;
        protected CheckBox chkToday;
        protected LinkButton lnkTodayChart;
        protected CheckBox chkTodayAll;
        protected LinkButton lnkTodayAll;
        protected LinkButton lnkTodayRun;
        protected LinkButton lnkSearchforNewsAlert;
        protected LinkButton lnkSearchforNewsAlertTV;
        protected LinkButton lnkSearchforNewsAlertRadio;
        protected LinkButton lnkSearchforNewsAlertPress;
        protected LinkButton lnkSearchforNewsAlertInternet;
        protected LinkButton lnkSearchforNewsAlertChart;
        protected LinkButton lnkSearchforNewsAlertAll;

        #region MyRegion

        /// <summary>
        /// Fills the count suffixes once, then resets the shared cookie on every request, postbacks
        /// included, so it runs before any click handler.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Counts are appended to the existing Text, and LinkButton Text survives postbacks in
            // view state, so running this again would add a second suffix; for example "TV" with
            // TVCount 12 becomes "TV(12)", and would become "TV(12)(12)" on a repeat.
            if (!IsPostBack)
            {
                // Only the first row of the first table is read; the columns AllCount, PressCount,
                // RadioCount, TVCount and InternetCount must exist or the indexer throws.
                DataTable dt = SPs.NewsAlertLastCount().GetDataSet().Tables[0];
                // With no rows the links keep their markup text and show no count; no chart link
                // gets a count in any group.
                if (dt.Rows.Count > 0)
                {
                    lnkLastAll.Text = lnkLastAll.Text + "(" + dt.Rows[0]["AllCount"].ToString() + ")";
                    lnkLastPress.Text = lnkLastPress.Text + "(" + dt.Rows[0]["PressCount"].ToString() + ")";
                    lnkLastRadio.Text = lnkLastRadio.Text + "(" + dt.Rows[0]["RadioCount"].ToString() + ")";
                    lnkLastTV.Text = lnkLastTV.Text + "(" + dt.Rows[0]["TVCount"].ToString() + ")";
                    lnkLastInternet.Text = lnkLastInternet.Text + "(" + dt.Rows[0]["InternetCount"].ToString() + ")";
                }
                // Pending counts are per user and company. Convert.ToInt32 turns a missing UserID
                // into 0, but a missing Company makes ToString throw, so the session must hold it.
                DataTable dt1 = SPs.NewsAlertPendingCount(Convert.ToInt32(Session[ "UserID"]), Session["Company"].ToString()).GetDataSet().Tables[0];
                if (dt1.Rows.Count > 0)
                {
                    lnkPendingAll.Text = lnkPendingAll.Text + "(" + dt1.Rows[0]["AllCount"].ToString() + ")";
                    lnkPendingPress.Text = lnkPendingPress.Text + "(" + dt1.Rows[0]["PressCount"].ToString() + ")";
                    lnkPendingRadio.Text = lnkPendingRadio.Text + "(" + dt1.Rows[0]["RadioCount"].ToString() + ")";
                    lnkPendingTV.Text = lnkPendingTV.Text + "(" + dt1.Rows[0]["TVCount"].ToString() + ")";
                    lnkPendingInternet.Text = lnkPendingInternet.Text + "(" + dt1.Rows[0]["InternetCount"].ToString() + ")";
                }
                // The "today" counts actually cover everything since 30 days before now;
                // DateTime.Now.ToString() uses the server's current culture, so the date string
                // passed to the procedure follows that format.
                DateTime dts = DateTime.Now;
                dts = dts.AddDays(-30);
                DataTable dt2 = SPs.NewsAlertTodayCount(dts.ToString()).GetDataSet().Tables[0];
                if (dt2.Rows.Count > 0)
                {
                    lnkTodayAll.Text = lnkTodayAll.Text + "(" + dt2.Rows[0]["AllCount"].ToString() + ")";
                    lnkTodayPress.Text = lnkTodayPress.Text + "(" + dt2.Rows[0]["PressCount"].ToString() + ")";
                    lnkTodayRadio.Text = lnkTodayRadio.Text + "(" + dt2.Rows[0]["RadioCount"].ToString() + ")";
                    lnkTodayTV.Text = lnkTodayTV.Text + "(" + dt2.Rows[0]["TVCount"].ToString() + ")";
                    lnkTodayInternet.Text = lnkTodayInternet.Text + "(" + dt2.Rows[0]["InternetCount"].ToString() + ")";
                }
            }
     
            // Clearing the four subkeys here, before postback events fire, means each Run click
            // starts from an empty selection and only the boxes checked in that click end up set.
            Response.Cookies["Last"]["TV"] = null;
            Response.Cookies["Last"]["Radio"] = null;
            Response.Cookies["Last"]["Press"] = null;
            Response.Cookies["Last"]["Internet"] = null;
            // Setting Expires makes the cookie persist for a day instead of ending with the
            // browser session; the Run handlers set it again, and this earlier value covers their
            // early redirects.
            HttpCookie aCookie = Response.Cookies["Last"];
            aCookie.Expires = DateTime.Now.AddDays(1);        
        }

        #endregion

        #region Event section

        /// <summary>
        /// Same target as lnkLastAll; Code=last selects the full "last" listing rather than a
        /// single medium.
        /// </summary>
        protected void lnkLastNewsAlert_Click1(object sender, EventArgs e)
        {
            Response.Redirect("all-newsalertLast.aspx?Code=last");
        }

        /// <summary>
        /// Code values are passed exactly as written and their case differs between groups (tv
        /// here, TV under pending, Tv under search); keep each spelling when editing.
        /// </summary>
        protected void lnkLastTV_Click1(object sender, EventArgs e)
        {
            Response.Redirect("all-newsalertLast.aspx?Code=tv");
        }

        protected void lnkLastRadio_Click1(object sender, EventArgs e)
        {
            Response.Redirect("all-newsalertLast.aspx?Code=Radio");
        }

        protected void lnkLastInternet_Click1(object sender, EventArgs e)
        {
            Response.Redirect("all-newsalertLast.aspx?Code=Internet");
        }

        /// <summary>
        /// The three chart links share one graph page and differ only in Code: last, pending or
        /// Today.
        /// </summary>
        protected void lnkLastChart_Click1(object sender, EventArgs e)
        {
            Response.Redirect("AllLastNewsAlertGraph.aspx?Code=last");
        }

        #endregion

        #region MyRegion

        protected void lnkLastPress_Click1(object sender, EventArgs e)
        {
            Response.Redirect("all-newsalertLast.aspx?Code=Press");
        }

        protected void lnkLastAll_Click1(object sender, EventArgs e)
        {
            Response.Redirect("all-newsalertLast.aspx?Code=last");
        }

        /// <summary>
        /// Same target as lnkPendingAll; Code=pending means the unfiltered pending listing.
        /// </summary>
        protected void lnkPendingNewsAlert_Click1(object sender, EventArgs e)
        {
            Response.Redirect("All-NewsAlertPending.aspx?Code=pending");
        }

        protected void lnkPendingTV_Click1(object sender, EventArgs e)
        {
            Response.Redirect("All-NewsAlertPending.aspx?Code=TV");
        }

        protected void lnkPendingRadio_Click1(object sender, EventArgs e)
        {
            Response.Redirect("All-NewsAlertPending.aspx?Code=Radio");
        }

        protected void lnkPendingPress_Click1(object sender, EventArgs e)
        {
            Response.Redirect("All-NewsAlertPending.aspx?Code=Press");
        }

        protected void lnkPendingInternet_Click1(object sender, EventArgs e)
        {
            Response.Redirect("All-NewsAlertPending.aspx?Code=Internet");
        }


        protected void lnkPendingChart_Click1(object sender, EventArgs e)
        {
            Response.Redirect("AllLastNewsAlertGraph.aspx?Code=pending");
        }

        protected void lnkPendingAll_Click1(object sender, EventArgs e)
        {
            Response.Redirect("All-NewsAlertPending.aspx?Code=pending");
        }

        /// <summary>
        /// Same target as lnkTodayAll; Code=Today means the unfiltered listing for the 30-day
        /// window.
        /// </summary>
        protected void lnkToday_Click1(object sender, EventArgs e)
        {
            Response.Redirect("All-NewsAlertToday.aspx?Code=Today");
        }

        protected void lnkTodayTV_Click1(object sender, EventArgs e)
        {
            Response.Redirect("All-NewsAlertToday.aspx?Code=TV");
        }

        protected void lnkTodayRadio_Click1(object sender, EventArgs e)
        {
            Response.Redirect("All-NewsAlertToday.aspx?Code=Radio");
        }

        protected void lnkTodayPress_Click1(object sender, EventArgs e)
        {
            Response.Redirect("All-NewsAlertToday.aspx?Code=Press");
        }

        protected void lnkTodayInternet_Click1(object sender, EventArgs e)
        {
            Response.Redirect("All-NewsAlertToday.aspx?Code=Internet");
        }

        protected void lnkTodayChart_Click1(object sender, EventArgs e)
        {
            Response.Redirect("AllLastNewsAlertGraph.aspx?Code=Today");
        }

        protected void lnkTodayAll_Click1(object sender, EventArgs e)
        {
            Response.Redirect("All-NewsAlertToday.aspx?Code=Today");
        }

        /// <summary>
        /// Search links open the filter page, whose Code picks the medium; the header link and the
        /// All link both send All.
        /// </summary>
        protected void lnkSearchforNewsAlert_Click1(object sender, EventArgs e)
        {
            Response.Redirect("report-newsalert-filter.aspx?Code=All");
        }

        protected void lnkSearchforNewsAlertTV_Click1(object sender, EventArgs e)
        {
            Response.Redirect("report-newsalert-filter.aspx?Code=Tv");
        }

        protected void lnkSearchforNewsAlertRadio_Click1(object sender, EventArgs e)
        {
            Response.Redirect("report-newsalert-filter.aspx?Code=Radio");
        }

        protected void lnkSearchforNewsAlertPress_Click1(object sender, EventArgs e)
        {
            Response.Redirect("report-newsalert-filter.aspx?Code=Press");
        }

        protected void lnkSearchforNewsAlertInternet_Click1(object sender, EventArgs e)
        {
            Response.Redirect("report-newsalert-filter.aspx?Code=Internet");
        }

        /// <summary>
        /// Unlike the other groups, the search chart link goes to the filter page with Code=Chart,
        /// not to the graph page.
        /// </summary>
        protected void lnkSearchforNewsAlertChart_Click1(object sender, EventArgs e)
        {
            Response.Redirect("report-newsalert-filter.aspx?Code=Chart");
        }

        protected void lnkSearchforNewsAlertAll_Click1(object sender, EventArgs e)
        {
            Response.Redirect("report-newsalert-filter.aspx?Code=All");
        }

        #endregion

        /// <summary>
        /// Writes each checked medium into the "Last" cookie and redirects, or shows a browser
        /// alert if nothing is checked. Checkboxes are evaluated in order, so the cookie holds
        /// every checked medium before any redirect.
        /// </summary>
        protected void lnkLastRun_Click1(object sender, EventArgs e)
        {
     
                if (chkLastTV.Checked)
                    Response.Cookies["Last"]["TV"] = "TV";
                if (chkLastRadio.Checked)
                    Response.Cookies["Last"]["Radio"] = "Radio";
                if (chkLastPress.Checked)
                    Response.Cookies["Last"]["Press"] = "Press";
                if (chkLastInternet.Checked)
                    Response.Cookies["Last"]["Internet"] = "Internet";
                // Response.Redirect(string) ends the request, so with All checked nothing below
                // runs; subkeys already set still go out with the redirect, and the expiry set in
                // Page_Load still applies.
                if (chkLastAll.Checked)
                {
                    Response.Redirect("all-newsalertLast.aspx?Code=last");
                }
                // Reached only when All is unchecked, so the All test in the next condition is
                // always false by this point.
                Response.Cookies["Last"].Expires = DateTime.Now.AddDays(1);
                // With no box checked the page renders again with a startup script that raises a
                // client-side alert; the fixed key "ServerControlScript" registers the script at
                // most once per request.
                if (!chkLastTV.Checked && !chkLastRadio.Checked && !chkLastPress.Checked && !chkLastInternet.Checked && !chkLastAll.Checked)
                {
                    String csText1 = "alert(\"Please select atleast one Media!\");";
                    ScriptManager.RegisterStartupScript((Page)this,this.GetType(), "ServerControlScript", csText1, true);
                }
                else
                {
                    // The empty Code makes the selection come from the cookie alone; for example,
                    // with TV and Press checked the cookie carries TV=TV and Press=Press, while
                    // Radio and Internet stay null from Page_Load.
                    Response.Redirect("all-newsalertLast.aspx?Code=");
                }
            

            
        }

        /// <summary>
        /// Same flow as lnkLastRun with the pending checkboxes and page; it writes into the same
        /// "Last" cookie, so the subkey names and values must stay the same across all three Run
        /// handlers.
        /// </summary>
        protected void lnkPendingRun_Click1(object sender, EventArgs e)
        {
            if (chkPendingTV.Checked)
                    Response.Cookies["Last"]["TV"] = "TV";
                if (chkPendingRadio.Checked)
                    Response.Cookies["Last"]["Radio"] = "Radio";
                if (chkPendingPress.Checked)
                    Response.Cookies["Last"]["Press"] = "Press";
                if (chkPendingInternet.Checked)
                    Response.Cookies["Last"]["Internet"] = "Internet";
                // With All checked, the redirect uses Code=pending and ends the request, skipping
                // the empty-Code branch.
                if (chkPendingAll.Checked)
                {
                    Response.Redirect("All-NewsAlertPending.aspx?Code=pending");
                }
                Response.Cookies["Last"].Expires = DateTime.Now.AddDays(1);
                if (!chkPendingTV.Checked && !chkPendingRadio.Checked && !chkPendingPress.Checked && !chkPendingInternet.Checked && !chkPendingAll.Checked)
                {
                    String csText1 = "alert(\"Please select atleast one Media!\");";
                    ScriptManager.RegisterStartupScript((Page)this,this.GetType(), "ServerControlScript", csText1, true);
                }
                else
                {
                    Response.Redirect("All-NewsAlertPending.aspx?Code=");
                }
        }

        /// <summary>
        /// Same flow for the 30-day "today" group; its checkboxes also fill the shared "Last"
        /// cookie, and All redirects with Code=Today.
        /// </summary>
        protected void lnkTodayRun_Click1(object sender, EventArgs e)
        {
            if (chkTodayTV.Checked)
                    Response.Cookies["Last"]["TV"] = "TV";
                if (chkTodayRadio.Checked)
                    Response.Cookies["Last"]["Radio"] = "Radio";
                if (chkTodayPress.Checked)
                    Response.Cookies["Last"]["Press"] = "Press";
                if (chkTodayInternet.Checked)
                    Response.Cookies["Last"]["Internet"] = "Internet";
                if (chkTodayAll.Checked)
                {
                    Response.Redirect("All-NewsAlertToday.aspx?Code=Today");
                }
                Response.Cookies["Last"].Expires = DateTime.Now.AddDays(1);
                // Only the four media boxes and All are tested here; the chart checkbox in this
                // group is never read, so checking it alone still triggers the alert.
                if (!chkTodayTV.Checked && !chkTodayRadio.Checked && !chkTodayPress.Checked && !chkTodayInternet.Checked && !chkTodayAll.Checked)
                {
                    String csText1 = "alert(\"Please select atleast one Media!\");";
                    ScriptManager.RegisterStartupScript((Page)this, GetType(), "ServerControlScript", csText1, true);
                }
                else
                {
                    Response.Redirect("All-NewsAlertToday.aspx?Code=");
                }
        }
    }
}
