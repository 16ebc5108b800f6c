namespace CytaRen.UserControl
{
    public partial class timeBand
    {
        protected global::Telerik.Web.UI.RadMaskedTextBox txtFirstName;

        protected global::Telerik.Web.UI.RadMaskedTextBox txtLastName;

        protected global::System.Web.UI.WebControls.DropDownList ddlTimeBand1;
    }
}
