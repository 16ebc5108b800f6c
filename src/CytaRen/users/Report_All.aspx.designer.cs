namespace CytaRen.Users
{
    public partial class Report_All
    {
        protected global::System.Web.UI.UpdatePanel pnlUpdate;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl InnerDIVTOP;
        protected global::System.Web.UI.WebControls.Panel PnlAdv;
        protected global::System.Web.UI.WebControls.Button btnDownloadAllAdv;
        protected global::System.Web.UI.WebControls.Panel PnlProduct;
        protected global::System.Web.UI.WebControls.Button btnDownloadAllProduct;
        protected global::System.Web.UI.WebControls.Panel pnlCategory;
        protected global::System.Web.UI.WebControls.Button btnDownloadAll;
        protected global::System.Web.UI.WebControls.Button btnExport;
        protected global::System.Web.UI.WebControls.LinkButton lnlBack;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl SummaryDIVTOP;
        protected global::System.Web.UI.WebControls.Label lblSummary;
        protected global::System.Web.UI.WebControls.Panel pnlSummaryAdv;
        protected global::System.Web.UI.WebControls.Button btnDownloadAllSummaryAdvertiser;
        protected global::System.Web.UI.WebControls.Panel pnlSummaryProduct;
        protected global::System.Web.UI.WebControls.Button btnDownloadAllSummaryProduct;
        protected global::System.Web.UI.WebControls.Panel pnlSummaryCategory;
        protected global::System.Web.UI.WebControls.Button btnDownloadAllSummary;
        protected global::System.Web.UI.WebControls.Button btnExportSummary;
        protected global::Telerik.Web.UI.RadGrid radGridAll;
        protected global::System.Web.UI.WebControls.ObjectDataSource objDSAll;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl InnerDIV;
        protected global::System.Web.UI.WebControls.LinkButton lnkGrp_Adv;
        protected global::System.Web.UI.WebControls.LinkButton lnkGrp_Agnc;
        protected global::System.Web.UI.WebControls.LinkButton lnkGrp_Brnd;
        protected global::System.Web.UI.WebControls.LinkButton lnkGrp_Media;
        protected global::System.Web.UI.WebControls.LinkButton lnkClearGroup;
        protected global::Telerik.Web.UI.RadGrid radGrid;
        protected global::System.Web.UI.WebControls.ObjectDataSource objDS;
        protected global::System.Web.UI.WebControls.ObjectDataSource objDSExport;
        protected global::System.Web.UI.WebControls.LinkButton btnShowPop;
        protected global::System.Web.UI.WebControls.Panel pnl;
        protected global::System.Web.UI.WebControls.HiddenField hdnPV;
        protected global::System.Web.UI.WebControls.HiddenField hdnRFDate;
        protected global::System.Web.UI.WebControls.HiddenField hdnPD;
        protected global::System.Web.UI.WebControls.HiddenField hdnPrice;
        protected global::System.Web.UI.WebControls.HiddenField hdnMTCode;
        protected global::System.Web.UI.WebControls.HiddenField hdnPressFile;
        protected global::System.Web.UI.WebControls.HiddenField hdnOutDoorFile;
        protected global::System.Web.UI.WebControls.Literal ltrWarningOrderNum;
        protected global::System.Web.UI.WebControls.Button btnCancel;
        protected global::System.Web.UI.WebControls.Button btnContinue;
    }
}
