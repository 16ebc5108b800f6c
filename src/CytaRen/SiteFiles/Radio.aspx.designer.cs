namespace CytaRen.SiteFiles
{
    public partial class Radio
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Panel pnlNoVideo;

        protected global::System.Web.UI.WebControls.Label lblMsg;

        protected global::System.Web.UI.WebControls.Panel pnlVideo;

        protected global::System.Web.UI.WebControls.LinkButton lnkDownload;
    }
}
