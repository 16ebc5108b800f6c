/*
 * Serves a news-alert report page filtered by values from the query string. FillReport copies
 * those filters into ViewState, and every later query, chart and export reads them back from
 * there. The page switches between two views by changing Visible and the CSS display of its
 * panels: a summary view (radGridAll fed by objDSAll, with ChartAvenueReport) and a detail view
 * (radGrid fed by objDS, with RadChartResult). Drop-down choices, summary-grid commands and chart
 * clicks each rewrite objDS's select parameters, run the select once to cache the rows in
 * ViewState, and rebind the detail chart. The export buttons turn those cached tables into an
 * .xlsx download, and row commands in the detail grid save comments, califications and importance
 * values through TblComment.
 */
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.DataVisualization.Charting;
using System.Web.UI.DataVisualization;
using System.Drawing;
using System.Data;
using Telerik.Web.UI;
using Telerik.Charting;
using Telerik.Charting.Styles;
using CytaRen.Common;
using SubSonic;
using System.Transactions;
using System.Web.Configuration;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using Calletor;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using OfficeOpenXml.Drawing.Chart;
namespace CytaRen.Users
{
    /// <summary>
    /// Derives from BasePage. Everything that must survive a postback is kept in ViewState: the
    /// filter keys (sDate, eDate, mediaTypeName and the rest) and the cached tables
    /// dvSummaryNewsAlertCount, dvSummaryNewsAlertChart, dvSummaryNewsAlertDetail and
    /// dvSummaryBindChartResult. The plain fields are rebuilt empty on every request.
    /// </summary>
    public class Report_NewAlertAfterFilter : Calletor.BasePage
    {
        /// <summary>
        /// Controls declared in the markup. ASP.NET matches each protected field to the control
        /// with the same ID, so renaming a field here also requires renaming the control in the
        /// .aspx page.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlImage imgLogo;
        protected System.Web.UI.HtmlControls.HtmlGenericControl InnerDIVTOP;
        protected System.Web.UI.WebControls.Panel PnlAdv;
        protected System.Web.UI.WebControls.Button btnDownloadAllAdv;
        protected System.Web.UI.WebControls.Panel PnlProduct;
        protected System.Web.UI.WebControls.Button btnDownloadAllProduct;
        protected System.Web.UI.WebControls.Panel pnlCategory;
        protected System.Web.UI.WebControls.Button btnDownloadAll;
        protected System.Web.UI.WebControls.Button btnExport;
        protected Telerik.Web.UI.RadChart RadChartResult;
        protected System.Web.UI.WebControls.LinkButton lnlBack;
        protected System.Web.UI.HtmlControls.HtmlGenericControl SummaryDIVTOP;
        protected System.Web.UI.WebControls.Label lblSummary;
        protected System.Web.UI.WebControls.Panel pnlSummaryAdv;
        protected System.Web.UI.WebControls.Button btnDownloadAllSummaryAdvertiser;
        protected System.Web.UI.WebControls.Panel pnlSummaryProduct;
        protected System.Web.UI.WebControls.Button btnDownloadAllSummaryProduct;
        protected System.Web.UI.WebControls.Panel pnlSummaryCategory;
        protected System.Web.UI.WebControls.Button btnDownloadAllSummary;
        protected System.Web.UI.WebControls.Button btnExportSummary;
        /// <summary>
        /// Summary grid. Its page size limits the rows requested in objDSAll_Selecting and
        /// ObjDS_SelectingExport.
        /// </summary>
        protected Telerik.Web.UI.RadGrid radGridAll;
        /// <summary>
        /// Summary data source. bindgrid and radGridAll_NeedDataSource fill its select parameters
        /// from the ViewState filters before each use.
        /// </summary>
        protected System.Web.UI.WebControls.ObjectDataSource objDSAll;
        protected Telerik.Web.UI.RadChart ChartAvenueReport;
        /// <summary>
        /// Holds the ID of the comment picked with Edit in radGridComment. An empty value or "0"
        /// makes the next Save insert a new comment, and any other value makes it update that
        /// comment.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField hdnID;
        protected System.Web.UI.HtmlControls.HtmlGenericControl InnerDIV;
        protected System.Web.UI.WebControls.DropDownList ddlMediaType;
        protected System.Web.UI.WebControls.DropDownList ddlSortNews;
        /// <summary>
        /// Detail grid. Its page size caps the rows requested in ObjDS_Selecting and
        /// ObjDSread_Selecting, and its row commands are handled in radGrid_ItemCommand.
        /// </summary>
        protected Telerik.Web.UI.RadGrid radGrid;
        protected System.Web.UI.WebControls.HiddenField hdn;
        /// <summary>
        /// Popup shown by the BrandCount row command once lstBrandsAndPeople has been bound.
        /// </summary>
        protected AjaxControlToolkit.ModalPopupExtender ModalPopupExtenderAddSubquestion;
        protected System.Web.UI.WebControls.Panel PanelAddSubquestion;
        protected System.Web.UI.WebControls.ImageButton btnImgCrosLogin;
        /// <summary>
        /// List inside the popup. Its pdfDownload command is handled by
        /// lstBrandsAndPeople_ItemCommand.
        /// </summary>
        protected System.Web.UI.WebControls.ListView lstBrandsAndPeople;
        /// <summary>
        /// Detail data source. Many handlers rewrite its parameters, and its mediaTypeName1
        /// parameter carries either a media type name or a sort key from ddlSortNews.
        /// </summary>
        protected System.Web.UI.WebControls.ObjectDataSource objDS;
        /// <summary>
        /// Feeds the nested comment grid inside a detail row, filtered by its NewsID parameter.
        /// </summary>
        protected System.Web.UI.WebControls.ObjectDataSource objDSExport;
        /// <summary>
        /// Feeds the nested read-more grid of a row through its ID parameter.
        /// </summary>
        protected System.Web.UI.WebControls.ObjectDataSource sqlDSReadMore;

        /// <summary>
        /// Per-request copies of the filters. They start empty on each request and hold real values
        /// only after FillReport has run; FillReport also mirrors them into ViewState for later
        /// events.
        /// </summary>
        string sDate = "";
        string eDate = "";
        string mediaTypeName = "";
        string mediaCode = "";
        string AdvertiserMake = "";
        string AdvertiserName = "";
        string NewsTitle = "";
        string Calification = "";
        /// <summary>
        /// Written by PDFLink and read by GetTarget. Because the field is shared, GetTarget only
        /// matches a link when it is called right after PDFLink for that same item.
        /// </summary>
        string target = "";
        /// <summary>
        /// Parsed from the TitleNews, Summary and Text query values. They are stored in ViewState
        /// and passed to the data sources as the strings "True" or "False".
        /// </summary>
        private bool TitleNews;
        private bool Summary;
        private bool Text;

        #region PageLoad
        protected void Page_Init(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Runs on every request. A session without CompanyCode is sent to the login page;
        /// otherwise the company logo is shown. On the first load, a NoSummary cookie equal to
        /// "True" opens the detail view directly. bindgrid runs at the end in every case, so the
        /// summary grid, the summary chart and the ViewState filters are refreshed before any
        /// postback event handler runs.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

            // Redirect with only a URL ends the response, so no code below runs for a visitor
            // without a company in the session.
            if (Session["CompanyCode"] == null)
            {
                Response.Redirect("../login.aspx");
            }
            else
            {
                //Logo Binding
                DataTable dt = new DataTable();
                // Uses the first row of the procedure's first result table. An empty result makes
                // Rows[0] throw.
                dt = SPs.Getlogoname(Convert.ToInt32(Session["CompanyCode"])).GetDataSet().Tables[0];
                // Builds a thumbnail URL for the logo file under images/companies/tn and asks for
                // a width of 70.
                imgLogo.Src = "../get-thumb.aspx?f=images/companies/tn/" + dt.Rows[0]["Logo"].ToString() + "&w=70";
            }
            // The NoSummary check happens only on the first load. On postbacks the view depends on
            // which handler runs afterwards.
            if (!IsPostBack)
            {
                // The comparison is exact. Any cookie value other than "True", including "true",
                // keeps the summary view.
                if (Request.Cookies["NoSummary"] != null && Request.Cookies["NoSummary"].Value.ToString() == "True")
                {
                    // FillReport must come first, because Inngrid and BindChartResult read filter
                    // keys from ViewState, and calling ToString on a missing key throws.
                    FillReport();
                    Inngrid();
                    radGrid.DataSourceID = "objDS";
                    radGridAll.Visible = false;
                    ChartAvenueReport.Visible = false;
                    SummaryDIVTOP.Visible = false;
                    // The inline display:none is what keeps the summary hidden here, because
                    // bindgrid below sets SummaryDIVTOP.Visible back to true on every request.
                    SummaryDIVTOP.Style.Add("display", "none");
                    InnerDIV.Style.Add("display", "block");
                    InnerDIV.Visible = true;
                    InnerDIVTOP.Visible = true;
                    // Binds the detail chart with the media type and calification taken from the
                    // query string.
                    BindChartResult(ViewState["mediaTypeName"].ToString(), ViewState["Calification"].ToString());
                }
            }
            else
            {
                // On postbacks the summary container can be displayed again. Handlers that open
                // the detail view hide it through Visible instead.
                SummaryDIVTOP.Style.Add("display", "block");
            }

            // bindgrid re-runs FillReport, so the ViewState filter keys are overwritten from the
            // query string on every request. Handlers cannot carry a changed filter across
            // postbacks in those keys; changes are made on objDS's parameters instead.
            bindgrid();
        }

        /// <summary>
        /// Reads each filter from the query string through GetRequestedVal, which supplies a
        /// default when the key is absent, and stores the value both in the matching field and in
        /// ViewState under the same name. Text filters fall back to an empty string, the three
        /// flags fall back to false, and the dates fall back to the default text with underscores
        /// turned into slashes. Conversion is the only check: an end date that Convert.ToDateTime
        /// cannot parse, or flag text other than true or false, throws.
        /// </summary>
        public void FillReport()
        {

            //Get Query String
            sDate = Common.Utility.GetRequestedVal("sd", "01_01_2000").Replace("_", "/");
            // sDate is kept as the slash-separated text exactly as received. Only eDate is parsed
            // here.
            ViewState["sDate"] = sDate;
            // The query string carries dates with underscores in place of slashes, and Replace
            // puts the slashes back so the text can be parsed as a date.
            eDate = Common.Utility.GetRequestedVal("ed", "01_01_2000").Replace("_", "/");
            // Moves the end date to 23:59 of the same day so that records from later in that day
            // still fall inside the range. For example, a midnight value plus 23 hours plus 59
            // minutes gives 23:59.
            DateTime eDatetime = Convert.ToDateTime(eDate).AddHours(23).AddMinutes(59);
            // Stored in DateTime.ToString's current-culture form. That text is what the data
            // sources and chart queries later receive.
            ViewState["eDate"] = eDatetime.ToString();
            // Each text filter follows the same pattern: a missing or empty value becomes "", and
            // any other value is copied unchanged.
            if (Utility.ToStr(Common.Utility.GetRequestedVal("NewsType", "")) == "" || Utility.ToStr(Common.Utility.GetRequestedVal("NewsType", "")) == null)
            {
                mediaTypeName = "";
                ViewState["mediaTypeName"] = mediaTypeName;
            }
            else
            {
                mediaTypeName = Utility.ToStr(Common.Utility.GetRequestedVal("NewsType", ""));
                ViewState["mediaTypeName"] = mediaTypeName;
            }

            // Advertiser name filter, handled the same way as the media type.
            if (Utility.ToStr(Common.Utility.GetRequestedVal("Advertiser", "")) == "" || Utility.ToStr(Common.Utility.GetRequestedVal("Advertiser", "")) == null)
            {
                AdvertiserName = "";
                ViewState["AdvertiserName"] = AdvertiserName;
            }
            else
            {
                AdvertiserName = Utility.ToStr(Common.Utility.GetRequestedVal("Advertiser", ""));
                ViewState["AdvertiserName"] = AdvertiserName;
            }

            // The title is the only filter also copied into Session.
            if (Utility.ToStr(Common.Utility.GetRequestedVal("title", "")) == "" || Utility.ToStr(Common.Utility.GetRequestedVal("title", "")) == null)
            {
                NewsTitle = "";
                ViewState["NewsTitle"] = NewsTitle;
                // Session is written even when the title is empty, so a title from an earlier
                // report does not carry over.
                Session["NewsTitle"] = "";
            }
            else
            {
                NewsTitle = Utility.ToStr(Common.Utility.GetRequestedVal("title", ""));
                ViewState["NewsTitle"] = NewsTitle;
                Session["NewsTitle"] = NewsTitle;
            }

            // Calification filter. RadChart1_Click can override it for a single select without
            // changing this stored value.
            if (Utility.ToStr(Common.Utility.GetRequestedVal("Calification", "")) == "" || Utility.ToStr(Common.Utility.GetRequestedVal("Calification", "")) == null)
            {
                Calification = "";
                ViewState["Calification"] = Calification;
            }
            else
            {
                Calification = Utility.ToStr(Common.Utility.GetRequestedVal("Calification", ""));
                ViewState["Calification"] = Calification;
            }

            // Flags are parsed with Convert.ToBoolean, which accepts "True" or "False" in any
            // letter case. Any other text throws a FormatException.
            if (Utility.ToStr(Common.Utility.GetRequestedVal("TitleNews", "")) == "" || Utility.ToStr(Common.Utility.GetRequestedVal("TitleNews", "")) == null)
            {
                TitleNews = false;
                // Saved back as the text "True" or "False", the form the select parameters and
                // chart queries receive.
                ViewState["TitleNews"] = TitleNews.ToString();
            }
            else
            {
                TitleNews = Convert.ToBoolean(Utility.ToStr(Common.Utility.GetRequestedVal("TitleNews", "")));
                ViewState["TitleNews"] = TitleNews.ToString();
            }

            if (Utility.ToStr(Common.Utility.GetRequestedVal("Summary", "")) == "" || Utility.ToStr(Common.Utility.GetRequestedVal("Summary", "")) == null)
            {
                Summary = false;
                ViewState["Summary"] = Summary.ToString();
            }
            else
            {
                Summary = Convert.ToBoolean(Utility.ToStr(Common.Utility.GetRequestedVal("Summary", "")));
                ViewState["Summary"] = Summary.ToString();
            }

            // Same handling as the TitleNews and Summary flags.
            if (Utility.ToStr(Common.Utility.GetRequestedVal("Text", "")) == "" || Utility.ToStr(Common.Utility.GetRequestedVal("Text", "")) == null)
            {
                Text = false;
                ViewState["Text"] = Text.ToString();
            }
            else
            {
                Text = Convert.ToBoolean(Utility.ToStr(Common.Utility.GetRequestedVal("Text", "")));
                ViewState["Text"] = Text.ToString();
            }

            // Media code filter, handled like the other text filters. The value is copied as
            // received.
            if (Utility.ToStr(Common.Utility.GetRequestedVal("mediaCode", "")) == "" || Utility.ToStr(Common.Utility.GetRequestedVal("mediaCode", "")) == null)
            {
                mediaCode = "";
                ViewState["mediaCode"] = mediaCode;
            }
            else
            {
                mediaCode = Utility.ToStr(Utility.ToStr(Common.Utility.GetRequestedVal("mediaCode", "")));
                ViewState["mediaCode"] = mediaCode;
            }

            // AdvertiserMake filter, the last key that every select parameter block below reads
            // from ViewState.
            if (Utility.ToStr(Common.Utility.GetRequestedVal("AdvertiserMake", "")) == "" || Utility.ToStr(Common.Utility.GetRequestedVal("AdvertiserMake", "")) == null)
            {
                AdvertiserMake = "";
                ViewState["AdvertiserMake"] = AdvertiserMake;
            }
            else
            {
                AdvertiserMake = Utility.ToStr(Utility.ToStr(Common.Utility.GetRequestedVal("AdvertiserMake", "")));
                ViewState["AdvertiserMake"] = AdvertiserMake;
            }
        }
        #endregion
        /// <summary>
        /// Runs before objDSAll calls its select method. The row-count call (ExecutingSelectCount)
        /// is left unchanged. For the data call, radGridAll's page size becomes the maximum row
        /// count.
        /// </summary>
        protected void objDSAll_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            if (!e.ExecutingSelectCount)
            {
                e.Arguments.MaximumRows = radGridAll.PageSize;
                // The event arguments are passed as an extra input parameter named e. The select
                // method behind objDSAll must therefore accept a parameter with that name, or the
                // method lookup fails.
                e.InputParameters.Add("e", e);
            }
        }

        /// <summary>
        /// Loads the summary calification counts for the current filters, binds them to
        /// ChartAvenueReport and styles its three bars. The result table must have at least three
        /// rows with the count in column 1, because rows 0 to 2 are read directly. The table is
        /// cached in ViewState for the summary export.
        /// </summary>
        public void BindChart()
        {
            #region Chart Colors
            // One colour per bar, in row order.
            Color[] ChartColor = new Color[] { Color.Green, Color.Red, Color.Blue };
            #endregion
            #region ChartColors
            Color[] customColors = ChartColor;
            #endregion
            #region getData
            ReportFuncs rf = new ReportFuncs();
            // Every argument comes from ViewState, so FillReport must already have run in this
            // request.
            DataTable dtblTopAvenue = rf.GetReportAll_NewsAlertChartAfterFilter(ViewState["sDate"].ToString(), ViewState["eDate"].ToString(), ViewState["mediaTypeName"].ToString(),
                ViewState["AdvertiserName"].ToString(), ViewState["NewsTitle"].ToString(), ViewState["Calification"].ToString(),
                ViewState["TitleNews"].ToString(), ViewState["Summary"].ToString(), ViewState["Text"].ToString(), ViewState["mediaCode"].ToString(), ViewState["AdvertiserMake"].ToString());
            // DumpExcelSummary reads this cache when btnExportSummary is clicked.
            ViewState["dvSummaryNewsAlertChart"] = dtblTopAvenue;
            ChartAvenueReport.DataSource = dtblTopAvenue;
            ChartAvenueReport.DataBind();
            // The counts are compared as text, so the chart is hidden only when all three read
            // exactly "0". Nothing here makes it visible again; lnlBack_Clicked does that.
            if (dtblTopAvenue.Rows[0][1].ToString() == "0" && dtblTopAvenue.Rows[1][1].ToString() == "0" && dtblTopAvenue.Rows[2][1].ToString() == "0")
            {
                ChartAvenueReport.Visible = false;
            }

            // The axis title is hidden because the item labels below show the counts.
            ChartAvenueReport.PlotArea.XAxis.AxisLabel.Visible = false;
            int j = 0;

            ChartAvenueReport.PlotArea.XAxis.AutoScale = false;
            // With auto scaling off, AddRange(1, 3, 1) creates three axis items for the values 1,
            // 2 and 3. The lines below address them as indexes 0, 1 and 2.
            ChartAvenueReport.PlotArea.XAxis.AddRange(1, 3, 1);
            // j walks the colours in step with the series items, so item 0 is green, item 1 red
            // and item 2 blue. A series with more than three items would run past the colour
            // array.
            foreach (ChartSeriesItem item in ChartAvenueReport.Series[0].Items)
            {
                item.Appearance.FillStyle.MainColor = customColors[j++];
            }
            #endregion

            #region GetData for Chart
            // Each axis label shows the count from the matching row rather than a category name.
            ChartAvenueReport.PlotArea.XAxis[0].TextBlock.Text = dtblTopAvenue.Rows[0][1].ToString();
            ChartAvenueReport.PlotArea.XAxis[1].TextBlock.Text = dtblTopAvenue.Rows[1][1].ToString();

            ChartAvenueReport.PlotArea.XAxis[2].TextBlock.Text = dtblTopAvenue.Rows[2][1].ToString();

            #endregion
            // The skin is applied last, after the per-item colours.
            ChartAvenueReport.Skin = "LightGreen";
        }

        /// <summary>
        /// Uses the same chart logic as BindChart for the detail chart, but the media name and
        /// calification come from the caller. This lets a media choice, sort choice or bar click
        /// narrow the counts. The result is cached under dvSummaryBindChartResult, which
        /// btnExport_Click exports together with the detail rows.
        /// </summary>
        public void BindChartResult(string MediaName, string Calification)
        {
            #region Chart Colors
            Color[] ChartColor = new Color[] { Color.Green, Color.Red, Color.Blue };
            #endregion
            #region ChartColors
            Color[] customColors = ChartColor;
            #endregion
            #region getData
            ReportFuncs rf = new ReportFuncs();
            // MediaName is either a media type (TV, Radio, Press, Internet), a sort key from
            // ddlSortNews, or the query-string media filter. It is passed through unchanged.
            DataTable dtblTopAvenue = rf.GetReportAll_NewsAlertChartAfterFilter(ViewState["sDate"].ToString(), ViewState["eDate"].ToString(), MediaName, ViewState["AdvertiserName"].ToString(), ViewState["NewsTitle"].ToString(),
                 Calification, ViewState["TitleNews"].ToString(), ViewState["Summary"].ToString(), ViewState["Text"].ToString(), ViewState["mediaCode"].ToString(), ViewState["AdvertiserMake"].ToString());
            // Overwritten on every call, so the cache always matches the most recent media, sort
            // or bar choice.
            ViewState["dvSummaryBindChartResult"] = dtblTopAvenue;
            RadChartResult.DataSource = dtblTopAvenue;
            RadChartResult.DataBind();
            // Hidden when all three counts read "0", compared as text.
            if (dtblTopAvenue.Rows[0][1].ToString() == "0" && dtblTopAvenue.Rows[1][1].ToString() == "0" && dtblTopAvenue.Rows[2][1].ToString() == "0")
            {
                RadChartResult.Visible = false;
            }

            RadChartResult.PlotArea.XAxis.AxisLabel.Visible = false;
            int j = 0;

            // Three fixed axis items, the same as in BindChart. The table needs at least three
            // rows for the labels below.
            RadChartResult.PlotArea.XAxis.AutoScale = false;
            RadChartResult.PlotArea.XAxis.AddRange(1, 3, 1);
            foreach (ChartSeriesItem item in RadChartResult.Series[0].Items)
            {
                item.Appearance.FillStyle.MainColor = customColors[j++];
            }
            #endregion

            #region GetData for Chart
            RadChartResult.PlotArea.XAxis[0].TextBlock.Text = dtblTopAvenue.Rows[0][1].ToString();
            RadChartResult.PlotArea.XAxis[1].TextBlock.Text = dtblTopAvenue.Rows[1][1].ToString();
            RadChartResult.PlotArea.XAxis[2].TextBlock.Text = dtblTopAvenue.Rows[2][1].ToString();
            // Fonts are set here and not in BindChart: the title uses Arial 10 and the legend
            // Arial 7.
            RadChartResult.ChartTitle.TextBlock.Appearance.TextProperties.Font = new Font("Arial", 10);
            RadChartResult.Legend.TextBlock.Appearance.TextProperties.Font = new Font("Arial", 7);
            #endregion
            RadChartResult.Skin = "LightGreen";
        }

        /// <summary>
        /// Refreshes the summary view. It re-reads the filters, rebinds the summary chart, copies
        /// each filter into objDSAll's parameters and points radGridAll at that source. It then
        /// runs the select once itself so the rows can be cached as dvSummaryNewsAlertCount, the
        /// first table in the summary export. radGridAll_NeedDataSource repeats these same steps.
        /// </summary>
        public void bindgrid()
        {

            FillReport();
            BindChart();
            // Parameter names carry a 1 suffix for some filters (mediaTypeName1, Date1, Date2,
            // AdvertiserName1, NewsTitle1, Calification1). They must match the data source's
            // declared parameters exactly.
            objDSAll.SelectParameters["mediaTypeName1"].DefaultValue = ViewState["mediaTypeName"].ToString();
            objDSAll.SelectParameters["Date1"].DefaultValue = ViewState["sDate"].ToString();
            objDSAll.SelectParameters["Date2"].DefaultValue = ViewState["eDate"].ToString();
            objDSAll.SelectParameters["AdvertiserName1"].DefaultValue = ViewState["AdvertiserName"].ToString();
            objDSAll.SelectParameters["NewsTitle1"].DefaultValue = ViewState["NewsTitle"].ToString();
            objDSAll.SelectParameters["Calification1"].DefaultValue = ViewState["Calification"].ToString();
            objDSAll.SelectParameters["TitleNews"].DefaultValue = ViewState["TitleNews"].ToString();
            objDSAll.SelectParameters["Summary"].DefaultValue = ViewState["Summary"].ToString();
            objDSAll.SelectParameters["Text"].DefaultValue = ViewState["Text"].ToString();
            objDSAll.SelectParameters["mediaCode"].DefaultValue = ViewState["mediaCode"].ToString();
            objDSAll.SelectParameters["AdvertiserMake"].DefaultValue = ViewState["AdvertiserMake"].ToString();
            // DataSourceID is set after the parameters so the grid's own select uses the values
            // above.
            radGridAll.DataSourceID = "objDSAll";
            SummaryDIVTOP.Visible = true;
            System.Data.DataView dview1 = new System.Data.DataView();
            // This explicit Select also raises objDSAll_Selecting, which adds the e parameter and
            // the page-size row limit.
            dview1 = (DataView)objDSAll.Select();
            DataTable dt = new DataTable();
            // ToTable copies the view into a DataTable, which ViewState can serialize; a DataView
            // cannot be stored there.
            dt = dview1.ToTable();
            ViewState["dvSummaryNewsAlertCount"] = dt;
        }
        /// <summary>
        /// InitializeComponent runs before base.OnInit, so the summary chart's click handler is
        /// attached before the rest of page initialization.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ChartAvenueReport.Click += new Telerik.Web.UI.RadChart.ChartClickEventHandler(this.RadChart1_Click);
        }

        #region FOR PDF
        /// <summary>
        /// Maps a name to a PDF under File_People_link. Slashes become underscores, spaces are
        /// removed and .pdf is appended; for example "A/B C" becomes "A_BC.pdf". If the file exists
        /// on disk, the method returns its URL under the application path and sets target to
        /// "_blank". Otherwise it returns "#" and clears target.
        /// </summary>
        public string PDFLink(string pdfname)
        {
            string pdfLink = pdfname.Replace("/", "_").Replace(" ", "") + ".pdf";
            string filepath = Common.Utility.AppPath + "/File_People_link/" + pdfLink;
            // Existence is checked on the physical path, while the returned link uses AppPath, so
            // both must point at the same folder.
            FileInfo chkFile = new FileInfo(Server.MapPath("~/File_People_link/" + pdfLink));
            if (chkFile.Exists)
            {
                target = "_blank";
                return filepath;
            }
            else
            {
                target = "";
                return "#";
            }
        }
        /// <summary>
        /// Returns whatever the latest PDFLink call left in target. The field lives only for the
        /// current request.
        /// </summary>
        public string GetTarget()
        {
            return target;
        }
        /// <summary>
        /// Handles only the pdfDownload command; other commands are ignored. The command argument
        /// goes through the same name mapping as PDFLink.
        /// </summary>
        public void lstBrandsAndPeople_ItemCommand(object sender, ListViewCommandEventArgs e)
        {
            switch (e.CommandName)
            {
                case "pdfDownload":
                    string PDFName = e.CommandArgument.ToString().Replace("/", "_").Replace(" ", "") + ".pdf";
                    string newPath = Server.MapPath("~/File_People_link/" + PDFName);
                    FileInfo chkFile = new FileInfo(newPath);
                    if (chkFile.Exists)
                    {
                        // Redirects to the mapped file name under the application path. The
                        // redirect ends the response.
                        Response.Redirect(Common.Utility.AppPath + "/File_People_link/" + chkFile.Name);
                    }
                    else
                    {
                        // Shown through AjaxFuncs instead of a redirect, so the page stays where
                        // it is.
                        AjaxFuncs.MsgBox(this, "File doesn't exist");
                    }
                    break;
            }

        }
        #endregion

        #region objDSSelecting
        /// <summary>
        /// Same as objDSAll_Selecting, but limits the rows to radGrid's page size and passes the
        /// event arguments to objDS's select method as parameter e.
        /// </summary>
        protected void ObjDS_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            if (!e.ExecutingSelectCount)
            {
                e.Arguments.MaximumRows = radGrid.PageSize;
                e.InputParameters.Add("e", e);
            }

        }
        /// <summary>
        /// Same as ObjDS_Selecting, including radGrid's page size.
        /// </summary>
        protected void ObjDSread_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            if (!e.ExecutingSelectCount)
            {
                e.Arguments.MaximumRows = radGrid.PageSize;
                e.InputParameters.Add("e", e);
            }

        }
        /// <summary>
        /// Uses radGridAll's page size rather than radGrid's.
        /// </summary>
        protected void ObjDS_SelectingExport(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            if (!e.ExecutingSelectCount)
            {
                e.Arguments.MaximumRows = radGridAll.PageSize;
                e.InputParameters.Add("e", e);
            }

        }
        #endregion

        #region ButtonClick
        /// <summary>
        /// Switches to the detail view for the chosen media. "ALL" uses the query-string media
        /// filter through Inngrid and does not refresh the detail cache. Every other choice fixes
        /// mediaTypeName1 to one name, keeps the other filters from ViewState, runs the select once
        /// to cache the rows as dvSummaryNewsAlertDetail for btnExport, and rebinds the detail
        /// chart for that media. Items with any other text do nothing.
        /// </summary>
        protected void ddlMediaType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Matches on the item's display text with exact case, so renaming an item in the
            // markup disconnects it from its branch.
            string Clicked = ddlMediaType.SelectedItem.Text;
            switch (Clicked)
            {
                case "ALL":

                    Inngrid();
                    radGrid.DataSourceID = "objDS";
                    radGridAll.Visible = false;
                    ChartAvenueReport.Visible = false;
                    SummaryDIVTOP.Visible = false;
                    InnerDIV.Style.Add("display", "block");
                    InnerDIV.Visible = true;
                    InnerDIVTOP.Visible = true;
                    // Only the ALL branch binds the detail chart with the stored media filter
                    // instead of a fixed name.
                    BindChartResult(ViewState["mediaTypeName"].ToString(), ViewState["Calification"].ToString());
                    RadChartResult.Visible = true;
                    break;
                case "INTERNET":
                    // The parameter value uses different case ("Internet") from the list text
                    // ("INTERNET").
                    objDS.SelectParameters["mediaTypeName1"].DefaultValue = "Internet";
                    objDS.SelectParameters["Date1"].DefaultValue = ViewState["sDate"].ToString();
                    objDS.SelectParameters["Date2"].DefaultValue = ViewState["eDate"].ToString();
                    objDS.SelectParameters["AdvertiserMake"].DefaultValue = ViewState["AdvertiserMake"].ToString();
                    objDS.SelectParameters["AdvertiserName1"].DefaultValue = ViewState["AdvertiserName"].ToString();
                    objDS.SelectParameters["NewsTitle1"].DefaultValue = ViewState["NewsTitle"].ToString();
                    objDS.SelectParameters["Calification1"].DefaultValue = ViewState["Calification"].ToString();
                    objDS.SelectParameters["TitleNews"].DefaultValue = ViewState["TitleNews"].ToString();
                    objDS.SelectParameters["Summary"].DefaultValue = ViewState["Summary"].ToString();
                    objDS.SelectParameters["Text"].DefaultValue = ViewState["Text"].ToString();
                    objDS.SelectParameters["mediaCode"].DefaultValue = ViewState["mediaCode"].ToString();
                    radGrid.DataSourceID = "objDS";
                    SummaryDIVTOP.Visible = true;
                    radGridAll.Visible = false;
                    ChartAvenueReport.Visible = false;
                    SummaryDIVTOP.Visible = false;
                    InnerDIV.Style.Add("display", "block");
                    InnerDIV.Visible = true;
                    InnerDIVTOP.Visible = true;
                    // The explicit Select exists to cache the rows for export. The grid runs its
                    // own select when it binds through DataSourceID.
                    System.Data.DataView dview1 = new System.Data.DataView();
                    dview1 = (DataView)objDS.Select();
                    DataTable dt = new DataTable();
                    dt = dview1.ToTable();
                    ViewState["dvSummaryNewsAlertDetail"] = dt;
                    BindChartResult("Internet", ViewState["Calification"].ToString());
                    // Set after binding, which overrides the hiding BindChartResult applies when
                    // all three counts are "0".
                    RadChartResult.Visible = true;
                    break;
                case "RADIO":
                    // Same steps as the INTERNET branch with "Radio" as the media name.
                    objDS.SelectParameters["mediaTypeName1"].DefaultValue = "Radio";
                    objDS.SelectParameters["Date1"].DefaultValue = ViewState["sDate"].ToString();
                    objDS.SelectParameters["Date2"].DefaultValue = ViewState["eDate"].ToString();
                    objDS.SelectParameters["AdvertiserName1"].DefaultValue = ViewState["AdvertiserName"].ToString();
                    objDS.SelectParameters["AdvertiserMake"].DefaultValue = ViewState["AdvertiserMake"].ToString();
                    objDS.SelectParameters["NewsTitle1"].DefaultValue = ViewState["NewsTitle"].ToString();
                    objDS.SelectParameters["Calification1"].DefaultValue = ViewState["Calification"].ToString();
                    objDS.SelectParameters["TitleNews"].DefaultValue = ViewState["TitleNews"].ToString();
                    objDS.SelectParameters["Summary"].DefaultValue = ViewState["Summary"].ToString();
                    objDS.SelectParameters["Text"].DefaultValue = ViewState["Text"].ToString();
                    objDS.SelectParameters["mediaCode"].DefaultValue = ViewState["mediaCode"].ToString();
                    radGrid.DataSourceID = "objDS";
                    SummaryDIVTOP.Visible = true;
                    radGridAll.Visible = false;
                    ChartAvenueReport.Visible = false;
                    SummaryDIVTOP.Visible = false;
                    InnerDIV.Style.Add("display", "block");
                    InnerDIV.Visible = true;
                    InnerDIVTOP.Visible = true;
                    System.Data.DataView dview2 = new System.Data.DataView();
                    dview2 = (DataView)objDS.Select();
                    DataTable dt2 = new DataTable();
                    dt2 = dview2.ToTable();
                    ViewState["dvSummaryNewsAlertDetail"] = dt2;
                    BindChartResult("Radio", ViewState["Calification"].ToString());
                    RadChartResult.Visible = true;
                    break;
                case "TV":
                    // Same steps with "TV" as the media name.
                    objDS.SelectParameters["mediaTypeName1"].DefaultValue = "TV";
                    objDS.SelectParameters["Date1"].DefaultValue = ViewState["sDate"].ToString();
                    objDS.SelectParameters["Date2"].DefaultValue = ViewState["eDate"].ToString();
                    objDS.SelectParameters["AdvertiserName1"].DefaultValue = ViewState["AdvertiserName"].ToString();
                    objDS.SelectParameters["AdvertiserMake"].DefaultValue = ViewState["AdvertiserMake"].ToString();
                    objDS.SelectParameters["NewsTitle1"].DefaultValue = ViewState["NewsTitle"].ToString();
                    objDS.SelectParameters["Calification1"].DefaultValue = ViewState["Calification"].ToString();
                    objDS.SelectParameters["TitleNews"].DefaultValue = ViewState["TitleNews"].ToString();
                    objDS.SelectParameters["Summary"].DefaultValue = ViewState["Summary"].ToString();
                    objDS.SelectParameters["Text"].DefaultValue = ViewState["Text"].ToString();
                    objDS.SelectParameters["mediaCode"].DefaultValue = ViewState["mediaCode"].ToString();
                    radGrid.DataSourceID = "objDS";
                    SummaryDIVTOP.Visible = true;
                    radGridAll.Visible = false;
                    ChartAvenueReport.Visible = false;
                    SummaryDIVTOP.Visible = false;
                    InnerDIV.Style.Add("display", "block");
                    InnerDIV.Visible = true;
                    InnerDIVTOP.Visible = true;
                    System.Data.DataView dview3 = new System.Data.DataView();
                    dview3 = (DataView)objDS.Select();
                    DataTable dt3 = new DataTable();
                    dt3 = dview3.ToTable();
                    ViewState["dvSummaryNewsAlertDetail"] = dt3;
                    BindChartResult("TV", ViewState["Calification"].ToString());
                    RadChartResult.Visible = true;
                    break;
                case "PRESS":
                    // Same steps with "Press" as the media name.
                    objDS.SelectParameters["mediaTypeName1"].DefaultValue = "Press";
                    objDS.SelectParameters["Date1"].DefaultValue = ViewState["sDate"].ToString();
                    objDS.SelectParameters["Date2"].DefaultValue = ViewState["eDate"].ToString();
                    objDS.SelectParameters["AdvertiserMake"].DefaultValue = ViewState["AdvertiserMake"].ToString();
                    objDS.SelectParameters["AdvertiserName1"].DefaultValue = ViewState["AdvertiserName"].ToString();
                    objDS.SelectParameters["NewsTitle1"].DefaultValue = ViewState["NewsTitle"].ToString();
                    objDS.SelectParameters["Calification1"].DefaultValue = ViewState["Calification"].ToString();
                    objDS.SelectParameters["TitleNews"].DefaultValue = ViewState["TitleNews"].ToString();
                    objDS.SelectParameters["Summary"].DefaultValue = ViewState["Summary"].ToString();
                    objDS.SelectParameters["Text"].DefaultValue = ViewState["Text"].ToString();
                    objDS.SelectParameters["mediaCode"].DefaultValue = ViewState["mediaCode"].ToString();
                    radGrid.DataSourceID = "objDS";
                    SummaryDIVTOP.Visible = true;
                    radGridAll.Visible = false;
                    ChartAvenueReport.Visible = false;
                    SummaryDIVTOP.Visible = false;
                    InnerDIV.Style.Add("display", "block");
                    InnerDIV.Visible = true;
                    InnerDIVTOP.Visible = true;
                    System.Data.DataView dview4 = new System.Data.DataView();
                    dview4 = (DataView)objDS.Select();
                    DataTable dt4 = new DataTable();
                    dt4 = dview4.ToTable();
                    ViewState["dvSummaryNewsAlertDetail"] = dt4;
                    BindChartResult("Press", ViewState["Calification"].ToString());
                    RadChartResult.Visible = true;
                    break;
            }
        }

#endregion
        #region SortNews

        /// <summary>
        /// Sends each sort choice through the mediaTypeName1 parameter as a key (MediaType, Title,
        /// Chronological or MostRecent), which replaces any media type filter for that select. The
        /// rest matches the media handler: the detail rows are cached for export and the detail
        /// chart is rebound with the same key as its media name.
        /// </summary>
        protected void ddlSortNews_SelectedIndexChanged(object sender, EventArgs e)
        {
            string SortNewsClicked = ddlSortNews.SelectedItem.Text;
            switch (SortNewsClicked)
            {
                case "Media Type":
                    // The list text "Media Type" maps to the key "MediaType", without the space.
                    objDS.SelectParameters["mediaTypeName1"].DefaultValue = "MediaType";
                    objDS.SelectParameters["Date1"].DefaultValue = ViewState["sDate"].ToString();
                    objDS.SelectParameters["Date2"].DefaultValue = ViewState["eDate"].ToString();
                    objDS.SelectParameters["AdvertiserMake"].DefaultValue = ViewState["AdvertiserMake"].ToString();
                    objDS.SelectParameters["AdvertiserName1"].DefaultValue = ViewState["AdvertiserName"].ToString();
                    objDS.SelectParameters["NewsTitle1"].DefaultValue = ViewState["NewsTitle"].ToString();
                    objDS.SelectParameters["Calification1"].DefaultValue = ViewState["Calification"].ToString();
                    objDS.SelectParameters["TitleNews"].DefaultValue = ViewState["TitleNews"].ToString();
                    objDS.SelectParameters["Summary"].DefaultValue = ViewState["Summary"].ToString();
                    objDS.SelectParameters["Text"].DefaultValue = ViewState["Text"].ToString();
                    objDS.SelectParameters["mediaCode"].DefaultValue = ViewState["mediaCode"].ToString();
                    radGrid.DataSourceID = "objDS";
                    SummaryDIVTOP.Visible = true;
                    radGridAll.Visible = false;
                    ChartAvenueReport.Visible = false;
                    SummaryDIVTOP.Visible = false;
                    InnerDIV.Style.Add("display", "block");
                    InnerDIV.Visible = true;
                    InnerDIVTOP.Visible = true;
                    System.Data.DataView dview1 = new System.Data.DataView();
                    dview1 = (DataView)objDS.Select();
                    DataTable dt = new DataTable();
                    dt = dview1.ToTable();
                    ViewState["dvSummaryNewsAlertDetail"] = dt;
                    BindChartResult("MediaType", ViewState["Calification"].ToString());
                    RadChartResult.Visible = true;
                    break;
                case "Title":
                    // Title sort key. The title filter itself still comes from NewsTitle1.
                    objDS.SelectParameters["mediaTypeName1"].DefaultValue = "Title";
                    objDS.SelectParameters["Date1"].DefaultValue = ViewState["sDate"].ToString();
                    objDS.SelectParameters["Date2"].DefaultValue = ViewState["eDate"].ToString();
                    objDS.SelectParameters["AdvertiserMake"].DefaultValue = ViewState["AdvertiserMake"].ToString();
                    objDS.SelectParameters["AdvertiserName1"].DefaultValue = ViewState["AdvertiserName"].ToString();
                    objDS.SelectParameters["NewsTitle1"].DefaultValue = ViewState["NewsTitle"].ToString();
                    objDS.SelectParameters["Calification1"].DefaultValue = ViewState["Calification"].ToString();
                    objDS.SelectParameters["TitleNews"].DefaultValue = ViewState["TitleNews"].ToString();
                    objDS.SelectParameters["Summary"].DefaultValue = ViewState["Summary"].ToString();
                    objDS.SelectParameters["Text"].DefaultValue = ViewState["Text"].ToString();
                    objDS.SelectParameters["mediaCode"].DefaultValue = ViewState["mediaCode"].ToString();
                    radGrid.DataSourceID = "objDS";
                    SummaryDIVTOP.Visible = true;
                    radGridAll.Visible = false;
                    ChartAvenueReport.Visible = false;
                    SummaryDIVTOP.Visible = false;
                    InnerDIV.Style.Add("display", "block");
                    InnerDIV.Visible = true;
                    InnerDIVTOP.Visible = true;
                    System.Data.DataView dview2 = new System.Data.DataView();
                    dview2 = (DataView)objDS.Select();
                    DataTable dt2 = new DataTable();
                    dt2 = dview2.ToTable();
                    ViewState["dvSummaryNewsAlertDetail"] = dt2;
                    BindChartResult("Title", ViewState["Calification"].ToString());
                    RadChartResult.Visible = true;
                    break;
                case "Chronological":
                    // Chronological sort key, passed the same way.
                    objDS.SelectParameters["mediaTypeName1"].DefaultValue = "Chronological";
                    objDS.SelectParameters["Date1"].DefaultValue = ViewState["sDate"].ToString();
                    objDS.SelectParameters["Date2"].DefaultValue = ViewState["eDate"].ToString();
                    objDS.SelectParameters["AdvertiserMake"].DefaultValue = ViewState["AdvertiserMake"].ToString();
                    objDS.SelectParameters["AdvertiserName1"].DefaultValue = ViewState["AdvertiserName"].ToString();
                    objDS.SelectParameters["NewsTitle1"].DefaultValue = ViewState["NewsTitle"].ToString();
                    objDS.SelectParameters["Calification1"].DefaultValue = ViewState["Calification"].ToString();
                    objDS.SelectParameters["TitleNews"].DefaultValue = ViewState["TitleNews"].ToString();
                    objDS.SelectParameters["Summary"].DefaultValue = ViewState["Summary"].ToString();
                    objDS.SelectParameters["Text"].DefaultValue = ViewState["Text"].ToString();
                    objDS.SelectParameters["mediaCode"].DefaultValue = ViewState["mediaCode"].ToString();
                    radGrid.DataSourceID = "objDS";
                    SummaryDIVTOP.Visible = true;
                    radGridAll.Visible = false;
                    ChartAvenueReport.Visible = false;
                    SummaryDIVTOP.Visible = false;
                    InnerDIV.Style.Add("display", "block");
                    InnerDIV.Visible = true;
                    InnerDIVTOP.Visible = true;
                    System.Data.DataView dview3 = new System.Data.DataView();
                    dview3 = (DataView)objDS.Select();
                    DataTable dt3 = new DataTable();
                    dt3 = dview3.ToTable();
                    ViewState["dvSummaryNewsAlertDetail"] = dt3;
                    BindChartResult("Chronological", ViewState["Calification"].ToString());
                    RadChartResult.Visible = true;
                    break;
                case "Most Recent":
                    // The list text "Most Recent" maps to the key "MostRecent".
                    objDS.SelectParameters["mediaTypeName1"].DefaultValue = "MostRecent";
                    objDS.SelectParameters["Date1"].DefaultValue = ViewState["sDate"].ToString();
                    objDS.SelectParameters["Date2"].DefaultValue = ViewState["eDate"].ToString();
                    objDS.SelectParameters["AdvertiserMake"].DefaultValue = ViewState["AdvertiserMake"].ToString();
                    objDS.SelectParameters["AdvertiserName1"].DefaultValue = ViewState["AdvertiserName"].ToString();
                    objDS.SelectParameters["NewsTitle1"].DefaultValue = ViewState["NewsTitle"].ToString();
                    objDS.SelectParameters["Calification1"].DefaultValue = ViewState["Calification"].ToString();
                    objDS.SelectParameters["TitleNews"].DefaultValue = ViewState["TitleNews"].ToString();
                    objDS.SelectParameters["Summary"].DefaultValue = ViewState["Summary"].ToString();
                    objDS.SelectParameters["Text"].DefaultValue = ViewState["Text"].ToString();
                    objDS.SelectParameters["mediaCode"].DefaultValue = ViewState["mediaCode"].ToString();
                    radGrid.DataSourceID = "objDS";
                    SummaryDIVTOP.Visible = true;
                    radGridAll.Visible = false;
                    ChartAvenueReport.Visible = false;
                    SummaryDIVTOP.Visible = false;
                    InnerDIV.Style.Add("display", "block");
                    InnerDIV.Visible = true;
                    InnerDIVTOP.Visible = true;
                    System.Data.DataView dview4 = new System.Data.DataView();
                    dview4 = (DataView)objDS.Select();
                    DataTable dt4 = new DataTable();
                    dt4 = dview4.ToTable();
                    ViewState["dvSummaryNewsAlertDetail"] = dt4;
                    BindChartResult("MostRecent", ViewState["Calification"].ToString());
                    RadChartResult.Visible = true;
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Copies each ViewState filter into objDS's parameters without changing visibility or
        /// running a select. Callers set radGrid.DataSourceID afterwards. FillReport must already
        /// have filled ViewState.
        /// </summary>
        private void Inngrid()
        {
            objDS.SelectParameters["mediaTypeName1"].DefaultValue = ViewState["mediaTypeName"].ToString();
            objDS.SelectParameters["Date1"].DefaultValue = ViewState["sDate"].ToString();
            objDS.SelectParameters["Date2"].DefaultValue = ViewState["eDate"].ToString();
            objDS.SelectParameters["AdvertiserMake"].DefaultValue = ViewState["AdvertiserMake"].ToString();
            objDS.SelectParameters["AdvertiserName1"].DefaultValue = ViewState["AdvertiserName"].ToString();
            objDS.SelectParameters["NewsTitle1"].DefaultValue = ViewState["NewsTitle"].ToString();
            objDS.SelectParameters["Calification1"].DefaultValue = ViewState["Calification"].ToString();
            objDS.SelectParameters["TitleNews"].DefaultValue = ViewState["TitleNews"].ToString();
            objDS.SelectParameters["Summary"].DefaultValue = ViewState["Summary"].ToString();
            objDS.SelectParameters["Text"].DefaultValue = ViewState["Text"].ToString();
            objDS.SelectParameters["mediaCode"].DefaultValue = ViewState["mediaCode"].ToString();
        }
        #region CancelReport

        /// <summary>
        /// Returns to the summary view by hiding the detail panel and showing the summary grid,
        /// container and chart. Nothing is rebound here; the summary data comes from bindgrid,
        /// which already ran in Page_Load.
        /// </summary>
        protected void lnlBack_Clicked(object sender, EventArgs e)
        {
            // Uses the display style instead of Visible, so the detail panel stays in the page
            // output but is not shown.
            InnerDIV.Style.Add("display", "none");
            InnerDIVTOP.Visible = false;
            radGridAll.Visible = true;
            SummaryDIVTOP.Visible = true;
            // Makes the summary chart visible even when BindChart hid it because all three counts
            // were zero.
            ChartAvenueReport.Visible = true;
        }
        #endregion
        /// <summary>
        /// Builds the summary workbook from three ViewState caches: the summary counts, the summary
        /// chart counts and the latest detail rows. A detail view must have been opened during this
        /// page's life; otherwise the detail key is missing and the cast yields null.
        /// </summary>
        protected void btnExportSummary_Click(object sender, EventArgs e)
        {

            System.Data.DataTable dt = (System.Data.DataTable)ViewState["dvSummaryNewsAlertDetail"];
            // Adds a Date column when the table has none, so the loop below always has a column to
            // write to.
            if (!dt.Columns.Contains("Date")) dt.Columns.Add("Date");
            if (dt.Columns.Contains("RFDate"))
            {
                foreach (DataRow row in dt.Rows)
                {
                    string rowDate = row["RFDate"].ToString();
                    // Keeps the first ten characters of RFDate's text form. A value shorter than
                    // ten characters makes Substring throw.
                    row["Date"] = rowDate.Substring(0, 10);
                }
            }
            if (dt.Columns.Contains("ID"))
            {
                // ID marks a table that still has its internal columns. All eight listed columns
                // are then removed, and Remove throws if any of them is missing.
                dt.Columns.Remove("ID");
                dt.Columns.Remove("MediaTypeName");
                dt.Columns.Remove("MediaTypeCode");
                dt.Columns.Remove("MediaCode");
                dt.Columns.Remove("SectionCode");
                dt.Columns.Remove("Totalrecord");
                dt.Columns.Remove("SumColumn");
                dt.Columns.Remove("RFDate");
            }
            // The argument order sets the sheet layout: counts first, then the chart counts, then
            // the prepared detail rows.
            DumpExcelSummary((System.Data.DataTable)ViewState["dvSummaryNewsAlertCount"], (System.Data.DataTable)ViewState["dvSummaryNewsAlertChart"], dt);
        }

        /// <summary>
        /// Writes one sheet. The counts start at A1, the chart counts at A25 (header on row 25,
        /// data on rows 26 to 28), and the detail rows at A30, each with a header row. A clustered
        /// column chart draws its values from B26:B28 and its categories from A26:A28, which are
        /// the first three chart rows loaded at A25. The workbook is streamed as an attachment and
        /// the response is ended.
        /// </summary>
        private void DumpExcelSummary(DataTable tblCount, DataTable tblChart, DataTable tbldetails)
        {
            int colCount = tblCount.Columns.Count;
            int rowCount = tblChart.Rows.Count;
            // When the count table has no columns, nothing is sent and the page renders normally.
            if (colCount > 0)
            {
                // The package is built in memory and released after the bytes are written.
                using (ExcelPackage pck = new ExcelPackage())
                {
                    try
                    {
                        //Create the worksheet
                        ExcelWorksheet ws = pck.Workbook.Worksheets.Add("CytaRen-News&Comments");

                        //Load the datatable into the sheet, starting from cell A1. Print the column names on row 1
                        ws.Cells["A1"].LoadFromDataTable(tblCount, true);
                        // The chart series addresses below depend on this table starting here,
                        // with its header on row 25 and three data rows under it.
                        ws.Cells["A25"].LoadFromDataTable(tblChart, true);
                        ws.Cells["A30"].LoadFromDataTable(tbldetails, true);
                        // Applies to every column that has no width of its own.
                        ws.DefaultColWidth = 20;
                        // Bolds the header cells of the count table in columns A to D.
                        using (var range = ws.Cells["A1:D1"])
                        {
                            range.Style.Font.Bold = true;
                        }
                        using (var range = ws.Cells["A30:O30"])
                        {
                            range.Style.Font.Bold = true;
                        }
                        // The filter row A30:T30 spans more columns than the bolded header
                        // A30:O30.
                        ws.Cells["A30:T30"].AutoFilter = true;
                        // The cast to ExcelBarChart works because a clustered column chart is
                        // created as a bar chart type.
                        var chart = ws.Drawings.AddChart("Competition Chart", eChartType.ColumnClustered) as ExcelBarChart;
                        // SetPosition takes zero-based row 3 and column 2, each with a 2-pixel
                        // offset, which places the chart's top-left corner near cell C4.
                        chart.SetPosition(3, 2, 2, 2);
                        chart.SetSize(800, 400);
                        chart.Title.Text = "News & comments calification";
                        chart.Style = eChartStyle.Style26;
                        // The legend is removed because a single series needs no key, and the data
                        // labels show each value on its bar.
                        chart.Legend.Remove();
                        chart.DataLabel.ShowValue = true;
                        chart.DataLabel.Font.Bold = true;
                        chart.DataLabel.Border.LineCap = OfficeOpenXml.Drawing.eLineCap.Round;

                        // GetAddress(26, 2, 28, 2) gives "B26:B28", the count column, and
                        // GetAddress(26, 1, 28, 1) gives "A26:A28", the labels.
                        var ser = (ExcelChartSerie)chart.Series.Add(ExcelCellBase.GetAddress(26, 2, 28, 2), ExcelCellBase.GetAddress(26, 1, 28, 1));

                    }
                    catch
                    {

                    }

                    //Write it back to the clients

                    Response.Clear();
                    // Any exception in the layout above is swallowed, so the response still
                    // carries the package as built up to that point. Clear discards page output
                    // already buffered so that only the workbook is sent.
                    Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                    // The attachment file name is fixed and does not depend on the filters.
                    Response.AddHeader("content-disposition", "attachment;  filename=" + "CytaRen-News&Comments" + ".xlsx");
                    Response.BinaryWrite(pck.GetAsByteArray());
                    // End stops the request here, so the page does not render after the download.
                    Response.End();
                }
            }
        }

        /// <summary>
        /// Exports the detail rows together with the detail chart counts. The detail table is
        /// prepared the same way as in btnExportSummary_Click, and the chart table comes from
        /// BindChartResult's cache.
        /// </summary>
        protected void btnExport_Click(object sender, EventArgs e)
        {


            // Null when no handler has cached detail rows yet, in which case the Columns access
            // throws.
            System.Data.DataTable dt = (System.Data.DataTable)ViewState["dvSummaryNewsAlertDetail"];
            if (!dt.Columns.Contains("Date")) dt.Columns.Add("Date");
            if (dt.Columns.Contains("RFDate"))
            {
                foreach (DataRow row in dt.Rows)
                {
                    string rowDate = row["RFDate"].ToString();
                    row["Date"] = rowDate.Substring(0, 10);
                }
            }
            if (dt.Columns.Contains("ID"))
            {
                dt.Columns.Remove("ID");
                dt.Columns.Remove("MediaTypeName");
                dt.Columns.Remove("MediaTypeCode");
                dt.Columns.Remove("MediaCode");
                dt.Columns.Remove("SectionCode");
                dt.Columns.Remove("Totalrecord");
                dt.Columns.Remove("SumColumn");
                dt.Columns.Remove("RFDate");
            }
            // Set by every BindChartResult call, so it matches the latest media, sort or bar
            // choice.
            System.Data.DataTable dtChart = (System.Data.DataTable)ViewState["dvSummaryBindChartResult"];
            DumpSummary(dt, dtChart);

        }
        /// <summary>
        /// Uses the same layout as DumpExcelSummary without the count table: chart counts from A25,
        /// details from A30, and the chart over B26:B28 and A26:A28. The attachment name matches
        /// the summary export. Nothing is sent when the detail table has no columns.
        /// </summary>
        private void DumpSummary(DataTable tbldetails, DataTable tblChart)
        {
            int colCount = tbldetails.Columns.Count;
            int rowCount = tbldetails.Rows.Count;
            if (colCount > 0)
            {
                using (ExcelPackage pck = new ExcelPackage())
                {
                    try
                    {
                        //Create the worksheet
                        ExcelWorksheet ws = pck.Workbook.Worksheets.Add("CytaRen-News&CommentsDetail");

                        //Load the datatables into the sheet, starting from cell A25. Print the column names on the first row
                        ws.Cells["A25"].LoadFromDataTable(tblChart, true);
                        // Rows 1 to 24 get no data in this sheet; the chart is drawn over that
                        // space.
                        ws.Cells["A30"].LoadFromDataTable(tbldetails, true);
                        ws.DefaultColWidth = 20;
                        // Row 1 holds no data in this sheet. The bold range that marks a real
                        // header is A25:O25, the chart table's header.
                        using (var range = ws.Cells["A1:D1"])
                        {
                            range.Style.Font.Bold = true;
                        }
                        using (var range = ws.Cells["A25:O25"])
                        {
                            range.Style.Font.Bold = true;
                        }
                        var chart = ws.Drawings.AddChart("Competition Chart", eChartType.ColumnClustered) as ExcelBarChart;
                        chart.SetPosition(3, 2, 2, 2);
                        chart.SetSize(800, 400);
                        chart.Title.Text = "News & comments calification";
                        chart.Style = eChartStyle.Style26;
                        chart.Legend.Remove();
                        chart.DataLabel.ShowValue = true;
                        chart.DataLabel.Font.Bold = true;
                        chart.DataLabel.Border.LineCap = OfficeOpenXml.Drawing.eLineCap.Round;

                        // Same addresses as in DumpExcelSummary, because the chart table again
                        // starts at A25.
                        var ser = (ExcelChartSerie)chart.Series.Add(ExcelCellBase.GetAddress(26, 2, 28, 2), ExcelCellBase.GetAddress(26, 1, 28, 1));
                    }
                    catch
                    {

                    }

                    //Write it back to the clients

                    Response.Clear();
                    Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                    Response.AddHeader("content-disposition", "attachment;  filename=" + "CytaRen-News&Comments" + ".xlsx");
                    Response.BinaryWrite(pck.GetAsByteArray());
                    // As in the summary export, End keeps the page from rendering after the file
                    // is written.
                    Response.End();
                }
            }
        }

        /// <summary>
        /// Raised when a bar of the summary chart is clicked; the handler is attached in
        /// InitializeComponent. The clicked item's Name replaces the calification filter for objDS
        /// and for the detail chart, and the other filters come from ViewState. The rows are cached
        /// for export and the page switches to the detail view.
        /// </summary>
        private void RadChart1_Click(object sender, ChartClickEventArgs args)
        {
            objDS.SelectParameters["mediaTypeName1"].DefaultValue = ViewState["mediaTypeName"].ToString();
            objDS.SelectParameters["Date1"].DefaultValue = ViewState["sDate"].ToString();
            objDS.SelectParameters["Date2"].DefaultValue = ViewState["eDate"].ToString();
            objDS.SelectParameters["AdvertiserName1"].DefaultValue = ViewState["AdvertiserName"].ToString();
            objDS.SelectParameters["NewsTitle1"].DefaultValue = ViewState["NewsTitle"].ToString();
            objDS.SelectParameters["AdvertiserMake"].DefaultValue = ViewState["AdvertiserMake"].ToString();
            // The clicked calification is not written to ViewState, so radGrid_NeedDataSource sets
            // this parameter back to the ViewState value when it runs.
            objDS.SelectParameters["Calification1"].DefaultValue = args.SeriesItem.Name;
            objDS.SelectParameters["TitleNews"].DefaultValue = ViewState["TitleNews"].ToString();
            objDS.SelectParameters["Summary"].DefaultValue = ViewState["Summary"].ToString();
            objDS.SelectParameters["Text"].DefaultValue = ViewState["Text"].ToString();
            objDS.SelectParameters["mediaCode"].DefaultValue = ViewState["mediaCode"].ToString();
            System.Data.DataView dview1 = new System.Data.DataView();
            dview1 = (DataView)objDS.Select();
            DataTable dt = new DataTable();
            dt = dview1.ToTable();
            ViewState["dvSummaryNewsAlertDetail"] = dt;
            radGrid.DataSourceID = "objDS";
            radGridAll.Visible = false;
            ChartAvenueReport.Visible = false;
            SummaryDIVTOP.Visible = false;
            InnerDIV.Style.Add("display", "block");
            InnerDIVTOP.Visible = true;
            // Binds the detail chart for the clicked calification with the stored media filter.
            BindChartResult(ViewState["mediaTypeName"].ToString(), args.SeriesItem.Name);
        }
        /// <summary>
        /// Handles the detail grid's row commands through a fixed sequence of checks. Every command
        /// is assumed to come from a data row, since e.Item is cast to GridDataItem. Opening one
        /// row's comment, read-more, calification or importance panel first closes the same panel
        /// in every other row. Save, SaveCalificación and SaveImportancia write through TblComment,
        /// and BrandCount fills the popup list.
        /// </summary>
        protected void radGrid_ItemCommand(object source, GridCommandEventArgs e)
        {
            GridDataItem item = (GridDataItem)e.Item;
            // The nested comment grid is looked up once here and used by both the Comment and Save
            // branches.
            RadGrid radGridComment = (RadGrid)item.FindControl("radGridComment");

            if (e.CommandName == "Comment")
            {
                // Resets every row so that only one comment panel is open at a time.
                foreach (GridDataItem item1 in radGrid.Items)
                {
                    LinkButton lnkcomment = (LinkButton)item1.FindControl("LnkComment");
                    lnkcomment.Visible = true;
                    HtmlGenericControl div = (HtmlGenericControl)item1.FindControl("CommemtDIV");
                    div.Visible = false;
                }
                Label lblNews = (Label)item.FindControl("lblNews");
                HtmlGenericControl divn = (HtmlGenericControl)item.FindControl("CommemtDIV");
                divn.Visible = true;
                radGridComment.DataSourceID = "objDSExport";
                // The nested grid is filtered by the news ID shown in the row's lblNews label.
                objDSExport.SelectParameters["NewsID"].DefaultValue = lblNews.Text;
                LinkButton lnkcomment2 = (LinkButton)item.FindControl("LnkComment");
                lnkcomment2.Visible = false;
            }
            // Every command other than ReadMore enters this branch, but only Save acts inside it.
            if (e.CommandName != "ReadMore")
            {
                //........Save Comment......//
                if (e.CommandName == "Save")
                {
                    // Saving requires a user. The redirect ends the response before any comment is
                    // built.
                    if (Session["UserID"] == null)
                    {
                        Response.Redirect("../login.aspx");
                    }
                    Label lblNews = (Label)item.FindControl("lblNews");
                    TextBox txtComment = (TextBox)item.FindControl("txtComment");
                    TransactionOptions txOptions = new TransactionOptions();
                    txOptions.Timeout = new TimeSpan(0, 2, 0);
                    txOptions.IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted;
                    // With Suppress the block runs outside any ambient transaction, and the shared
                    // connection scope lets the SubSonic calls inside reuse one connection.
                    using (TransactionScope txscope = new TransactionScope(TransactionScopeOption.Suppress, txOptions))
                    {
                        using (SharedDbConnectionScope sdcs = new SharedDbConnectionScope(ConfigurationManager.ConnectionStrings["DBCalletor"].ToString()))
                        {
                            try
                            {
                                // An empty hidden field is normalised to "0", which means insert.
                                if (this.hdnID.Value == "")
                                {
                                    this.hdnID.Value = "0";
                                }
                                Calletor.TblComment TC = new Calletor.TblComment();
                                // The news ID must be numeric text, or Convert.ToInt32 throws and
                                // the catch below ends the save.
                                TC.NewsID = Convert.ToInt32(lblNews.Text);
                                TC.Comments = txtComment.Text;
                                TC.RFDate = DateTime.Now;
                                TC.UserID = Convert.ToInt32(Session["UserID"]);
                                // A non-zero hdnID is the comment picked with Edit in
                                // radGridComment. That comment is updated with the new text, and
                                // the field is reset so the next save inserts.
                                if (this.hdnID.Value != "0")
                                {
                                    TblComment.update(Convert.ToInt32(hdnID.Value), TC.Comments, (int)TC.NewsID);
                                    this.hdnID.Value = "0";
                                }
                                else
                                {
                                    this.hdnID.Value = "0";
                                    TC.Save();
                                }
                                // After a successful write the text box is cleared and this row's
                                // comment panel is shown with the nested grid rebound to its news
                                // ID.
                                txscope.Complete();
                                txtComment.Text = string.Empty;
                                HtmlGenericControl div = (HtmlGenericControl)item.FindControl("CommemtDIV");
                                div.Visible = true;
                                radGridComment.DataSourceID = "objDSExport";
                                objDSExport.SelectParameters["NewsID"].DefaultValue = lblNews.Text;
                                LinkButton lnkcomment2 = (LinkButton)item.FindControl("LnkComment");
                                lnkcomment2.Visible = false;
                            }
                            catch (Exception)
                            {
                                // On failure the exception is swallowed: the text box keeps its
                                // content and the panel is not reopened.
                                txscope.Dispose();
                                sdcs.Dispose();
                            }
                        }
                    }
                }
            }
            else
            {
                //.............Read More............//
                foreach (GridDataItem item1 in radGrid.Items)
                {
                    // Collapses every row's read-more panel and shows each summary label again.
                    LinkButton lnkReadMore = (LinkButton)item1.FindControl("lnkReadMore");
                    lnkReadMore.Visible = true;
                    HtmlGenericControl div = (HtmlGenericControl)item1.FindControl("ReadMoreDiv");
                    div.Visible = false;
                    Label lblSummary = (Label)item1.FindControl("lblNewsSummary");
                    lblSummary.Visible = true;
                }
                // The summary container is hidden while a row's full text is open.
                SummaryDIVTOP.Visible = false;
                HtmlGenericControl divn = (HtmlGenericControl)item.FindControl("ReadMoreDiv");
                divn.Visible = true;
                RadGrid radGridReadMore = (RadGrid)item.FindControl("radGridReadMore");
                Label lblSummarys = (Label)item.FindControl("lblNewsSummary");
                lblSummarys.Visible = false;
                LinkButton lnkReadMore2 = (LinkButton)item.FindControl("lnkReadMore");
                lnkReadMore2.Visible = false;
                // The command argument is the ID that sqlDSReadMore uses to load this row's full
                // text.
                sqlDSReadMore.SelectParameters["ID"].DefaultValue = e.CommandArgument.ToString();
                radGridReadMore.DataSourceID = "sqlDSReadMore";

            }
            // Opens the calification editor for this row only; every other row shows its label
            // again.
            if (e.CommandName == "Calificación")
            {
                foreach (GridDataItem item1 in radGrid.Items)
                {
                    HtmlGenericControl divnews = (HtmlGenericControl)item1.FindControl("divCalificación");
                    divnews.Visible = false;
                    Label lblCalification = (Label)item1.FindControl("lblCalification");
                    lblCalification.Visible = true;
                }
                HtmlGenericControl div = (HtmlGenericControl)item.FindControl("divCalificación");
                div.Visible = true;
                Label lblCalification2 = (Label)item.FindControl("lblCalification");
                lblCalification2.Visible = false;
            }
            // Works the same way for the importance editor.
            if (e.CommandName == "Importancia")
            {
                foreach (GridDataItem item1 in radGrid.Items)
                {
                    HtmlGenericControl divnews = (HtmlGenericControl)item1.FindControl("divImportancia");
                    divnews.Visible = false;
                    Label lblImportancia = (Label)item1.FindControl("lblImportancia");
                    lblImportancia.Visible = true;
                }
                HtmlGenericControl div = (HtmlGenericControl)item.FindControl("divImportancia");
                div.Visible = true;
                Label lblImportancia2 = (Label)item.FindControl("lblImportancia");
                lblImportancia2.Visible = false;
            }
            // Saves the chosen calification for the row's news ID, passing an empty string for the
            // importance argument. On success the editor closes and the label shows the new text.
            // On failure nothing changes on screen and no message appears.
            if (e.CommandName == "SaveCalificación")
            {
                string Newsid = ((Label)item.FindControl("lblNews")).Text;
                string calification = ((DropDownList)item.FindControl("ddlCalificación")).SelectedItem.Text;
                try
                {
                    TblComment.updateNewsCalificación(Convert.ToInt32(Newsid), calification, "");
                    HtmlGenericControl divnews = (HtmlGenericControl)item.FindControl("divCalificación");
                    divnews.Visible = false;
                    Label lblCalification = (Label)item.FindControl("lblCalification");
                    lblCalification.Visible = true;
                    lblCalification.Text = ((DropDownList)item.FindControl("ddlCalificación")).SelectedItem.Text;
                }
                catch (Exception)
                { }
            }
            // Every command except SaveImportancia falls through to the BrandCount check;
            // SaveImportancia goes to the else branch.
            if (e.CommandName != "SaveImportancia")
            {
                if (e.CommandName == "BrandCount")
                {
                    ReportFuncs rf = new ReportFuncs();
                    // The command argument must be an integer news ID.
                    DataTable dt = rf.GetReportBrandPeople(Convert.ToInt32(e.CommandArgument.ToString()));
                    lstBrandsAndPeople.DataSource = dt;
                    lstBrandsAndPeople.DataBind();
                    // The popup opens after the list is bound, so it shows this row's brands and
                    // people.
                    ModalPopupExtenderAddSubquestion.Show();
                }
            }
            else
            {
                // Mirrors SaveCalificación: the importance text is saved and the calification
                // argument is an empty string.
                string Newsid = ((Label)item.FindControl("lblNews")).Text;
                string Importancia = ((DropDownList)item.FindControl("ddlImportancia")).SelectedItem.Text;
                try
                {
                    TblComment.updateNewsCalificación(Convert.ToInt32(Newsid), "", Importancia);
                    HtmlGenericControl divnews = (HtmlGenericControl)item.FindControl("divImportancia");
                    divnews.Visible = false;
                    Label lblImportancia = (Label)item.FindControl("lblImportancia");
                    lblImportancia.Visible = true;
                    lblImportancia.Text = ((DropDownList)item.FindControl("ddlImportancia")).SelectedItem.Text;
                }
                catch (Exception)
                { }
            }
        }

        /// <summary>
        /// Resets objDS's parameters to the ViewState filters and re-caches the detail rows for
        /// export. It assigns no DataSource to the grid; binding still goes through
        /// radGrid.DataSourceID. Any media, sort or clicked calification set earlier on objDS is
        /// replaced here by the ViewState values.
        /// </summary>
        protected void radGrid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            objDS.SelectParameters["mediaTypeName1"].DefaultValue = ViewState["mediaTypeName"].ToString();
            objDS.SelectParameters["Date1"].DefaultValue = ViewState["sDate"].ToString();
            objDS.SelectParameters["Date2"].DefaultValue = ViewState["eDate"].ToString();
            objDS.SelectParameters["AdvertiserName1"].DefaultValue = ViewState["AdvertiserName"].ToString();
            objDS.SelectParameters["AdvertiserMake"].DefaultValue = ViewState["AdvertiserMake"].ToString();
            objDS.SelectParameters["NewsTitle1"].DefaultValue = ViewState["NewsTitle"].ToString();
            objDS.SelectParameters["Calification1"].DefaultValue = ViewState["Calification"].ToString();
            objDS.SelectParameters["TitleNews"].DefaultValue = ViewState["TitleNews"].ToString();
            objDS.SelectParameters["Summary"].DefaultValue = ViewState["Summary"].ToString();
            objDS.SelectParameters["Text"].DefaultValue = ViewState["Text"].ToString();
            objDS.SelectParameters["mediaCode"].DefaultValue = ViewState["mediaCode"].ToString();
            System.Data.DataView dview1 = new System.Data.DataView();
            dview1 = (DataView)objDS.Select();
            DataTable dt = new DataTable();
            dt = dview1.ToTable();
            // Refreshes the cache that both export buttons read as the detail table.
            ViewState["dvSummaryNewsAlertDetail"] = dt;
        }
        /// <summary>
        /// GetDetail opens the detail view with all the query-string filters, like the ALL media
        /// choice. TV, Radio, Press and Internet open it for that media only, cache the rows and
        /// rebind the detail chart. Unlike the drop-down handler, these branches leave
        /// RadChartResult.Visible unchanged. Other commands do nothing.
        /// </summary>
        protected void radGridAll_ItemCommand(object source, GridCommandEventArgs e)
        {
            if (e.CommandName == "GetDetail")
            {
                // Fills objDS from ViewState without running a select, so the detail cache is not
                // refreshed in this branch.
                Inngrid();
                radGrid.DataSourceID = "objDS";
                radGridAll.Visible = false;
                ChartAvenueReport.Visible = false;
                SummaryDIVTOP.Visible = false;
                InnerDIV.Style.Add("display", "block");
                InnerDIV.Visible = true;
                InnerDIVTOP.Visible = true;
                BindChartResult(ViewState["mediaTypeName"].ToString(), ViewState["Calification"].ToString());
            }
            else
            {
                // Command names here are matched in their own case (TV, Radio, Press, Internet),
                // not the upper-case list texts used by ddlMediaType.
                if (e.CommandName == "TV")
                {
                    objDS.SelectParameters["mediaTypeName1"].DefaultValue = "TV";
                    objDS.SelectParameters["Date1"].DefaultValue = ViewState["sDate"].ToString();
                    objDS.SelectParameters["Date2"].DefaultValue = ViewState["eDate"].ToString();
                    objDS.SelectParameters["AdvertiserName1"].DefaultValue = ViewState["AdvertiserName"].ToString();
                    objDS.SelectParameters["AdvertiserMake"].DefaultValue = ViewState["AdvertiserMake"].ToString();
                    objDS.SelectParameters["NewsTitle1"].DefaultValue = ViewState["NewsTitle"].ToString();
                    objDS.SelectParameters["Calification1"].DefaultValue = ViewState["Calification"].ToString();
                    objDS.SelectParameters["TitleNews"].DefaultValue = ViewState["TitleNews"].ToString();
                    objDS.SelectParameters["Summary"].DefaultValue = ViewState["Summary"].ToString();
                    objDS.SelectParameters["Text"].DefaultValue = ViewState["Text"].ToString();
                    objDS.SelectParameters["mediaCode"].DefaultValue = ViewState["mediaCode"].ToString();
                    radGrid.DataSourceID = "objDS";
                    SummaryDIVTOP.Visible = true;
                    radGridAll.Visible = false;
                    ChartAvenueReport.Visible = false;
                    SummaryDIVTOP.Visible = false;
                    InnerDIV.Style.Add("display", "block");
                    InnerDIV.Visible = true;
                    InnerDIVTOP.Visible = true;
                    System.Data.DataView dview1 = new System.Data.DataView();
                    dview1 = (DataView)objDS.Select();
                    DataTable dt = new DataTable();
                    dt = dview1.ToTable();
                    ViewState["dvSummaryNewsAlertDetail"] = dt;
                    BindChartResult("TV", ViewState["Calification"].ToString());
                }
                else
                    if (e.CommandName == "Radio")
                    {
                        // Same steps as the TV branch with "Radio" as the media name.
                        objDS.SelectParameters["mediaTypeName1"].DefaultValue = "Radio";
                        objDS.SelectParameters["Date1"].DefaultValue = ViewState["sDate"].ToString();
                        objDS.SelectParameters["Date2"].DefaultValue = ViewState["eDate"].ToString();
                        objDS.SelectParameters["AdvertiserName1"].DefaultValue = ViewState["AdvertiserName"].ToString();
                        objDS.SelectParameters["AdvertiserMake"].DefaultValue = ViewState["AdvertiserMake"].ToString();
                        objDS.SelectParameters["NewsTitle1"].DefaultValue = ViewState["NewsTitle"].ToString();
                        objDS.SelectParameters["Calification1"].DefaultValue = ViewState["Calification"].ToString();
                        objDS.SelectParameters["TitleNews"].DefaultValue = ViewState["TitleNews"].ToString();
                        objDS.SelectParameters["Summary"].DefaultValue = ViewState["Summary"].ToString();
                        objDS.SelectParameters["Text"].DefaultValue = ViewState["Text"].ToString();
                        objDS.SelectParameters["mediaCode"].DefaultValue = ViewState["mediaCode"].ToString();
                        radGrid.DataSourceID = "objDS";
                        SummaryDIVTOP.Visible = true;
                        radGridAll.Visible = false;
                        ChartAvenueReport.Visible = false;
                        SummaryDIVTOP.Visible = false;
                        InnerDIV.Style.Add("display", "block");
                        InnerDIV.Visible = true;
                        InnerDIVTOP.Visible = true;
                        System.Data.DataView dview1 = new System.Data.DataView();
                        dview1 = (DataView)objDS.Select();
                        DataTable dt = new DataTable();
                        dt = dview1.ToTable();
                        ViewState["dvSummaryNewsAlertDetail"] = dt;
                        BindChartResult("Radio", ViewState["Calification"].ToString());
                    }
                    else
                        if (e.CommandName == "Press")
                        {
                            // Same steps with "Press" as the media name.
                            objDS.SelectParameters["mediaTypeName1"].DefaultValue = "Press";
                            objDS.SelectParameters["Date1"].DefaultValue = ViewState["sDate"].ToString();
                            objDS.SelectParameters["Date2"].DefaultValue = ViewState["eDate"].ToString();
                            objDS.SelectParameters["AdvertiserMake"].DefaultValue = ViewState["AdvertiserMake"].ToString();
                            objDS.SelectParameters["AdvertiserName1"].DefaultValue = ViewState["AdvertiserName"].ToString();
                            objDS.SelectParameters["NewsTitle1"].DefaultValue = ViewState["NewsTitle"].ToString();
                            objDS.SelectParameters["Calification1"].DefaultValue = ViewState["Calification"].ToString();
                            objDS.SelectParameters["TitleNews"].DefaultValue = ViewState["TitleNews"].ToString();
                            objDS.SelectParameters["Summary"].DefaultValue = ViewState["Summary"].ToString();
                            objDS.SelectParameters["Text"].DefaultValue = ViewState["Text"].ToString();
                            objDS.SelectParameters["mediaCode"].DefaultValue = ViewState["mediaCode"].ToString();
                            radGrid.DataSourceID = "objDS";
                            SummaryDIVTOP.Visible = true;
                            radGridAll.Visible = false;
                            ChartAvenueReport.Visible = false;
                            SummaryDIVTOP.Visible = false;
                            InnerDIV.Style.Add("display", "block");
                            InnerDIV.Visible = true;
                            InnerDIVTOP.Visible = true;
                            System.Data.DataView dview1 = new System.Data.DataView();
                            dview1 = (DataView)objDS.Select();
                            DataTable dt = new DataTable();
                            dt = dview1.ToTable();
                            ViewState["dvSummaryNewsAlertDetail"] = dt;
                            BindChartResult("Press", ViewState["Calification"].ToString());
                        }
                        else
                            if (e.CommandName == "Internet")
                            {
                                // Same steps with "Internet" as the media name.
                                objDS.SelectParameters["mediaTypeName1"].DefaultValue = "Internet";
                                objDS.SelectParameters["Date1"].DefaultValue = ViewState["sDate"].ToString();
                                objDS.SelectParameters["Date2"].DefaultValue = ViewState["eDate"].ToString();
                                objDS.SelectParameters["AdvertiserMake"].DefaultValue = ViewState["AdvertiserMake"].ToString();
                                objDS.SelectParameters["AdvertiserName1"].DefaultValue = ViewState["AdvertiserName"].ToString();
                                objDS.SelectParameters["NewsTitle1"].DefaultValue = ViewState["NewsTitle"].ToString();
                                objDS.SelectParameters["Calification1"].DefaultValue = ViewState["Calification"].ToString();
                                objDS.SelectParameters["TitleNews"].DefaultValue = ViewState["TitleNews"].ToString();
                                objDS.SelectParameters["Summary"].DefaultValue = ViewState["Summary"].ToString();
                                objDS.SelectParameters["Text"].DefaultValue = ViewState["Text"].ToString();
                                objDS.SelectParameters["mediaCode"].DefaultValue = ViewState["mediaCode"].ToString();
                                radGrid.DataSourceID = "objDS";
                                SummaryDIVTOP.Visible = true;
                                radGridAll.Visible = false;
                                ChartAvenueReport.Visible = false;
                                SummaryDIVTOP.Visible = false;
                                InnerDIV.Style.Add("display", "block");
                                InnerDIV.Visible = true;
                                InnerDIVTOP.Visible = true;
                                DataView dview1 = new System.Data.DataView();
                                dview1 = (DataView)objDS.Select();
                                DataTable dt = new DataTable();
                                dt = dview1.ToTable();
                                ViewState["dvSummaryNewsAlertDetail"] = dt;
                                BindChartResult("Internet", ViewState["Calification"].ToString());
                            }
            }
        }
        /// <summary>
        /// Repeats bindgrid step for step: the filters from the query string, the summary chart,
        /// objDSAll's parameters and the dvSummaryNewsAlertCount cache.
        /// </summary>
        protected void radGridAll_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            FillReport();
            BindChart();
            objDSAll.SelectParameters["mediaTypeName1"].DefaultValue = ViewState["mediaTypeName"].ToString();
            objDSAll.SelectParameters["Date1"].DefaultValue = ViewState["sDate"].ToString();
            objDSAll.SelectParameters["Date2"].DefaultValue = ViewState["eDate"].ToString();
            objDSAll.SelectParameters["AdvertiserName1"].DefaultValue = ViewState["AdvertiserName"].ToString();
            objDSAll.SelectParameters["NewsTitle1"].DefaultValue = ViewState["NewsTitle"].ToString();
            objDSAll.SelectParameters["Calification1"].DefaultValue = ViewState["Calification"].ToString();
            objDSAll.SelectParameters["TitleNews"].DefaultValue = ViewState["TitleNews"].ToString();
            objDSAll.SelectParameters["Summary"].DefaultValue = ViewState["Summary"].ToString();
            objDSAll.SelectParameters["Text"].DefaultValue = ViewState["Text"].ToString();
            objDSAll.SelectParameters["mediaCode"].DefaultValue = ViewState["mediaCode"].ToString();
            objDSAll.SelectParameters["AdvertiserMake"].DefaultValue = ViewState["AdvertiserMake"].ToString();
            radGridAll.DataSourceID = "objDSAll";
            SummaryDIVTOP.Visible = true;
            System.Data.DataView dview1 = new System.Data.DataView();
            // As in bindgrid, this Select raises objDSAll_Selecting before the rows are copied for
            // ViewState.
            dview1 = (DataView)objDSAll.Select();
            DataTable dt = new DataTable();
            dt = dview1.ToTable();
            ViewState["dvSummaryNewsAlertCount"] = dt;

        }
        /// <summary>
        /// Edit stores the comment's ID in hdnID so the next Save in radGrid_ItemCommand updates
        /// that comment instead of inserting one; the comment text is not copied into the text box
        /// here. Delete removes the comment by ID through SubSonic and shows a message when the
        /// delete fails.
        /// </summary>
        protected void radGridComment_ItemCommand(object source, GridCommandEventArgs e)
        {
            GridDataItem itemc = (GridDataItem)e.Item;
            if (e.CommandName == "Edit")
            {
                string name = ((Label)itemc.FindControl("lblComments")).Text;
                string ID = ((Label)itemc.FindControl("lblID")).Text;
                this.hdnID.Value = ID;
            }
            else
                if (e.CommandName == "Delete")
                {
                    string CommentID = ((Label)itemc.FindControl("lblID")).Text;
                    try
                    {
                        // The label text is passed as the key value; any exception, whatever its
                        // cause, leads to the message below.
                        SubSonic.ActiveRecord<TblComment>.Delete(CommentID);
                    }
                    catch
                    {
                        AjaxFuncs.MsgBox(this, "Failed to delete this record, because related data (child records) exists in other tables");
                    }
                }
        }
    }
}
