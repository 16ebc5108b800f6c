namespace CytaRen.Users
{
    public partial class report_news_filter
    {
        protected global::Telerik.Web.UI.RadCodeBlock RadCodeBlock1;
        protected global::System.Web.UI.WebControls.Panel pnlSearch;
        protected global::Telerik.Web.UI.RadCalendar calS;
        protected global::Telerik.Web.UI.RadCalendar calE;
        protected global::System.Web.UI.WebControls.DropDownList lstMediaType;
        protected global::System.Web.UI.WebControls.CheckBox chkAllMedia;
        protected global::System.Web.UI.WebControls.CheckBoxList lstMedia;
        protected global::System.Web.UI.UpdatePanel pnlUpdate_prod;
        protected global::System.Web.UI.WebControls.DropDownList lstSector;
        protected global::System.Web.UI.WebControls.DropDownList lstSubSector;
        protected global::System.Web.UI.WebControls.DropDownList lstCategory;
        protected global::System.Web.UI.WebControls.DropDownList lstAdvertiser;
        protected global::CytaRen.Controls.AutoCompleteExtender acProduct;
        protected global::System.Web.UI.WebControls.DropDownList lstSection;
        protected global::System.Web.UI.WebControls.DropDownList lstNewsType;
        protected global::System.Web.UI.WebControls.DropDownList lstNewsMediaType;
        protected global::System.Web.UI.WebControls.TextBox tbPriceFrom;
        protected global::System.Web.UI.WebControls.RangeValidator rvPriceFrom;
        protected global::System.Web.UI.WebControls.TextBox tbPriceTo;
        protected global::System.Web.UI.WebControls.RangeValidator rvPriceTo;
        protected global::System.Web.UI.WebControls.CheckBox chkFirstAppearance;
        protected global::System.Web.UI.WebControls.CheckBox chkDownload;
        protected global::System.Web.UI.WebControls.CheckBox chkDownloadProduct;
        protected global::System.Web.UI.WebControls.ImageButton btnSearch;
        protected global::System.Web.UI.UpdatePanel pnlUpdate_Submit;
        protected global::System.Web.UI.WebControls.Label lblErrorMsg;
    }
}
