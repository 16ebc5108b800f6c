/*
 * Lists the active countries for the user to choose from and preselects the country already stored
 * for the user. On Go it stores the chosen country's ID and name and redirects to default.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using SubSonic;
using Calletor;
using CytaRen.Common;

namespace CytaRen.Admin
{
    public partial class Select_Country : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The list is filled only on the first load, so the user's pick survives the postback.
            // Rebinding on every load would reset the selection before the click handler reads it.
            if (!IsPostBack)
            {
                FillCountries();
            }
        }
        protected void FillCountries()
        {
            using (IDataReader dr = ReadOnlyRecord<Country>.Query().SetSelectList("CountryID, CountryName").WHERE("Active", true).ExecuteReader())
            {
                lstCountry.DataSource = dr;
                lstCountry.DataTextField = "CountryName";
                lstCountry.DataValueField = "CountryID";
                lstCountry.DataBind();
            }

            // The first entry has the value 0, and the Go handler ignores 0, so nothing is stored
            // until a real country is chosen.
            lstCountry.Items.Insert(0, new System.Web.UI.WebControls.ListItem("-Select Country-", "0"));

            // A stored country of 0 means none is set, so the first entry stays selected.
            if (AppUser.GetCountry() != 0)
            {
                Utility.SelectListItem(lstCountry, AppUser.GetCountry().ToString());
            }
        }
        protected void btnGo_Clicked(object sender, EventArgs e)
        {
            if (lstCountry.SelectedValue != "0")
            {
                // The ID is converted to a byte and stored together with the country's display
                // name.
                AppUser.SetCountry(Utility.ToByte(lstCountry.SelectedValue), lstCountry.SelectedItem.Text);
                Response.Redirect("default.aspx");
            }
        }
    }
}
