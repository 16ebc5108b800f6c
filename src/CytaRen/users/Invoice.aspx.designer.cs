namespace CytaRen.Users
{
    public partial class Invoice
    {
        protected global::Telerik.Web.UI.RadCodeBlock RadCodeBlock1;
        protected global::Telerik.Web.UI.RadGrid radGrid;
        protected global::System.Web.UI.WebControls.SqlDataSource sqlDSOrd;
        protected global::System.Web.UI.WebControls.SqlDataSource sqlDSOrdDetail;
    }
}
