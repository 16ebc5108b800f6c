namespace CytaRen.admin
{
    public partial class admin_changepassword
    {
        protected global::Telerik.Web.UI.RadCodeBlock RadCodeBlock1;
        protected global::System.Web.UI.UpdatePanel pnlUpdate;
        protected global::System.Web.UI.WebControls.ValidationSummary vSummary;
        protected global::System.Web.UI.WebControls.Label lblResult;
        protected global::System.Web.UI.WebControls.Label lblUserName;
        protected global::System.Web.UI.WebControls.TextBox tbCurrentPassword;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfCurrentPassword;
        protected global::System.Web.UI.WebControls.TextBox tbNewPassword;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfNewPassword;
        protected global::System.Web.UI.WebControls.TextBox tbNewConfirmPassword;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfNewConfirmPassword;
        protected global::System.Web.UI.WebControls.CompareValidator cmpPasswords;
        protected global::System.Web.UI.WebControls.ImageButton btnChangePassword;
    }
}
