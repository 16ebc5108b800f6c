/*
 * Lists orders for the current user's company in a Telerik grid, optionally narrowed to one
 * company user and a date range. The first load adds the date control and fills the user list. The
 * grid asks for its data through NeedDataSource, which reads the user list and both date boxes,
 * and the search button rebinds the grid to rerun that query.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Calletor;
using CytaRen.Common;

namespace CytaRen.Client
{
    public partial class Company_Orders : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the first request fills the user list; rebuilding it on a postback would drop
            // the user that was chosen.
            if (!IsPostBack)
            {
                Utility.AddDateControlToPage(this.Page);
                FillUsers();
            }
        }

        private void FillUsers()
        {
            // Each entry's label is the full name followed by the username in parentheses. IsNull
            // turns a missing full name into an empty string so the label itself is not null.
            var dt = Calletor.SiteUser.Query().SetSelectList("IsNull(FullName, '') + ' (' + Username + ')' AS DisplayName, SiteUserID, FullName, Username")
                    .WHERE("CompanyCode", AppUser.CurrentUser.CompanyCode)
                    .ORDER_BY("FullName")
                .ExecuteDataSet().Tables[0];

            lstUser.DataSource = dt;
            lstUser.DataTextField = "DisplayName";
            lstUser.DataValueField = "SiteUserID";
            lstUser.DataBind();

            // Inserted after DataBind so binding does not replace it. Its value 0 means no user
            // filter in radGrid_NeedDataSource.
            lstUser.Items.Insert(0, new ListItem("- All -", "0"));
        }

        protected void radGrid_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
        {
            System.Data.DataTable results;
            // Empty date boxes fall back to a fixed early start and a far-future end, so an open
            // range still works with BETWEEN.
            string startdate = tbDateFrom.Text == "" ? "01/01/2010" : tbDateFrom.Text;
            string enddate = tbDateTo.Text == "" ? "12/31/9999" : tbDateTo.Text;

            if (tbDateTo.Text != "")
            {
                // add 1 day
                DateTime tempEndDate = Utility.ToDateTime(tbDateTo.Text);
                // Moves the end bound one day later. DateAdded carries a time of day, so for a
                // chosen end day D, orders placed at any time on D still fall before midnight of
                // D+1.
                tempEndDate = tempEndDate.AddDays(1);

                enddate = tempEndDate.ToShortDateString();
            }

            // A specific user adds a SiteUserID filter; otherwise all company orders in the range
            // are listed.
            if (lstUser.SelectedValue != "0")
            {
                // OrderDate is DateAdded converted with SQL Server style 101, month/day/year text,
                // for display. Rows come newest first.
                results = VOrder.Query().SetSelectList("*, CONVERT(VARCHAR, DateAdded, 101) AS OrderDate")
                    .WHERE("CompanyCode", AppUser.CurrentUser.CompanyCode)
                    .AND("SiteUserID", lstUser.SelectedValue)
                    .BETWEEN_VALUES("DateAdded", startdate, enddate)
                    .ORDER_BY("DateAdded DESC")
                .ExecuteDataSet().Tables[0];
            }
            else
            {
                results = VOrder.Query().SetSelectList("*, CONVERT(VARCHAR, DateAdded, 101) AS OrderDate")
                    .WHERE("CompanyCode", AppUser.CurrentUser.CompanyCode)
                    .BETWEEN_VALUES("DateAdded", startdate, enddate)
                    .ORDER_BY("DateAdded DESC")
                .ExecuteDataSet().Tables[0];
            }

            radGrid.DataSource = results;
        }

        protected void btnSearch_Click(object sender, ImageClickEventArgs e)
        {
            // Rebind makes the grid raise NeedDataSource again, so the query reruns with the
            // current filters.
            radGrid.Rebind();
        }


    }
}
