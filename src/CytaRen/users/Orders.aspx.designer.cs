namespace CytaRen.Users {

    public partial class Orders {

        protected global::Telerik.Web.UI.RadCodeBlock RadCodeBlock1;

        protected global::Telerik.Web.UI.RadAjaxPanel radPanel;

        protected global::Telerik.Web.UI.RadGrid radGrid;

        protected global::System.Web.UI.WebControls.LinkButton lnkHidden;

        protected global::System.Web.UI.WebControls.SqlDataSource sqlOrdItems;
    }
}
