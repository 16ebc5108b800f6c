namespace CytaRen
{
    public partial class Login
    {
        protected global::System.Web.UI.UpdatePanel pnlUpdate;
        protected global::System.Web.UI.UpdatePanel pnlUpldateLoginx;
        protected global::System.Web.UI.WebControls.Literal ltrHeading;
        protected global::System.Web.UI.WebControls.Login loginx;
        protected global::System.Web.UI.WebControls.PasswordRecovery pwdRecovery;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource1;
    }
}
