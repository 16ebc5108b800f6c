/*
 * Shows every user of a company in a Telerik grid ordered by username, with the sign-up and
 * validity dates formatted as month/day/year text.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CytaRen.Client
{
    public partial class Company_Users : Calletor.BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void radGrid_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
        {
            // The company code comes from Session. When it is absent, no data source is set for
            // the grid.
            if (Session["CompanyCode"] != null)
            {
                var results = Calletor.SiteUser.Query().SetSelectList("*, CONVERT(VARCHAR, DateAdded, 101) AS SignupDate, CONVERT(VARCHAR, ValidTo, 101) AS ValidToDate, CONVERT(VARCHAR, ValidFrom, 101) AS ValidFromDate")
                    .WHERE("CompanyCode", Session["CompanyCode"].ToString())
                    .ORDER_BY("Username")
                .ExecuteDataSet().Tables[0];

                radGrid.DataSource = results;
            }
        }
    }
}
