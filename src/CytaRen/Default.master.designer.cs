namespace CytaRen
{
    public partial class DefaultMaster
    {
        protected global::System.Web.UI.HtmlControls.HtmlTitle Title;
        protected global::System.Web.UI.HtmlControls.HtmlMeta metaDescription;
        protected global::System.Web.UI.HtmlControls.HtmlMeta metaKeywords;
        protected global::System.Web.UI.HtmlControls.HtmlMeta metaRefresh;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder Head;
        protected global::System.Web.UI.ScriptManager ScriptManager;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder Body;
    }
}
