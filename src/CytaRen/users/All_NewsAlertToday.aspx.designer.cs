namespace CytaRen.Users
{
    public partial class All_NewsAlertToday
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Image imgHead;
        protected global::System.Web.UI.WebControls.LoginStatus lgnStatus;
        protected global::System.Web.UI.WebControls.DropDownList ddlSortNews;
        protected global::Telerik.Web.UI.RadScriptManager RadScriptManager1;
        protected global::System.Web.UI.WebControls.Panel ListViewPanel1;
        protected global::Telerik.Web.UI.RadListView RadListView1;
        protected global::System.Web.UI.WebControls.Label lblNoRecord;
        protected global::Telerik.Web.UI.RadChart ChartAvenueReport;
        protected global::System.Web.UI.WebControls.HiddenField hdnID;
        protected global::System.Web.UI.WebControls.TextBox txtSendEmail;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::System.Web.UI.WebControls.ImageButton btnSearch;
        protected global::System.Web.UI.WebControls.HiddenField hdnComentID;
        protected global::System.Web.UI.WebControls.TextBox txtComent;
        protected global::System.Web.UI.WebControls.ImageButton btnComment;
    }
}
