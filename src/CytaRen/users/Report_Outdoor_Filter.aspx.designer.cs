namespace CytaRen.Users
{
    public partial class Report_Outdoor_Filter
    {
        protected global::Telerik.Web.UI.RadCodeBlock RadCodeBlock1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::System.Web.UI.WebControls.Panel pnlSearch;
        protected global::Telerik.Web.UI.RadCalendar calS;
        protected global::Telerik.Web.UI.RadCalendar calE;
        protected global::System.Web.UI.WebControls.Panel pnlmsg;
        protected global::System.Web.UI.WebControls.DropDownList lstMediaType;
        protected global::System.Web.UI.WebControls.CheckBox chkAllMedia;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl dvMediaList;
        protected global::System.Web.UI.WebControls.CheckBoxList lstMedia;
        protected global::System.Web.UI.WebControls.DropDownList drpAvenueCOunt;
        protected global::System.Web.UI.WebControls.Panel PanelRandomCntrolsHolder;
        protected global::System.Web.UI.WebControls.Panel pnlTest;
        protected global::System.Web.UI.WebControls.DropDownList lstSector;
        protected global::System.Web.UI.WebControls.DropDownList lstSubSector;
        protected global::System.Web.UI.WebControls.DropDownList lstSubSector2;
        protected global::System.Web.UI.WebControls.DropDownList lstCategory;
        protected global::System.Web.UI.WebControls.DropDownList lstAdvertiser;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow RowAgency;
        protected global::System.Web.UI.WebControls.DropDownList lstAgency;
        protected global::CytaRen.Controls.AutoCompleteExtender acBrand;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow RowNegotiatedPrice;
        protected global::System.Web.UI.WebControls.TextBox txtnEGOTIATEDpRICE;
        protected global::CytaRen.Controls.AutoCompleteExtender acProduct;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow RowVersion;
        protected global::CytaRen.Controls.AutoCompleteExtender acVersion;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow RowOptionStartTime;
        protected global::System.Web.UI.WebControls.DropDownList lstStartTime;
        protected global::System.Web.UI.WebControls.DropDownList lstEndTime;
        protected global::System.Web.UI.WebControls.CompareValidator cvTime;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow RowSize;
        protected global::System.Web.UI.WebControls.DropDownList lstSize;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow RowQuality;
        protected global::System.Web.UI.WebControls.DropDownList lstQuality;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow RowTypeofAds;
        protected global::System.Web.UI.WebControls.DropDownList lstTypeOfAds;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow RowPriceFrom;
        protected global::System.Web.UI.WebControls.TextBox tbPriceFrom;
        protected global::System.Web.UI.WebControls.RangeValidator rvPriceFrom;
        protected global::System.Web.UI.WebControls.TextBox tbPriceTo;
        protected global::System.Web.UI.WebControls.RangeValidator rvPriceTo;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow RowReportFields;
        protected global::System.Web.UI.WebControls.CheckBoxList lstFields;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow RowDownLoadAll;
        protected global::System.Web.UI.WebControls.CheckBox chkFirstAppearance;
        protected global::System.Web.UI.WebControls.CheckBox chkDownload;
        protected global::System.Web.UI.WebControls.CheckBox chkDownloadProduct;
        protected global::System.Web.UI.WebControls.CheckBox chkDownloadAdvertiser;
        protected global::System.Web.UI.WebControls.ImageButton btnSearch;
        protected global::System.Web.UI.WebControls.Button btnSearch1;
        protected global::System.Web.UI.WebControls.ImageButton btnSearchMap;
        protected global::System.Web.UI.WebControls.Button btnSearchMap1;
        protected global::System.Web.UI.WebControls.Label lblErrorMsg;
        protected global::System.Web.UI.WebControls.SqlDataSource sqlDsSize;
        protected global::System.Web.UI.WebControls.SqlDataSource sqlDsQuality;
        protected global::System.Web.UI.WebControls.SqlDataSource sqlDsTypeOfAds;
    }
}
