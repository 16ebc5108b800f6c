namespace CytaRen.Client
{
    public partial class Company_Users
    {
        protected global::Telerik.Web.UI.RadCodeBlock RadCodeBlock1;

        protected global::Telerik.Web.UI.RadAjaxPanel pnlUpdate;

        protected global::Telerik.Web.UI.RadGrid radGrid;
    }
}
