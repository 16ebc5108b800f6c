namespace CytaRen.sitefiles
{
    public partial class display_pdf
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;

        protected global::System.Web.UI.WebControls.Button BT_PDFReady;

        protected global::System.Web.UI.WebControls.Label LabelMsg;

        protected global::System.Web.UI.WebControls.HyperLink HL_Adobe;
    }
}
