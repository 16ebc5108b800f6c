namespace CytaRen.Users
{
    public partial class Report_NewAlertToday
    {
        protected global::System.Web.UI.HtmlControls.HtmlImage imgLogo;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl InnerDIVTOP;
        protected global::System.Web.UI.WebControls.Panel PnlAdv;
        protected global::System.Web.UI.WebControls.Button btnDownloadAllAdv;
        protected global::System.Web.UI.WebControls.Panel PnlProduct;
        protected global::System.Web.UI.WebControls.Button btnDownloadAllProduct;
        protected global::System.Web.UI.WebControls.Panel pnlCategory;
        protected global::System.Web.UI.WebControls.Button btnDownloadAll;
        protected global::System.Web.UI.WebControls.Button btnExport;
        protected global::Telerik.Web.UI.RadChart RadChartResult;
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
        protected global::Telerik.Web.UI.RadChart ChartAvenueReport;
        protected global::System.Web.UI.WebControls.HiddenField hdnID;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl InnerDIV;
        protected global::System.Web.UI.WebControls.DropDownList ddlMediaType;
        protected global::System.Web.UI.WebControls.DropDownList ddlSortNews;
        protected global::Telerik.Web.UI.RadGrid radGrid;
        protected global::System.Web.UI.WebControls.HiddenField hdn;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupExtenderAddSubquestion;
        protected global::System.Web.UI.WebControls.Panel PanelAddSubquestion;
        protected global::System.Web.UI.WebControls.ImageButton btnImgCrosLogin;
        protected global::System.Web.UI.WebControls.ListView lstBrandsAndPeople;
        protected global::System.Web.UI.WebControls.ObjectDataSource objDS;
        protected global::System.Web.UI.WebControls.ObjectDataSource objDSExport;
        protected global::System.Web.UI.WebControls.ObjectDataSource sqlDSReadMore;
    }
}
