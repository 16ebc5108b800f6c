namespace CytaRen.Admin
{
    public partial class Data_Mgmt_OD_Visibility
    {
        protected global::Telerik.Web.UI.RadGrid radGrid;
    }
}
