namespace CytaRen.Users
{
    public partial class master
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.LoginStatus lgnStatus;

        protected global::System.Web.UI.ScriptManager ScriptManager;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder Body;
    }
}
