namespace CytaRen.Admin
{
    public partial class Register
    {
        protected global::System.Web.UI.WebControls.TextBox tbEmail;

        protected global::System.Web.UI.WebControls.TextBox tbScreenName;

        protected global::System.Web.UI.WebControls.TextBox tbPassword;

        protected global::System.Web.UI.WebControls.DropDownList lstRole;

        protected global::System.Web.UI.WebControls.Label lblMsg;
    }
}
