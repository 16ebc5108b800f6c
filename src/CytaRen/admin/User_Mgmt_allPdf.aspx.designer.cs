namespace CytaRen.Admin
{
    public partial class User_Mgmt_allPdf
    {
        protected global::Telerik.Web.UI.RadCodeBlock RadCodeBlock1;
        protected global::System.Web.UI.UpdatePanel pnlUpdate;
        protected global::Telerik.Web.UI.RadCalendar calS;
        protected global::Telerik.Web.UI.RadCalendar calE;
        protected global::System.Web.UI.WebControls.LinkButton btnSend;
    }
}
