namespace CytaRen.Admin
{
    public partial class Data_Mgmt_Traffic
    {
        protected global::Telerik.Web.UI.RadAjaxPanel radPanel;

        protected global::Telerik.Web.UI.RadGrid radGrid;

        protected global::System.Web.UI.WebControls.SqlDataSource sqlDSTraffic;
    }
}
