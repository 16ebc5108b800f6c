namespace CytaRen.Admin
{
    public partial class User_Mgmt_PdfNews
    {
        protected global::Telerik.Web.UI.RadCodeBlock RadCodeBlock1;
        protected global::System.Web.UI.UpdatePanel pnlUpdate;
        protected global::System.Web.UI.WebControls.HiddenField hdnCompanyID;
        protected global::Telerik.Web.UI.RadCalendar calS;
        protected global::Telerik.Web.UI.RadCalendar calE;
        protected global::System.Web.UI.WebControls.LinkButton btnSend;
        protected global::Telerik.Web.UI.RadGrid radGrid;
    }
}
