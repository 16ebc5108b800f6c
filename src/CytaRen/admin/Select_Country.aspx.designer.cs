namespace CytaRen.Admin
{
    public partial class Select_Country
    {
        protected global::System.Web.UI.WebControls.DropDownList lstCountry;
    }
}
