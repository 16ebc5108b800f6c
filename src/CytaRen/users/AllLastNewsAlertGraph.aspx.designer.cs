namespace CytaRen.Users
{
    public partial class AllLastNewsAlertGraph
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Image imgHead;
        protected global::System.Web.UI.WebControls.LoginStatus lgnStatus;
        protected global::Telerik.Web.UI.RadChart ChartAvenueReport;
    }
}
