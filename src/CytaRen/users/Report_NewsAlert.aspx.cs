/*
 * Shows a news-alert report with two views. The summary view is the radGridAll grid fed by
 * objDSAll, plus ChartAvenueReport, a three-bar chart of counts. The detail view is the radGrid
 * grid fed by objDS or objDSAll, plus RadChartResult, which charts the chosen rating or media
 * code. Page_Load runs first on every request: it reads Date and Code from the query string into
 * the Date field and Session["code"], then rebinds the summary chart and grid. Event handlers run
 * after that, so they see these values. Chart clicks, summary-grid commands and the two drop-downs
 * switch to the detail view and store the rows they loaded in ViewState, and the export buttons
 * turn those stored tables into an Excel download. Row commands on the detail grid open comment,
 * read-more and rating editors one row at a time, save comments and ratings, and open a
 * brand/people popup.
 */
using System;
using System.Linq;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Transactions;
using System.Drawing;
using System.Drawing.Imaging;
using Calletor;
using CytaRen.Common;
using Calletor.Common;
using Telerik.Charting;
using Telerik.Charting.Styles;
using Telerik.Web.UI;
using SubSonic;
using System.Net.Mail;
using System.IO;

using OfficeOpenXml;
using OfficeOpenXml.Table;
using OfficeOpenXml.Style;
namespace CytaRen.Users
{
    public partial class Report_NewAlert : Calletor.BasePage
    {
        /// <summary>
        /// Report date filter, refilled from the "Date" query-string value on every request (empty
        /// when that value is missing). It is passed as the Date parameter to every data source and
        /// chart query on the page.
        /// </summary>
        private string Date = "";
        private string code = "";
        /// <summary>
        /// Rating filter passed as the Calificacion parameter to the data sources and chart
        /// queries. As an instance field it starts empty on each request, and Page_Load only ever
        /// assigns it the empty string.
        /// </summary>
        private string Calificacion = "";
        private string Company = "";
        /// <summary>
        /// Holds the link target chosen by the most recent PDFLink call, so markup must call
        /// GetTarget after PDFLink for the same row to get the matching value.
        /// </summary>
        private string target = string.Empty;

        #region  EVENTS
        protected void Page_Init(object sender, EventArgs e) { }
        /// <summary>
        /// Checks the session, shows the company logo, fixes the report code and date for this
        /// request, then rebinds the summary chart and grid. The summary export reads the tables
        /// this leaves in ViewState.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without both company values in the session the user goes to login;
            // Response.Redirect(string) ends the response, so nothing below runs for such a
            // request.
            if (Session["Company"] == null || Session["CompanyCode"] == null)
            {
                string ReturnUrl;
                ReturnUrl = CytaRen.Common.Utility.GetRequestedVal("ReturnUrl", "");
                Response.Redirect("../login.aspx");
            }
            // Copies the session user ID into ViewState for the rest of the page's life.
            ViewState["UserID"] = Session["UserID"];
            // Getlogoname must return at least one row, because the first row's Logo column is
            // read directly.
            DataTable DT = SPs.Getlogoname(Convert.ToInt32(Session["CompanyCode"])).GetDataSet().Tables[0];
            // For a Logo value of "logo1.png" the image source becomes
            // "../get-thumb.aspx?f=images/companies/tn/logo1.png&w=70", a 70-wide thumbnail.
            imgLogo.Src = "../get-thumb.aspx?f=images/companies/tn/" + DT.Rows[0]["Logo"].ToString() + "&w=70";
            // A missing or empty Date selects the "last" report code with no date filter;
            // otherwise Date and Code come from the query string. Session["code"] is overwritten
            // here on every request, and all later handlers read it from there.
            if (Request.QueryString["Date"] == "" || Request.QueryString["Date"] == null)
            {
                Date = "";
                Session["code"] = "last";
                Calificacion = "";
            }
            else
            {

                Date = Request.QueryString["Date"];
                Session["code"] = Request.QueryString["Code"];
            }
            // On postbacks the summary container is forced to display:block. Because ispost is
            // true inside this branch, the emitted script is always "var isPostBack = true;".
            if (IsPostBack)
            {
                SummaryDIVTOP.Style.Add("display", "block");
                bool ispost = IsPostBack;
                ClientScript.RegisterClientScriptBlock(GetType(), "isPostBack", "var isPostBack = " + ispost.ToString().ToLower() + ";", true);
            }
            else
            {
                #region
                // On a first load, a NoSummary cookie with the value "True" skips the summary and
                // opens the detail view directly. Inngrid runs first because it is what fills
                // ViewState["dvSummaryNewsAlertDetail"], which the loop below reads.
                if (Request.Cookies["NoSummary"] != null && Request.Cookies["NoSummary"].Value.ToString() == "True")
                {
                    Inngrid();
                    radGrid.DataSourceID = "objDS";
                    radGridAll.Visible = false;
                    ChartAvenueReport.Visible = false;
                    SummaryDIVTOP.Visible = false;
                    SummaryDIVTOP.Style.Add("display", "none");
                    InnerDIV.Style.Add("display", "block");
                    InnerDIV.Visible = true;
                    InnerDIVTOP.Visible = true;
                    DataTable dvSumm = (DataTable)ViewState["dvSummaryNewsAlertDetail"];
                    // Records each listed news item as pending for the current user by saving one
                    // TblPendingNews row per detail row.
                    foreach (DataRow row in dvSumm.Rows)
                    {
                        TblPendingNews _ntblPendingNews = new TblPendingNews();
                        _ntblPendingNews.UserID = Convert.ToInt32(Session["UserID"]);
                        // The news ID is taken from column index 3 of the detail table;
                        // Convert.ToInt64 throws if that text is not numeric.
                        _ntblPendingNews.NewsID = Convert.ToInt64(row[3].ToString());
                        _ntblPendingNews.Save();
                    }
                    // Draws the detail chart for the session code and the current, empty, rating
                    // filter.
                    BindChartResult(Session["code"].ToString(), Calificacion, Convert.ToInt32(Session["UserID"]));
                }
                #endregion
                BindChart();
            }
            if (IsPostBack)
            {
                // Emits the hidden field hdnPostBack with the value "1" on postbacks only.
                ClientScript.RegisterHiddenField("hdnPostBack", "1");
            }
            // Runs on every request before any control event handler, so
            // ViewState["dvSummaryNewsAlertChart"] holds this request's chart data by the time an
            // export click is handled.
            BindChart();
            bindgrid();
        }

        /// <summary>
        /// Points objDSAll at the current session code, date, rating and company, runs the select
        /// once, and keeps the result as ViewState["dvSummaryNewsAlertCount"]. That table becomes
        /// the top block of the summary Excel export.
        /// </summary>
        public void bindgrid()
        {
            objDSAll.SelectParameters["code"].DefaultValue = Session["code"].ToString();
            objDSAll.SelectParameters["Date"].DefaultValue = Date;
            objDSAll.SelectParameters["Calificacion"].DefaultValue = Calificacion;
            objDSAll.SelectParameters["Company"].DefaultValue = Session["Company"].ToString();
            radGridAll.DataSourceID = "objDSAll";
            SummaryDIVTOP.Visible = true;
            DataView dv = new DataView();
            // The cast expects the select method's rows to come back from ObjectDataSource.Select
            // as a DataView. ToTable copies them into a standalone DataTable that can be stored in
            // ViewState.
            dv = (DataView)objDSAll.Select();
            DataTable dvt = new DataTable();
            dvt = dv.ToTable();
            ViewState["dvSummaryNewsAlertCount"] = dvt;
        }

        /// <summary>
        /// Telerik raises NeedDataSource whenever radGridAll needs rows (first bind, paging,
        /// sorting). It repeats bindgrid's parameter setup, so the stored count table follows each
        /// rebind.
        /// </summary>
        protected void radGridAll_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            objDSAll.SelectParameters["code"].DefaultValue = Session["code"].ToString();
            objDSAll.SelectParameters["Date"].DefaultValue = Date;
            objDSAll.SelectParameters["Calificacion"].DefaultValue = Calificacion;
            objDSAll.SelectParameters["Company"].DefaultValue = Session["Company"].ToString();
            radGridAll.DataSourceID = "objDSAll";
            SummaryDIVTOP.Visible = true;
            DataView dv = new DataView();
            dv = (DataView)objDSAll.Select();
            DataTable dvt = new DataTable();
            dvt = dv.ToTable();
            ViewState["dvSummaryNewsAlertCount"] = dvt;
        }

        /// <summary>
        /// Maps a name to a PDF under File_People_link: "/" becomes "_" and spaces are dropped, so
        /// "AB/12 X" becomes "AB_12X.pdf". If that file exists on disk, the method returns its URL
        /// under AppPath and sets target to "_blank"; otherwise it returns "#" and an empty target.
        /// </summary>
        public string PDFLink(string pdfname)
        {
            string PdfName = pdfname.Replace("/", "_").Replace(" ", "") + ".pdf";
            string strFilePath = CytaRen.Common.Utility.AppPath + "/File_People_link/" + PdfName;
            // The existence check uses the physical path from Server.MapPath, while the returned
            // link is built from AppPath; both point at the same file name.
            FileInfo _objectFile = new FileInfo(Server.MapPath("~/File_People_link/" + PdfName));
            if (_objectFile.Exists)
            {
                target = "_blank";
                return strFilePath;
            }
            else
            {
                target = "";
                return "#";
            }
        }

        /// <summary>
        /// Returns the target set by the last PDFLink call; see the target field for the call order
        /// this needs.
        /// </summary>
        public string GetTarget()
        {
            return target;
        }

        /// <summary>
        /// When handling a Selecting event for a page of rows (not the count query), caps
        /// MaximumRows at radGridAll's page size. It also passes the event args as an input
        /// parameter named "e", which ObjectDataSource matches by name to a parameter of the select
        /// method.
        /// </summary>
        protected void ObjDS_SelectingExport(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            if (!e.ExecutingSelectCount)
            {
                e.Arguments.MaximumRows = radGridAll.PageSize;
                e.InputParameters.Add("e", e);
            }
        }

        /// <summary>
        /// Same paging setup as ObjDS_SelectingExport, again sized by radGridAll's page size.
        /// </summary>
        protected void objDSAll_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            if (!e.ExecutingSelectCount)
            {
                e.Arguments.MaximumRows = radGridAll.PageSize;
                e.InputParameters.Add("e", e);
            }
        }

        /// <summary>
        /// Loads the three-row chart table for the session code, date, rating, company and user,
        /// and binds it to the summary chart. It keeps the table in ViewState for the summary
        /// export and labels each bar with its count. The table needs at least three rows, and the
        /// series at most three items, because colors has exactly three entries.
        /// </summary>
        public void BindChart()
        {
            Color[] colors = new Color[3] { Color.Green, Color.Red, Color.Blue };
            CytaRen.Common.ReportFuncs RF = new CytaRen.Common.ReportFuncs();
            DataTable dtHT = RF.GetReportAll_NewsAlertChart(Session["code"].ToString(), Date, Calificacion, Session["Company"].ToString(), Convert.ToInt32(Session["UserID"]));
            ViewState["dvSummaryNewsAlertChart"] = dtHT;
            ChartAvenueReport.DataSource = dtHT;
            ChartAvenueReport.DataBind();

            Boolean Checkdata;
            // Column 1 holds each bar's count as text. If all three rows read "0" the chart is
            // hidden; for example "0","4","0" keeps it visible.
            Checkdata = dtHT.Rows[0][1].ToString() != "0" || dtHT.Rows[1][1].ToString() != "0" || dtHT.Rows[2][1].ToString() != "0";
            if (!Checkdata)
            {
                ChartAvenueReport.Visible = false;
            }
            
            ChartAvenueReport.PlotArea.XAxis.AxisLabel.Visible = false;
            int i = 0;
            ChartAvenueReport.PlotArea.XAxis.AutoScale = false;
            // Fixes the X axis to the values 1, 2 and 3 with step 1, giving exactly three axis
            // items, XAxis[0] to XAxis[2], which line up with table rows 0 to 2.
            ChartAvenueReport.PlotArea.XAxis.AddRange(1, 3, 1);
            
            // Colours the bars in series order: first green, second red, third blue.
            foreach (Telerik.Charting.ChartSeriesItem chartItem in ChartAvenueReport.Series[0].Items)
                chartItem.Appearance.FillStyle.MainColor = colors[i++];
            // The axis label under each bar shows that bar's count rather than a category name.
            ChartAvenueReport.PlotArea.XAxis[0].TextBlock.Text = dtHT.Rows[0][1].ToString();
            ChartAvenueReport.PlotArea.XAxis[1].TextBlock.Text = dtHT.Rows[1][1].ToString();
            ChartAvenueReport.PlotArea.XAxis[2].TextBlock.Text = dtHT.Rows[2][1].ToString();
            ChartAvenueReport.Skin = "LightGreen";
        }

        /// <summary>
        /// Draws the detail chart the same way as BindChart, but with a caller-given code, rating
        /// and user; the date still comes from the Date field. The table is stored as
        /// ViewState["dvSummaryBindChartResult"], which btnExport_Click exports as the chart block.
        /// </summary>
        public void BindChartResult(string code1, string Calificacion1, int userid)
        {
            Color[] colors = new Color[3] { Color.Green, Color.Red, Color.Blue };
            CytaRen.Common.ReportFuncs RF = new CytaRen.Common.ReportFuncs();
            DataTable dtHT = RF.GetReportAll_NewsAlertChart(code1, Date, Calificacion1, Session["Company"].ToString(), userid);
            ViewState["dvSummaryBindChartResult"] = dtHT;
            RadChartResult.DataSource = dtHT;
            RadChartResult.DataBind();


            Boolean Checkdata;
            // Hides the detail chart when all three counts read "0", with the same string
            // comparison as in BindChart.
            Checkdata = dtHT.Rows[0][1].ToString() != "0" || dtHT.Rows[1][1].ToString() != "0" || dtHT.Rows[2][1].ToString() != "0";
            if (!Checkdata)
            {
                RadChartResult.Visible = false;
            }

           
            RadChartResult.PlotArea.XAxis.AxisLabel.Visible = false;
            int i = 0;
            RadChartResult.PlotArea.XAxis.AutoScale = false;
            RadChartResult.PlotArea.XAxis.AddRange(1, 3, 1);
            foreach (Telerik.Charting.ChartSeriesItem chartItem in RadChartResult.Series[0].Items)
                chartItem.Appearance.FillStyle.MainColor = colors[i++];
            RadChartResult.PlotArea.XAxis[0].TextBlock.Text = dtHT.Rows[0][1].ToString();
            RadChartResult.PlotArea.XAxis[1].TextBlock.Text = dtHT.Rows[1][1].ToString();
            RadChartResult.PlotArea.XAxis[2].TextBlock.Text = dtHT.Rows[2][1].ToString();
            // Uses smaller fonts for the title and legend than the default skin provides.
            RadChartResult.ChartTitle.TextBlock.Appearance.TextProperties.Font = new Font("Arial", 10);
            RadChartResult.Legend.TextBlock.Appearance.TextProperties.Font = new Font("Arial", 7);
            RadChartResult.Skin = "LightGreen";
        }
        #endregion

        #region  RADCHART


        /// <summary>
        /// Attaches the summary chart's click handler before base.OnInit raises the Init event.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }
        private void InitializeComponent()
        {
            this.ChartAvenueReport.Click += new Telerik.Web.UI.RadChart.ChartClickEventHandler(this.RadChart1_Click);
        }

        /// <summary>
        /// A click on a summary bar uses that bar's item name as the rating filter. objDS is loaded
        /// for the session code, date, company and user, the rows are stored in ViewState and
        /// Session, the page switches to the detail view, and the detail chart is drawn for that
        /// rating.
        /// </summary>
        private void RadChart1_Click(object sender, ChartClickEventArgs args)
        {
            objDS.SelectParameters["code"].DefaultValue = Session["code"].ToString();
            objDS.SelectParameters["Date"].DefaultValue = Date;
            // The clicked item's Name becomes the Calificacion parameter, so the detail rows are
            // limited to the rating the bar represents.
            objDS.SelectParameters["Calificacion"].DefaultValue = args.SeriesItem.Name;
            objDS.SelectParameters["Company"].DefaultValue = Session["Company"].ToString();
            objDS.SelectParameters["UserID"].DefaultValue = Session["UserID"].ToString();

            DataView dv = new DataView();
            dv = (DataView)objDS.Select();
            DataTable dvt = new DataTable();
            dvt = dv.ToTable();
            ViewState["dvSummaryNewsAlertDetail"] = dvt;
            Session["dvSummaryNewsAlertDetail"] = dvt;
            radGrid.DataSourceID = "objDS";
            // Hides the summary grid, chart and container and shows the detail container;
            // lnlBack_Clicked reverses these settings.
            radGridAll.Visible = false;
            ChartAvenueReport.Visible = false;
            SummaryDIVTOP.Visible = false;
            InnerDIV.Style.Add("display", "block");
            InnerDIVTOP.Visible = true;

            BindChartResult(Session["code"].ToString(), args.SeriesItem.Name, Convert.ToInt32(Session["UserID"]));
        }
        #endregion

        #region Grid Report Alert
        /// <summary>
        /// Handles per-row commands on the detail grid. Each command must come from a data row,
        /// because e.Item is cast straight to GridDataItem.
        /// </summary>
        protected void radGrid_ItemCommand(object source, Telerik.Web.UI.GridCommandEventArgs e)
        {
            GridDataItem item = (GridDataItem)e.Item;

            // The nested comment grid of the clicked row, used by the Comment and Save branches.
            RadGrid radGridComment = (RadGrid)item.FindControl("radGridComment");

            // Allows only one comment panel open at a time: every row's panel is closed and its
            // link shown, then this row's panel is opened with its link hidden. The nested grid
            // lists comments through objDSExport, filtered by this row's news ID.
            if (e.CommandName == "Comment")
            {
                foreach (GridDataItem dataitem in radGrid.Items)
                {
                    LinkButton LnkComment1 = (LinkButton)dataitem.FindControl("LnkComment");
                    LnkComment1.Visible = true;
                    HtmlGenericControl CommemtDIV1 = (HtmlGenericControl)dataitem.FindControl("CommemtDIV");
                    CommemtDIV1.Visible = false;

                }

                Label lbl = (Label)item.FindControl("lblNews");
                HtmlGenericControl CommemtDIV = (HtmlGenericControl)item.FindControl("CommemtDIV");
                CommemtDIV.Visible = true;
                radGridComment.DataSourceID = "objDSExport";
                objDSExport.SelectParameters["NewsID"].DefaultValue = lbl.Text;

                LinkButton LnkComment = (LinkButton)item.FindControl("LnkComment");
                LnkComment.Visible = false;


            }

            // Allows only one expanded article at a time: every row goes back to its summary text
            // and link, then this row shows its read-more panel. The summary container is hidden
            // while the panel is open.
            if (e.CommandName == "ReadMore")
            {
                foreach (GridDataItem dataitem in radGrid.Items)
                {
                    LinkButton LnkReadMore = (LinkButton)dataitem.FindControl("lnkReadMore");
                    LnkReadMore.Visible = true;
                    HtmlGenericControl divReadMore = (HtmlGenericControl)dataitem.FindControl("ReadMoreDiv");
                    divReadMore.Visible = false;
                    Label lblNewsSummary = (Label)dataitem.FindControl("lblNewsSummary");
                    lblNewsSummary.Visible = true;
                }

                SummaryDIVTOP.Visible = false;
                HtmlGenericControl ReadMoreDiv = (HtmlGenericControl)item.FindControl("ReadMoreDiv");
                ReadMoreDiv.Visible = true;

                Label lblText = (Label)item.FindControl("lblNewsSummary");
                lblText.Visible = false;
                LinkButton lnkReadMore = (LinkButton)item.FindControl("lnkReadMore");
                lnkReadMore.Visible = false;

                RadGrid radGridReadMore = (RadGrid)item.FindControl("radGridReadMore");

                // The command argument is the row key passed as the ID filter of sqlDSReadMore,
                // which fills the nested read-more grid.
                sqlDSReadMore.SelectParameters["ID"].DefaultValue = e.CommandArgument.ToString();
                radGridReadMore.DataSourceID = "sqlDSReadMore";
            }
            else if (e.CommandName == "Save")
            {
                Label lblNews = (Label)item.FindControl("lblNews");
                TextBox txtComment = (TextBox)item.FindControl("txtComment");
                TransactionOptions options = new TransactionOptions();
                options.Timeout = new TimeSpan(0, 2, 0);
                options.IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted;
                // TransactionScopeOption.Suppress runs the block with no ambient transaction, so
                // the update or insert below commits on its own. The two-minute timeout and
                // ReadUncommitted isolation are set on the options.
                using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Suppress, options))
                {
                    // SubSonic calls inside this block share one connection opened from the
                    // DBCalletor connection string.
                    using (SharedDbConnectionScope sharedConnection = new SharedDbConnectionScope(ConfigurationManager.ConnectionStrings["DBCalletor"].ToString()))
                    {
                        try
                        {
                            // Treats an empty hidden field as "0", so the update/insert test below
                            // never has to parse an empty string.
                            if (hdnID.Value == "")
                                hdnID.Value = "0";

                            TblComment _comment = new TblComment();
                            _comment.NewsID = Convert.ToInt32(lblNews.Text);
                            _comment.Comments = txtComment.Text;
                            _comment.RFDate = DateTime.Now;
                            _comment.UserID = Convert.ToInt32(Session["UserID"]);

                            // After an update or an insert, hdnID goes back to "0", so the next
                            // save inserts unless an edit ID is set again first.
                            if (hdnID.Value != "0")
                            {
                                TblComment.update(Convert.ToInt32(hdnID.Value), _comment.Comments, Convert.ToInt32(_comment.NewsID));
                                hdnID.Value = "0";
                            }
                            else
                            {
                                hdnID.Value = "0";
                                _comment.Save();
                            }
                            // After saving, the text box is cleared and this row's comment panel
                            // is reopened on objDSExport, so the grid shows the saved comment.
                            scope.Complete();
                            txtComment.Text = string.Empty;

                            HtmlGenericControl CommemtDIV = (HtmlGenericControl)item.FindControl("CommemtDIV");
                            CommemtDIV.Visible = true;
                            radGridComment.DataSourceID = "objDSExport";
                            objDSExport.SelectParameters["NewsID"].DefaultValue = lblNews.Text;

                            LinkButton LnkComment = (LinkButton)item.FindControl("LnkComment");
                            LnkComment.Visible = false;
                        }
                        catch (Exception ex)
                        {
                            scope.Dispose();
                            sharedConnection.Dispose();
                        }
                    }
                }
            }


            // Opens the rating editor for this row only: every row's editor is closed and its
            // label shown, then this row's editor is shown and its label hidden.
            if (e.CommandName == "Calificación")
            {
                foreach (GridDataItem dataitem in radGrid.Items)
                {
                    HtmlGenericControl divCalificación = (HtmlGenericControl)dataitem.FindControl("divCalificación");
                    divCalificación.Visible = false;
                    Label lblCalificación = (Label)dataitem.FindControl("lblCalification");
                    lblCalificación.Visible = true;
                }
                HtmlGenericControl divCalificación1 = (HtmlGenericControl)item.FindControl("divCalificación");
                divCalificación1.Visible = true;
                Label lblCalificación1 = (Label)item.FindControl("lblCalification");
                lblCalificación1.Visible = false;
            }
            // Opens the importance editor one row at a time, the same way as the rating editor.
            if (e.CommandName == "Importancia")
            {
                foreach (GridDataItem dataitem in radGrid.Items)
                {
                    HtmlGenericControl divImportancia = (HtmlGenericControl)dataitem.FindControl("divImportancia");
                    divImportancia.Visible = false;
                    Label lblImportancia = (Label)dataitem.FindControl("lblImportancia");
                    lblImportancia.Visible = true;
                }
                HtmlGenericControl divImportancia1 = (HtmlGenericControl)item.FindControl("divImportancia");
                divImportancia1.Visible = true;
                Label lblImportancia1 = (Label)item.FindControl("lblImportancia");
                lblImportancia1.Visible = false;
            }
            // Saves the selected rating text for this news item with an empty importance argument,
            // then closes the editor and shows the saved text in the label.
            if (e.CommandName == "SaveCalificación")
            {
                Label lblNews = (Label)item.FindControl("lblNews");
                string strNews = lblNews.Text;
                string strCalificación = ((DropDownList)item.FindControl("ddlCalificación")).SelectedItem.Text;
                try
                {
                    TblComment.updateNewsCalificación(Convert.ToInt32(strNews), strCalificación, "");

                    HtmlGenericControl divCalificación1 = (HtmlGenericControl)item.FindControl("divCalificación");
                    divCalificación1.Visible = false;
                    Label lblCalificación1 = (Label)item.FindControl("lblCalification");
                    lblCalificación1.Visible = true;
                    lblCalificación1.Text = ((DropDownList)item.FindControl("ddlCalificación")).SelectedItem.Text;

                }
                catch (Exception ex)
                {
                }
            }
            // Any command other than SaveImportancia lands here, and only BrandCount does anything
            // in this branch; SaveImportancia takes the else branch below.
            if (e.CommandName != "SaveImportancia")
            {
                if (e.CommandName == "BrandCount")
                {
                    CytaRen.Common.ReportFuncs RF = new CytaRen.Common.ReportFuncs();
                    // The command argument must parse as an integer ID. The brand and people rows
                    // for it fill the list view, which is then shown in the modal popup.
                    DataTable dtbrandpersone = RF.GetReportBrandPeople(Convert.ToInt32(e.CommandArgument.ToString()));
                    lstBrandsAndPeople.DataSource = dtbrandpersone;
                    lstBrandsAndPeople.DataBind();
                    ModalPopupExtenderAddSubquestion.Show();
                }
            }
            else
            {
                Label lblNews = (Label)item.FindControl("lblNews");
                string strNews = lblNews.Text;
                // Saves the selected importance text with an empty rating argument, the mirror of
                // the rating save above, then shows the saved text in the row's label.
                string strImportancia = ((DropDownList)item.FindControl("ddlImportancia")).SelectedItem.Text;
                try
                {
                    TblComment.updateNewsCalificación(Convert.ToInt32(strNews), "", strImportancia);

                    HtmlGenericControl divImportancia1 = (HtmlGenericControl)item.FindControl("divImportancia");
                    divImportancia1.Visible = false;
                    Label lblImportancia1 = (Label)item.FindControl("lblImportancia");
                    lblImportancia1.Visible = true;
                    lblImportancia1.Text = ((DropDownList)item.FindControl("ddlImportancia")).SelectedItem.Text;


                }
                catch (Exception ex)
                {
                }
            }


        }

        /// <summary>
        /// For pdfDownload, the command argument goes through the same name mapping as PDFLink
        /// ("AB/12 X" becomes "AB_12X.pdf"). If the file exists the user is redirected to its URL
        /// under AppPath; otherwise a "File doesn't exist" message is shown.
        /// </summary>
        public void lstBrandsAndPeople_ItemCommand(object sender, ListViewCommandEventArgs e)
        {
            switch (e.CommandName)
            {
                case "pdfDownload":
                    string PdfName = e.CommandArgument.ToString().Replace("/", "_").Replace(" ", "") + ".pdf";
                    string strFilePath = Server.MapPath("~/File_People_link/" + PdfName);
                    FileInfo _objectFile = new FileInfo(strFilePath);
                    if (_objectFile.Exists)
                    {
                        Response.Redirect(CytaRen.Common.Utility.AppPath + "/File_People_link/" + _objectFile.Name);
                    }
                    else
                    {
                        AjaxFuncs.MsgBox(this, "File doesn't exist");
                    }
                    break;
            }
        }

        /// <summary>
        /// Handles commands from a row of a nested comment grid.
        /// </summary>
        protected void radGridComment_ItemCommand(object source, Telerik.Web.UI.GridCommandEventArgs e)
        {
            GridDataItem item = (GridDataItem)e.Item;
            string comment;

            if (e.CommandName == "Edit")
            {
                comment = ((Label)item.FindControl("lblComments")).Text;
            }
            else if (e.CommandName == "Delete")
            {
                // Delete uses the hidden comment ID in lblID. If TblComment.Delete throws, the
                // user sees a message about related child records.
                comment = ((Label)item.FindControl("lblID")).Text;
                try
                {
                    TblComment.Delete(comment);
                }
                catch
                {
                    AjaxFuncs.MsgBox(this, "Failed to delete this record, because related data (child records) exists in other tables");
                }
            }
        }

        /// <summary>
        /// Handles commands from the summary grid. TV, Radio, Press and Internet load objDSAll with
        /// that literal media code into the detail grid. GetDetail loads objDS with the session
        /// code. Every branch stores the rows as ViewState["dvSummaryNewsAlertDetail"] and draws
        /// the detail chart.
        /// </summary>
        protected void radGridAll_ItemCommand(object source, Telerik.Web.UI.GridCommandEventArgs e)
        {
            #region  GetDetail
            if (e.CommandName != "GetDetail")
            {

                #region
                if (e.CommandName == "TV")
                {
                    // This only changes objDSAll's code parameter for this request; the next
                    // Page_Load's bindgrid sets it back from Session["code"]. The summary count
                    // table was already stored with the session code before this handler ran.
                    objDSAll.SelectParameters["code"].DefaultValue = "TV";
                    radGrid.DataSourceID = "objDSAll";
                    SummaryDIVTOP.Visible = true;
                    radGridAll.Visible = false;
                    ChartAvenueReport.Visible = false;
                    SummaryDIVTOP.Visible = false;
                    InnerDIV.Visible = true;
                    InnerDIV.Style.Add("display", "block");
                    InnerDIVTOP.Visible = true;
                    DataView dv = new DataView();
                    dv = (DataView)objDSAll.Select();
                    DataTable dvt = new DataTable();
                    dvt = dv.ToTable();
                    // Kept in ViewState for btnExport_Click and btnExportSummary_Click, and also
                    // in Session.
                    ViewState["dvSummaryNewsAlertDetail"] = dvt;
                    Session["dvSummaryNewsAlertDetail"] = dvt;
                    BindChartResult("TV", Calificacion, Convert.ToInt32(Session["UserID"]));
                    RadChartResult.Visible = true;
                }
                else if (e.CommandName == "Radio")
                {
                    objDSAll.SelectParameters["code"].DefaultValue = "Radio";
                    radGrid.DataSourceID = "objDSAll";
                    SummaryDIVTOP.Visible = true;
                    radGridAll.Visible = false;
                    ChartAvenueReport.Visible = false;
                    SummaryDIVTOP.Visible = false;
                    InnerDIV.Visible = true;
                    InnerDIV.Style.Add("display", "block");
                    InnerDIVTOP.Visible = true;
                    DataView dv = new DataView();
                    dv = (DataView)objDSAll.Select();
                    DataTable dvt = new DataTable();
                    dvt = dv.ToTable();
                    ViewState["dvSummaryNewsAlertDetail"] = dvt;
                    Session["dvSummaryNewsAlertDetail"] = dvt;
                    BindChartResult("Radio", Calificacion, Convert.ToInt32(Session["UserID"]));
                    RadChartResult.Visible = true;

                    // In the Radio branch, each row just loaded is recorded as pending news for
                    // the user, with the ID read from column index 3 as in Page_Load.
                    DataTable dvSumm = (DataTable)ViewState["dvSummaryNewsAlertDetail"];
                    foreach (DataRow row in dvSumm.Rows)
                    {
                        TblPendingNews _ntblPendingNews = new TblPendingNews();
                        _ntblPendingNews.UserID = Convert.ToInt32(Session["UserID"]);
                        _ntblPendingNews.NewsID = Convert.ToInt64(row[3].ToString());
                        _ntblPendingNews.Save();
                    }

                }
                else if (e.CommandName == "Press")
                {
                    objDSAll.SelectParameters["code"].DefaultValue = "Press";
                    radGrid.DataSourceID = "objDSAll";
                    SummaryDIVTOP.Visible = true;
                    radGridAll.Visible = false;
                    ChartAvenueReport.Visible = false;
                    SummaryDIVTOP.Visible = false;
                    InnerDIV.Visible = true;
                    InnerDIV.Style.Add("display", "block");
                    RadChartResult.Visible = true;
                    InnerDIVTOP.Visible = true;
                    DataView dv = new DataView();
                    dv = (DataView)objDSAll.Select();
                    DataTable dvt = new DataTable();
                    dvt = dv.ToTable();
                    ViewState["dvSummaryNewsAlertDetail"] = dvt;
                    Session["dvSummaryNewsAlertDetail"] = dvt;
                    BindChartResult("Press", Calificacion, Convert.ToInt32(Session["UserID"]));
                }
                else if (e.CommandName == "Internet")
                {
                    objDSAll.SelectParameters["code"].DefaultValue = "Internet";
                    radGrid.DataSourceID = "objDSAll";
                    SummaryDIVTOP.Visible = true;
                    radGridAll.Visible = false;
                    ChartAvenueReport.Visible = false;
                    SummaryDIVTOP.Visible = false;
                    InnerDIV.Visible = true;
                    InnerDIV.Style.Add("display", "block");
                    InnerDIVTOP.Visible = true;
                    DataView dv = new DataView();
                    dv = (DataView)objDSAll.Select();
                    DataTable dvt = new DataTable();
                    dvt = dv.ToTable();
                    ViewState["dvSummaryNewsAlertDetail"] = dvt;
                    Session["dvSummaryNewsAlertDetail"] = dvt;
                    RadChartResult.Visible = true;
                    BindChartResult("Internet", Calificacion, Convert.ToInt32(Session["UserID"]));

                    // In the Internet branch, each row just loaded is recorded as pending news for
                    // the user, as in the Radio branch.
                    DataTable dvSumm = (DataTable)ViewState["dvSummaryNewsAlertDetail"];
                    foreach (DataRow row in dvSumm.Rows)
                    {
                        TblPendingNews _ntblPendingNews = new TblPendingNews();
                        _ntblPendingNews.UserID = Convert.ToInt32(Session["UserID"]);
                        _ntblPendingNews.NewsID = Convert.ToInt64(row[3].ToString());
                        _ntblPendingNews.Save();
                    }
                }
                #endregion
            }
            else
            {
                // GetDetail reloads objDS with the session code, date and company through Inngrid,
                // so the detail table reflects the current report rather than one media type.
                Inngrid();
                radGrid.DataSourceID = "objDS";
                radGridAll.Visible = false;
                ChartAvenueReport.Visible = false;
                SummaryDIVTOP.Visible = false;
                InnerDIV.Style.Add("display", "block");
                InnerDIV.Visible = true;
                InnerDIVTOP.Visible = true;
                RadChartResult.Visible = true;
                BindChartResult(Session["code"].ToString(), Calificacion, Convert.ToInt32(Session["UserID"]));
            }
            #endregion
        }

        /// <summary>
        /// Paging setup for selects driven by the detail grid: MaximumRows is capped at radGrid's
        /// page size and the args are passed as the "e" input parameter.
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
        /// Same paging setup as ObjDS_Selecting, also sized by radGrid's page size.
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
        /// Telerik raises this whenever radGrid needs rows. objDS is set from the session code,
        /// date, rating and company, and the rows are re-stored in ViewState, so the export uses
        /// whatever the detail grid last bound through this event.
        /// </summary>
        protected void radGrid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            objDS.SelectParameters["code"].DefaultValue = Session["code"].ToString();
            objDS.SelectParameters["Date"].DefaultValue = Date;
            objDS.SelectParameters["Calificacion"].DefaultValue = Calificacion;
            objDS.SelectParameters["Company"].DefaultValue = Session["Company"].ToString();
            DataView dv = new DataView();
            dv = (DataView)objDS.Select();
            DataTable dvt = new DataTable();
            dvt = dv.ToTable();
            ViewState["dvSummaryNewsAlertDetail"] = dvt;

        }

        /// <summary>
        /// Sets up objDS the same way as radGrid_NeedDataSource and stores its rows in ViewState.
        /// Callers run it before reading or exporting the detail table when no other handler has
        /// filled it in this request.
        /// </summary>
        private void Inngrid()
        {
            objDS.SelectParameters["code"].DefaultValue = Session["code"].ToString();
            objDS.SelectParameters["Date"].DefaultValue = Date;
            objDS.SelectParameters["Calificacion"].DefaultValue = Calificacion;
            objDS.SelectParameters["Company"].DefaultValue = Session["Company"].ToString();
            DataView dv = new DataView();
            dv = (DataView)objDS.Select();
            DataTable dvt = new DataTable();
            dvt = dv.ToTable();
            ViewState["dvSummaryNewsAlertDetail"] = dvt;
        }

        #endregion

        /// <summary>
        /// Returns from the detail view to the summary by restoring the visibility that the detail
        /// handlers turn off.
        /// </summary>
        protected void lnlBack_Clicked(object sender, EventArgs e)
        {
            InnerDIV.Style.Add("display", "none");
            InnerDIVTOP.Visible = false;
            radGridAll.Visible = true;
            SummaryDIVTOP.Visible = true;
            ChartAvenueReport.Visible = true;
        }
        /// <summary>
        /// Exports the summary workbook. It takes the stored detail rows, adds a short Date column,
        /// drops internal columns, and writes them together with the count and chart tables.
        /// </summary>
        protected void btnExportSummary_Click(object sender, EventArgs e)
        {
            // ViewState must already hold a detail table from an earlier detail load; otherwise dt
            // is null and the next line throws.
            DataTable dt = (DataTable)ViewState["dvSummaryNewsAlertDetail"];

            #region export code
            // Adds a text Date column when it is missing, filled below from RFDate.
            if (!dt.Columns.Contains("Date"))
                dt.Columns.Add("Date");
            if (dt.Columns.Contains("RFDate"))
            {
                foreach (DataRow row in dt.Rows)
                {
                    string RFDate = row["RFDate"].ToString();
                    // Keeps the first 10 characters of RFDate's text; a value shorter than 10
                    // characters makes Substring throw.
                    row["Date"] = RFDate.Substring(0, 10);
                }
            }

            // Removal only happens when ID is present, and every listed column must then exist,
            // because DataColumnCollection.Remove throws for an unknown name.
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

            // Both tables were refreshed by bindgrid and BindChart in this request's Page_Load,
            // which runs before this click handler.
            DataTable dttblCount = (DataTable)ViewState["dvSummaryNewsAlertCount"];
            DataTable dttblChart = (DataTable)ViewState["dvSummaryNewsAlertChart"];
            DumpExcelSummary(dttblCount, dttblChart, dt);
            #endregion
        }
        /// <summary>
        /// Switches the detail view by media type. "ALL" reloads objDS with the session code
        /// through Inngrid; the other choices send a literal media code through objDSAll, as the
        /// summary-grid commands do.
        /// </summary>
        protected void ddlMediaType_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strMediaType = ddlMediaType.SelectedItem.Text;
            switch (strMediaType)
            {
                case "ALL":
                    {
                        Inngrid();
                        radGrid.DataSourceID = "objDS";
                        radGridAll.Visible = false;
                        ChartAvenueReport.Visible = false;
                        SummaryDIVTOP.Visible = false;
                        InnerDIV.Style.Add("display", "block");
                        InnerDIV.Visible = true;
                        InnerDIVTOP.Visible = true;
                        BindChartResult(Session["code"].ToString(), Calificacion, Convert.ToInt32(Session["UserID"]));
                        RadChartResult.Visible = true;
                        break;
                    }
                case "INTERNET":
                    {
                        // The drop-down text "INTERNET" maps to the code "Internet"; the same
                        // upper-to-mixed-case mapping applies to RADIO, TV and PRESS.
                        objDSAll.SelectParameters["code"].DefaultValue = "Internet";
                        radGrid.DataSourceID = "objDSAll";
                        SummaryDIVTOP.Visible = true;
                        radGridAll.Visible = false;
                        ChartAvenueReport.Visible = false;
                        SummaryDIVTOP.Visible = false;
                        InnerDIV.Visible = true;
                        InnerDIV.Style.Add("display", "block");
                        InnerDIVTOP.Visible = true;
                        DataView dv = new DataView();
                        dv = (DataView)objDSAll.Select();
                        DataTable dvt = new DataTable();
                        dvt = dv.ToTable();
                        ViewState["dvSummaryNewsAlertDetail"] = dvt;
                        Session["dvSummaryNewsAlertDetail"] = dvt;
                        BindChartResult("Internet", Calificacion, Convert.ToInt32(Session["UserID"]));
                        RadChartResult.Visible = true;
                        break;
                    }
                case "RADIO":
                    {
                        objDSAll.SelectParameters["code"].DefaultValue = "Radio";
                        radGrid.DataSourceID = "objDSAll";
                        SummaryDIVTOP.Visible = true;
                        radGridAll.Visible = false;
                        ChartAvenueReport.Visible = false;
                        SummaryDIVTOP.Visible = false;
                        InnerDIV.Visible = true;
                        InnerDIV.Style.Add("display", "block");
                        InnerDIVTOP.Visible = true;
                        DataView dv = new DataView();
                        dv = (DataView)objDSAll.Select();
                        DataTable dvt = new DataTable();
                        dvt = dv.ToTable();
                        ViewState["dvSummaryNewsAlertDetail"] = dvt;
                        Session["dvSummaryNewsAlertDetail"] = dvt;
                        BindChartResult("Radio", Calificacion, Convert.ToInt32(Session["UserID"]));
                        break;
                    }
                case "TV":
                    {
                        objDSAll.SelectParameters["code"].DefaultValue = "TV";
                        radGrid.DataSourceID = "objDSAll";
                        SummaryDIVTOP.Visible = true;
                        radGridAll.Visible = false;
                        ChartAvenueReport.Visible = false;
                        SummaryDIVTOP.Visible = false;
                        InnerDIV.Visible = true;
                        InnerDIV.Style.Add("display", "block");
                        InnerDIVTOP.Visible = true;
                        DataView dv = new DataView();
                        dv = (DataView)objDSAll.Select();
                        DataTable dvt = new DataTable();
                        dvt = dv.ToTable();
                        ViewState["dvSummaryNewsAlertDetail"] = dvt;
                        Session["dvSummaryNewsAlertDetail"] = dvt;
                        BindChartResult("TV", Calificacion, Convert.ToInt32(Session["UserID"]));
                        RadChartResult.Visible = true;
                        break;
                    }
                case "PRESS":
                    {
                        objDSAll.SelectParameters["code"].DefaultValue = "Press";
                        radGrid.DataSourceID = "objDSAll";
                        SummaryDIVTOP.Visible = true;
                        radGridAll.Visible = false;
                        ChartAvenueReport.Visible = false;
                        SummaryDIVTOP.Visible = false;
                        InnerDIV.Visible = true;
                        InnerDIV.Style.Add("display", "block");
                        InnerDIVTOP.Visible = true;
                        DataView dv = new DataView();
                        dv = (DataView)objDSAll.Select();
                        DataTable dvt = new DataTable();
                        dvt = dv.ToTable();
                        ViewState["dvSummaryNewsAlertDetail"] = dvt;
                        Session["dvSummaryNewsAlertDetail"] = dvt;
                        BindChartResult("Press", Calificacion, Convert.ToInt32(Session["UserID"]));
                        RadChartResult.Visible = true;
                        break;
                    }
            }
        }

        /// <summary>
        /// Re-sorts the detail view by sending a sort key through objDSAll's code parameter and the
        /// detail chart's code. For example, "Most Recent" becomes "MostRecent" and "Media Type"
        /// becomes "mediatype".
        /// </summary>
        protected void ddlSortNews_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strSortNews = ddlSortNews.SelectedItem.Text;
            switch (strSortNews)
            {
                case "Media Type":
                    {
                        objDSAll.SelectParameters["code"].DefaultValue = "mediatype";
                        radGrid.DataSourceID = "objDSAll";
                        SummaryDIVTOP.Visible = true;
                        radGridAll.Visible = false;
                        ChartAvenueReport.Visible = false;
                        SummaryDIVTOP.Visible = false;
                        InnerDIV.Visible = true;
                        InnerDIV.Style.Add("display", "block");
                        InnerDIVTOP.Visible = true;
                        DataView dv = new DataView();
                        dv = (DataView)objDSAll.Select();
                        DataTable dvt = new DataTable();
                        dvt = dv.ToTable();
                        ViewState["dvSummaryNewsAlertDetail"] = dvt;
                        Session["dvSummaryNewsAlertDetail"] = dvt;
                        BindChartResult("mediatype", Calificacion, Convert.ToInt32(Session["UserID"]));
                        RadChartResult.Visible = true;
                        break;
                    }
                case "Title":
                    {
                        objDSAll.SelectParameters["code"].DefaultValue = "Title";
                        radGrid.DataSourceID = "objDSAll";
                        SummaryDIVTOP.Visible = true;
                        radGridAll.Visible = false;
                        ChartAvenueReport.Visible = false;
                        SummaryDIVTOP.Visible = false;
                        InnerDIV.Visible = true;
                        InnerDIV.Style.Add("display", "block");
                        InnerDIVTOP.Visible = true;
                        DataView dv = new DataView();
                        dv = (DataView)objDSAll.Select();
                        DataTable dvt = new DataTable();
                        dvt = dv.ToTable();
                        ViewState["dvSummaryNewsAlertDetail"] = dvt;
                        Session["dvSummaryNewsAlertDetail"] = dvt;
                        BindChartResult("Title", Calificacion, Convert.ToInt32(Session["UserID"]));
                        RadChartResult.Visible = true;
                        break;
                    }
                case "Chronological":
                    {
                        objDSAll.SelectParameters["code"].DefaultValue = "Chronological";
                        radGrid.DataSourceID = "objDSAll";
                        SummaryDIVTOP.Visible = true;
                        radGridAll.Visible = false;
                        ChartAvenueReport.Visible = false;
                        SummaryDIVTOP.Visible = false;
                        InnerDIV.Visible = true;
                        InnerDIV.Style.Add("display", "block");
                        InnerDIVTOP.Visible = true;
                        DataView dv = new DataView();
                        dv = (DataView)objDSAll.Select();
                        DataTable dvt = new DataTable();
                        dvt = dv.ToTable();
                        ViewState["dvSummaryNewsAlertDetail"] = dvt;
                        Session["dvSummaryNewsAlertDetail"] = dvt;
                        BindChartResult("Chronological", Calificacion, Convert.ToInt32(Session["UserID"]));
                        RadChartResult.Visible = true;
                        break;
                    }
                case "Most Recent":
                    {
                        objDSAll.SelectParameters["code"].DefaultValue = "MostRecent";
                        radGrid.DataSourceID = "objDSAll";
                        SummaryDIVTOP.Visible = true;
                        radGridAll.Visible = false;
                        ChartAvenueReport.Visible = false;
                        SummaryDIVTOP.Visible = false;
                        InnerDIV.Visible = true;
                        InnerDIV.Style.Add("display", "block");
                        InnerDIVTOP.Visible = true;
                        DataView dv = new DataView();
                        dv = (DataView)objDSAll.Select();
                        DataTable dvt = new DataTable();
                        dvt = dv.ToTable();
                        ViewState["dvSummaryNewsAlertDetail"] = dvt;
                        Session["dvSummaryNewsAlertDetail"] = dvt;
                        BindChartResult("MostRecent", Calificacion, Convert.ToInt32(Session["UserID"]));
                        RadChartResult.Visible = true;
                        break;
                    }
            }
        }

        /// <summary>
        /// Builds one worksheet with the count table at A1, the chart data at A25 and the details
        /// at A30, each with a header row. A clustered column chart is drawn over the three
        /// chart-data rows, and the workbook is streamed as an .xlsx download. With these fixed
        /// anchors the count block fits a header plus 23 rows and the chart block a header plus
        /// four rows before the next block starts.
        /// </summary>
        private void DumpExcelSummary(DataTable tblCount, DataTable tblChart, DataTable tbldetails)
        {
            int columnCnt = tblCount.Columns.Count;
            int rowCnt = tblChart.Rows.Count;
            // The workbook is only built and sent when the count table has at least one column.
            if (columnCnt > 0)
            {
                using (ExcelPackage p = new ExcelPackage())
                {
                    try
                    {
                        ExcelWorksheet ws = p.Workbook.Worksheets.Add("CytaRen-News&Comments");
                        ws.Cells["A1"].LoadFromDataTable(tblCount, true);
                        ws.Cells["A25"].LoadFromDataTable(tblChart, true);
                        ws.Cells["A30"].LoadFromDataTable(tbldetails, true);

                        //Format the header for column 1 to 4
                        ws.DefaultColWidth = 20;
                        using (ExcelRange rng1 = ws.Cells["A1:D1"])
                        {
                            rng1.Style.Font.Bold = true;
                        }
                        using (ExcelRange rng2 = ws.Cells["A30:O30"])
                        {
                            rng2.Style.Font.Bold = true;
                        }
                        // Turns on an autofilter across the detail header row, columns A to T.
                        ws.Cells["A30:T30"].AutoFilter = true;
                        var chart = (OfficeOpenXml.Drawing.Chart.ExcelBarChart)ws.Drawings.AddChart("Competition Chart", OfficeOpenXml.Drawing.Chart.eChartType.ColumnClustered);
                        // EPPlus positions are zero-based, so the chart's top-left corner is cell
                        // C4 with 2-pixel offsets, over part of the count block.
                        chart.SetPosition(3, 2, 2, 2);
                        chart.SetSize(800, 400);
                        chart.Title.Text = "News & comments calification";
                        chart.Style = OfficeOpenXml.Drawing.Chart.eChartStyle.Style26;
                        chart.Legend.Remove();
                        chart.DataLabel.ShowValue = true;
                        chart.DataLabel.Font.Bold = true;
                        chart.DataLabel.Border.LineCap = OfficeOpenXml.Drawing.eLineCap.Round;
                        // Values B26:B28 and categories A26:A28 are the first three data rows
                        // under the chart-data header at row 25.
                        chart.Series.Add(ExcelRange.GetAddress(26, 2, 28, 2), ExcelRange.GetAddress(26, 1, 28, 1));
                    }
                    catch { }

                    // Runs whether or not the try block finished, so the workbook is sent with
                    // whatever was added before any failure.
                    Response.Clear();
                    Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                    Response.AddHeader("content-disposition", "attachment;  filename=CytaRen-News&Comments.xlsx");
                    Response.BinaryWrite(p.GetAsByteArray());
                    // Response.End stops page processing right after the bytes are written.
                    Response.End();
                }
            }
        }

        /// <summary>
        /// Exports the detail view: it prepares the stored detail rows the same way as
        /// btnExportSummary_Click and pairs them with the detail chart's data instead of the
        /// summary tables.
        /// </summary>
        protected void btnExport_Click(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)ViewState["dvSummaryNewsAlertDetail"];
            #region export code
            if (!dt.Columns.Contains("Date"))
                dt.Columns.Add("Date");
            if (dt.Columns.Contains("RFDate"))
            {
                foreach (DataRow row in dt.Rows)
                {
                    string RFDate = row["RFDate"].ToString();
                    row["Date"] = RFDate.Substring(0, 10);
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

            // Filled by BindChartResult, which only runs during detail-view handlers or the
            // NoSummary first load, not on every postback.
            DataTable dttblChart = (DataTable)ViewState["dvSummaryBindChartResult"];
            DumpSummary(dt, dttblChart);
            #endregion
        }

        /// <summary>
        /// Writes the chart data at A25 and the details at A30 of a single worksheet, draws the
        /// same column chart over rows 26 to 28, and streams the workbook. This layout has no count
        /// block, so rows 1 to 24 hold only the chart drawing.
        /// </summary>
        private void DumpSummary(DataTable tbldetails, DataTable tblChart)
        {
            int columnCnt = tbldetails.Columns.Count;
            int rowCnt = tbldetails.Rows.Count;
            if (columnCnt > 0)
            {
                using (ExcelPackage p = new ExcelPackage())
                {
                    try
                    {
                        ExcelWorksheet ws = p.Workbook.Worksheets.Add("CytaRen-News&Comments");
                        ws.Cells["A25"].LoadFromDataTable(tblChart, true);
                        ws.Cells["A30"].LoadFromDataTable(tbldetails, true);

                        //Format the header for column 1 to 4
                        ws.DefaultColWidth = 20;
                        using (ExcelRange rng1 = ws.Cells["A1:D1"])
                        {
                            rng1.Style.Font.Bold = true;
                        }
                        // Bolds the chart-data header at row 25, which in this layout is the first
                        // written row.
                        using (ExcelRange rng = ws.Cells["A25:O25"])
                        {
                            rng.Style.Font.Bold = true;
                        }
                        var chart = (OfficeOpenXml.Drawing.Chart.ExcelBarChart)ws.Drawings.AddChart("Competition Chart", OfficeOpenXml.Drawing.Chart.eChartType.ColumnClustered);
                        chart.SetPosition(3, 2, 2, 2);
                        chart.SetSize(800, 400);
                        chart.Title.Text = "News & comments calification";
                        chart.Style = OfficeOpenXml.Drawing.Chart.eChartStyle.Style26;
                        chart.Legend.Remove();
                        chart.DataLabel.ShowValue = true;
                        chart.DataLabel.Font.Bold = true;
                        chart.DataLabel.Border.LineCap = OfficeOpenXml.Drawing.eLineCap.Round;
                        // Uses the same ranges as in DumpExcelSummary: values from B26:B28 and
                        // labels from A26:A28, the three rows BindChartResult charts.
                        chart.Series.Add(ExcelRange.GetAddress(26, 2, 28, 2), ExcelRange.GetAddress(26, 1, 28, 1));
                    }
                    catch { }

                    // Sends the workbook after the try block, even if it did not complete, and
                    // ends the response.
                    Response.Clear();
                    Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                    Response.AddHeader("content-disposition", "attachment;  filename=CytaRen-News&Comments.xlsx");
                    Response.BinaryWrite(p.GetAsByteArray());
                    Response.End();
                }
            }
        }
    }
}
