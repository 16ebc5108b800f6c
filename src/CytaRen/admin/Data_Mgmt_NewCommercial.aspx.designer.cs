namespace CytaRen.Admin
{
    public partial class Data_Mgmt_NewCommercial
    {
        protected global::Telerik.Web.UI.RadCodeBlock RadCodeBlock1;
        protected global::Telerik.Web.UI.RadAjaxPanel radPanel;
        protected global::Telerik.Web.UI.RadCalendar calS;
        protected global::Telerik.Web.UI.RadCalendar calE;
        protected global::System.Web.UI.WebControls.LinkButton btnDeleteAll;
        protected global::System.Web.UI.WebControls.LinkButton btnDeleteEverything;
        protected global::Telerik.Web.UI.RadGrid radGrid;
        protected global::System.Web.UI.WebControls.SqlDataSource sqlDSComm;
    }
}
