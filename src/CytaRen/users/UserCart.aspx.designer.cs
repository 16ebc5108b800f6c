namespace CytaRen.Users
{
    public partial class UserCart
    {
        protected global::Telerik.Web.UI.RadGrid radGrid;

        protected global::System.Web.UI.WebControls.Label lblMsg;
    }
}
