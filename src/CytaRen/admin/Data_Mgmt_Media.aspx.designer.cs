namespace CytaRen.Admin
{
    public partial class Data_Mgmt_Media
    {
        protected global::Telerik.Web.UI.RadCodeBlock RadCodeBlock1;
        protected global::Telerik.Web.UI.RadAjaxPanel radPanel;
        protected global::System.Web.UI.WebControls.DropDownList lstMediaType;
        protected global::System.Web.UI.WebControls.TextBox tbMediaCode;
        protected global::System.Web.UI.WebControls.TextBox tbMediaName;
        protected global::System.Web.UI.WebControls.Button btnAddNew;
        protected global::System.Web.UI.WebControls.SqlDataSource sqlDSMediaType;
        protected global::Telerik.Web.UI.RadGrid radGrid;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource1;
        protected global::System.Web.UI.WebControls.SqlDataSource sqlDSProg;
    }
}
