namespace CytaRen.Admin
{
    public partial class Company_Mgmt_List
    {
        protected global::Telerik.Web.UI.RadCodeBlock RadCodeBlock1;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aAddNewClients;
        protected global::Telerik.Web.UI.RadAjaxPanel pnlUpdate;
        protected global::Telerik.Web.UI.RadGrid radGrid;
    }
}
