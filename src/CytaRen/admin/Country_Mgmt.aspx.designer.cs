namespace CytaRen.Admin
{
    public partial class Country_Mgmt
    {
        protected global::System.Web.UI.WebControls.DropDownList lstCountry;

        protected global::System.Web.UI.WebControls.CheckBoxList lstMediaType;

        protected global::System.Web.UI.WebControls.ImageButton btnSave;

        protected global::System.Web.UI.WebControls.Label lblMsg;

        protected global::System.Web.UI.WebControls.SqlDataSource sqlDSCountry;

        protected global::System.Web.UI.WebControls.SqlDataSource sqlDSMediaType;
    }
}
