namespace CytaRen.Client
{
    public partial class Company_Orders
    {
        protected global::Telerik.Web.UI.RadCodeBlock RadCodeBlock1;

        protected global::System.Web.UI.UpdatePanel pnlUpdate;

        protected global::System.Web.UI.WebControls.DropDownList lstUser;

        protected global::System.Web.UI.WebControls.TextBox tbDateFrom;

        protected global::System.Web.UI.WebControls.CustomValidator cvDateStart;

        protected global::System.Web.UI.WebControls.TextBox tbDateTo;

        protected global::System.Web.UI.WebControls.CustomValidator cvDateEnd;

        protected global::System.Web.UI.WebControls.ImageButton btnSearch;

        protected global::Telerik.Web.UI.RadGrid radGrid;

        protected global::System.Web.UI.WebControls.LinkButton lnkHidden;

        protected global::System.Web.UI.WebControls.SqlDataSource sqlOrdItems;
    }
}
