namespace CytaRen.Admin
{
    public partial class Data_Mgmt_planning
    {
        protected global::Telerik.Web.UI.RadGrid radGrid;
    }
}
