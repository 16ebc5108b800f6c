namespace CytaRen.Users
{
    public partial class report_newsalert_filter
    {
        protected global::Telerik.Web.UI.RadCodeBlock RadCodeBlock1;

        protected global::System.Web.UI.WebControls.Panel pnlSearch;

        protected global::Telerik.Web.UI.RadCalendar calS;

        protected global::Telerik.Web.UI.RadCalendar calE;

        protected global::System.Web.UI.WebControls.TextBox txtNewsTitle;

        protected global::System.Web.UI.WebControls.CheckBox chkTitle;

        protected global::System.Web.UI.WebControls.CheckBox chkSummary;

        protected global::System.Web.UI.WebControls.CheckBox chkText;

        protected global::System.Web.UI.WebControls.DropDownList lstAdvertiser;

        protected global::System.Web.UI.WebControls.DropDownList lstNewsType;

        protected global::System.Web.UI.WebControls.DropDownList lstNewsMediaType;

        protected global::System.Web.UI.UpdatePanel pnlUpdate_Media;

        protected global::System.Web.UI.WebControls.CheckBox chkAllMedia;

        protected global::System.Web.UI.WebControls.Panel panelMediaList;

        protected global::System.Web.UI.WebControls.CheckBoxList lstMedia;

        protected global::System.Web.UI.WebControls.ImageButton btnSearch;
    }
}
