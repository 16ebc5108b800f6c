namespace CytaRen.Controls
{
    public partial class ForgotPassword
    {
        protected global::System.Web.UI.WebControls.PasswordRecovery pwdRecovery;
    }
}
