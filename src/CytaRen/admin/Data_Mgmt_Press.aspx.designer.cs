namespace CytaRen.Admin
{
    public partial class Data_Mgmt_Press
    {
        protected global::Telerik.Web.UI.RadCalendar calS;

        protected global::Telerik.Web.UI.RadCalendar calE;

        protected global::Telerik.Web.UI.RadGrid radGrid;
    }
}
