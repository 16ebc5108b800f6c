namespace CytaRen.Admin
{
    public partial class SetUserAsAdminstrator
    {
        protected global::Telerik.Web.UI.RadCodeBlock RadCodeBlock1;

        protected global::Telerik.Web.UI.RadGrid radGridAll;

        protected global::System.Web.UI.WebControls.DropDownList ddlRoles;

        protected global::System.Web.UI.WebControls.ImageButton imgbtnSave;
    }
}
