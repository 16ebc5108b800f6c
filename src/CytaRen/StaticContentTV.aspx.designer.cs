namespace CytaRen
{
    public partial class StaticContentTV
    {
        protected global::Telerik.Web.UI.RadCodeBlock RadCodeBlock1;

        protected global::System.Web.UI.UpdatePanel pnlUpdate;

        protected global::Telerik.Web.UI.RadEditor RadEditorContactUS;

        protected global::System.Web.UI.WebControls.ImageButton btnContactUs;

        protected global::System.Web.UI.WebControls.Label lblResult;

        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource1;
    }
}
