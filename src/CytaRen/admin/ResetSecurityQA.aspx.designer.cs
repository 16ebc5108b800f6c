namespace CytaRen.admin
{
    public partial class ResetSecurityQA
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
