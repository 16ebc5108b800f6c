/*
 * Drives a daily news-alert report page. Each request checks the login session, rebinds the
 * summary grid and the three-bar summary chart, and stores snapshots of their data in ViewState
 * for the Excel exports. Grid commands, chart clicks and the two drop-downs switch to a detail
 * view: they point the ObjectDataSource parameters at a media or sort code, rebind the detail grid
 * and the result chart, and refresh the detail snapshot. The detail grid also saves comments and
 * per-news ratings, and opens a pop-up list of brands and people with PDF downloads. The export
 * buttons read the ViewState snapshots back and stream them to the browser as an .xlsx workbook
 * with a column chart.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Web.Script.Serialization;
using CytaRen.Common;
using Telerik.Web.UI;
using Telerik.Charting;
using Ionic.Zip;
using System.IO;
using Calletor;
using SubSonic;
using System.Transactions;
using OfficeOpenXml;
using System.Drawing;
using OfficeOpenXml.Drawing.Chart;
using OfficeOpenXml.Style;

namespace CytaRen.Users
{
    public partial class Report_NewAlertToday : Calletor.BasePage
    {
        /// <summary>
        /// Date filter for the current request, taken from the "Date" query string in Page_Load.
        /// The page object is rebuilt for every request, so these fields never carry values from
        /// one postback to the next.
        /// </summary>
        string Date = "";
        string code = "";
        /// <summary>
        /// Rating filter passed to every data source and chart query. Every assignment in this
        /// class sets it to the empty string.
        /// </summary>
        string Calificacion = "";
        string Company = "";
        /// <summary>
        /// Link target for the PDF link currently being rendered. PDFLink sets it and GetTarget
        /// reads it back.
        /// </summary>
        string target = "";
        
        protected void Page_Init(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs on every request: it checks the session, sets the logo, reads the date filter,
        /// picks the first-load view and rebinds the summary chart and grid.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Both company values are read from Session later in the request, so a missing one
            // sends the user to login. Response.Redirect with one argument ends the response, so
            // the code below does not run.
            if (Session["Company"] == null || Session["CompanyCode"] == null)
            {
                var returnUrl = Utility.GetRequestedVal("ReturnUrl", "");
                Response.Redirect("../login.aspx");
            }

            // Expects the logo query to return at least one row. Rows[0] throws when the company
            // has no row.
            DataTable dtcompLogo = Calletor.SPs.Getlogoname(Convert.ToInt32(Session["CompanyCode"])).GetDataSet().Tables[0];

            // Builds the logo URL from the stored file name and a fixed thumbnail width of 70.
            imgLogo.Src = "../get-thumb.aspx?f=images/companies/tn/" + dtcompLogo.Rows[0]["Logo"].ToString() + "&w=70";


            // A non-empty Date query string also resets Session["code"] to "", which means all
            // media. Without it, Session["code"] must already have been set elsewhere, because
            // later code calls ToString on it.
            if (Request.QueryString["Date"] != "" && Request.QueryString["Date"] != null)
            {              

                Date = Request.QueryString["Date"];
                Session["code"] = "";

            }
            else
            {
                Date = "";
                Calificacion = "";
            }
            // On first load a "NoSummary" cookie with the value "True" skips the summary and opens
            // straight into the all-media detail view.
            if (!IsPostBack)
            {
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
                    // Draws the result chart for the detail view with the same code and rating
                    // filters as the detail grid.
                    BindChartResult(Session["code"].ToString(), Calificacion);
                    

                }
                BindChart();
                
            }
            else
            {
                // After a postback the summary block is shown by default. Handlers that run later
                // in the page cycle can hide it again.
                SummaryDIVTOP.Style.Add("display", "block");
            }
            

            // Runs on every request, postbacks included, so the summary chart and count snapshots
            // in ViewState always match the current filters before an export handler reads them.
            BindChart();
            bindgrid();

        }

        /// <summary>
        /// Points the summary grid at objDSAll with the session code, date, rating and company. It
        /// then runs the select once more to keep a DataTable copy under "dvSummaryNewsAlertCount"
        /// for btnExportSummary_Click.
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
            // Calling Select directly also raises objDSAll_Selecting, which caps the rows at
            // radGridAll.PageSize, so the stored snapshot holds at most one page of rows.
            dv = (DataView)objDSAll.Select();
            DataTable dt = new DataTable();
            dt = dv.ToTable();
            ViewState["dvSummaryNewsAlertCount"] = dt;
        }

        /// <summary>
        /// Does the same work as bindgrid when the summary grid asks for data, so a paging or
        /// sorting rebind also refreshes the export snapshot.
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
            DataTable dt = new DataTable();
            dt = dv.ToTable();
            ViewState["dvSummaryNewsAlertCount"] = dt;

        }
        /// <summary>
        /// Maps a brand or person name to a PDF under File_People_link. It returns the public URL
        /// and sets target to "_blank" when the file exists on disk; otherwise it returns "#" and
        /// clears target.
        /// </summary>
        public string PDFLink(string pdfname)
        {
            // The name becomes a file name by turning "/" into "_", dropping spaces and adding
            // ".pdf". For example, "Brand A/2" becomes "BrandA_2.pdf".
            // lstBrandsAndPeople_ItemCommand applies the same rule.
            string name = pdfname.Replace("/", "_").Replace(" ", "") + ".pdf";
            string link = Utility.AppPath + "/File_People_link/" + name;
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(Server.MapPath("~/File_People_link/" + name));
            if (fileInfo.Exists)
            {
                target = "_blank";
                return link;
            }
            else
            {
                target = "";
                return "#";
            }
        }
        /// <summary>
        /// Returns whatever the most recent PDFLink call left in target, so a row must call PDFLink
        /// before GetTarget to get its own value.
        /// </summary>
        public string GetTarget()
        {
            

            return target;

        }
        /// <summary>
        /// Handles the same selecting step as the other handlers below. It skips count queries;
        /// otherwise it limits the rows to radGridAll's page size and adds the event args as a
        /// parameter named "e", so the data source's select method must accept a parameter with
        /// that name.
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
        /// Row cap and "e" parameter for objDSAll, used both by the summary grid and by the direct
        /// Select calls on this page.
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
        /// Fills the summary chart from the report query and keeps its table under
        /// "dvSummaryNewsAlertChart" for the summary export. The code expects at least three rows,
        /// with the count in column 1 and each row as one bar.
        /// </summary>
        public void BindChart()
        {
            Color[] colors = { Color.Green, Color.Red, Color.Blue };
            
            ReportFuncs rpts = new ReportFuncs();
            // The date, code, rating and company filters match those of the summary grid, so the
            // bars agree with the grid's totals.
            DataTable dt = rpts.GetReportAll_NewsAlertChartToday(Session["code"].ToString(), Date, Calificacion, Session["Company"].ToString());
            ViewState["dvSummaryNewsAlertChart"] = dt;
            ChartAvenueReport.DataSource = dt;
            ChartAvenueReport.DataBind();

            // The chart is hidden when all three counts are the text "0". For example, counts 0,
            // 0, 0 hide it, while 0, 4, 0 leave it visible.
            if (dt.Rows[0][1].ToString() == "0" && dt.Rows[1][1].ToString() == "0" && dt.Rows[2][1].ToString() == "0")
                ChartAvenueReport.Visible = false;


            ChartAvenueReport.PlotArea.XAxis.AxisLabel.Visible = false;
            int i = 0;

            //set custom range for the x-axis
            ChartAvenueReport.PlotArea.XAxis.AutoScale = false;
            // A fixed axis from 1 to 3 in steps of 1 gives exactly three ticks, one per row. The
            // labels set below fill these three ticks.
            ChartAvenueReport.PlotArea.XAxis.AddRange(1, 3, 1);

            //set bar colors

            foreach (ChartSeriesItem serieitem in ChartAvenueReport.Series[0].Items)
            {
                // Colors the bars green, red and blue in order. A fourth series item would run
                // past the three-entry array and throw IndexOutOfRangeException.
                serieitem.Appearance.FillStyle.MainColor = colors[i++];
            }

            // Each tick label shows that bar's count. For example, counts 5, 0 and 2 give the
            // labels "5", "0" and "2".
            ChartAvenueReport.PlotArea.XAxis[0].TextBlock.Text = dt.Rows[0][1].ToString();
            ChartAvenueReport.PlotArea.XAxis[1].TextBlock.Text = dt.Rows[1][1].ToString();
            ChartAvenueReport.PlotArea.XAxis[2].TextBlock.Text = dt.Rows[2][1].ToString();

            ChartAvenueReport.Skin = "LightGreen";
            
        }

        /// <summary>
        /// Works like BindChart but draws the detail-view chart with a caller-chosen code and
        /// rating. It keeps its table under "dvSummaryBindChartResult", which btnExport_Click later
        /// places in the workbook.
        /// </summary>
        public void BindChartResult(string code1, string Calificacion1)
        {
            Color[] colors = { Color.Green, Color.Red, Color.Blue };
            
            ReportFuncs rpts = new ReportFuncs();
            DataTable dt = rpts.GetReportAll_NewsAlertChartToday(code1, Date, Calificacion1, Session["Company"].ToString());

            ViewState["dvSummaryBindChartResult"] = dt;

            RadChartResult.DataSource = dt;
            RadChartResult.DataBind();
            if (dt.Rows[0][1].ToString() == "0" && dt.Rows[1][1].ToString() == "0" && dt.Rows[2][1].ToString() == "0")
                RadChartResult.Visible = false;

            RadChartResult.PlotArea.XAxis.AxisLabel.Visible = false;
            int i = 0;

            //set custom range for the x-axis
            RadChartResult.PlotArea.XAxis.AutoScale = false;
            RadChartResult.PlotArea.XAxis.AddRange(1, 3, 1);

            //set bar colors

            foreach (ChartSeriesItem serieitem in RadChartResult.Series[0].Items)
            {
                serieitem.Appearance.FillStyle.MainColor = colors[i++];
            }

            RadChartResult.PlotArea.XAxis[0].TextBlock.Text = dt.Rows[0][1].ToString();
            RadChartResult.PlotArea.XAxis[1].TextBlock.Text = dt.Rows[1][1].ToString();
            RadChartResult.PlotArea.XAxis[2].TextBlock.Text = dt.Rows[2][1].ToString();



            RadChartResult.Skin = "LightGreen";
            
        }

        /// <summary>
        /// Wires the summary chart's click handler before the base Init runs, so clicking a bar
        /// reaches RadChart1_Click.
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
        /// Opens the detail view filtered by the clicked bar. The bar's Name becomes the rating
        /// filter for both the detail data source and the result chart, while the code and date
        /// stay as they are.
        /// </summary>
        private void RadChart1_Click(object sender, Telerik.Charting.ChartClickEventArgs args)
        {
            objDS.SelectParameters["code"].DefaultValue = Session["code"].ToString();
            objDS.SelectParameters["Date"].DefaultValue = Date;
            objDS.SelectParameters["Calificacion"].DefaultValue = args.SeriesItem.Name;
            objDS.SelectParameters["Company"].DefaultValue = Session["Company"].ToString();

            DataView dv = new DataView();
            dv = (DataView)objDS.Select();
            DataTable dt = new DataTable();
            dt = dv.ToTable();
            // Keeps the filtered detail rows for btnExport_Click. radGrid is then bound to objDS,
            // whose parameters were set above.
            ViewState["dvSummaryNewsAlertDetail"] = dt;
            radGrid.DataSourceID = "objDS";
            radGridAll.Visible = false;
            ChartAvenueReport.Visible = false;
            SummaryDIVTOP.Visible = false;
            InnerDIV.Style.Add("display", "block");
            InnerDIVTOP.Visible = true;
            BindChartResult(Session["code"].ToString(), args.SeriesItem.Name);

        }

        /// <summary>
        /// Handles commands from rows of the detail grid. The cast requires the command to come
        /// from a data row. Most branches show one row's inline panel and reset that panel on every
        /// other row, so only one stays open at a time.
        /// </summary>
        protected void radGrid_ItemCommand(object source, GridCommandEventArgs e)
        {
            // Looks up the row's nested comment grid once, because both "Comment" and "Save"
            // rebind it.
            GridDataItem item = (GridDataItem)e.Item;
            RadGrid gridCommment = (RadGrid)item.FindControl("radGridComment");
            if (e.CommandName == "Comment")
            {
                foreach (GridDataItem grditem in radGrid.Items)
                {
                    ((LinkButton)grditem.FindControl("LnkComment")).Visible = true;
                    ((HtmlGenericControl)grditem.FindControl("CommemtDIV")).Visible = false;
                }
                Label lblNewsID = (Label)item.FindControl("lblNews");
                ((HtmlGenericControl)item.FindControl("CommemtDIV")).Visible = true;

                // The nested comment grid loads the comments of this row's news ID through
                // objDSExport.
                gridCommment.DataSourceID = "objDSExport";
                objDSExport.SelectParameters["NewsID"].DefaultValue = lblNewsID.Text;
                ((LinkButton)item.FindControl("LnkComment")).Visible = false;

            }
            // Shows the full text for one row: it hides that row's short summary and loads its
            // detail grid through sqlDSReadMore, using the command argument as the ID.
            if (e.CommandName == "ReadMore")
            {
                foreach (GridDataItem grditem in radGrid.Items)
                {
                    ((LinkButton)grditem.FindControl("lnkReadMore")).Visible = true;
                    ((HtmlGenericControl)grditem.FindControl("ReadMoreDiv")).Visible = false;
                    ((Label)grditem.FindControl("lblNewsSummary")).Visible = true;
                }
                SummaryDIVTOP.Visible = false;
                ((HtmlGenericControl)item.FindControl("ReadMoreDiv")).Visible = true;
                ((Label)item.FindControl("lblNewsSummary")).Visible = false;
                ((LinkButton)item.FindControl("lnkReadMore")).Visible = false;
                RadGrid GridreadMore = (RadGrid)item.FindControl("radGridReadMore");
                sqlDSReadMore.SelectParameters["ID"].DefaultValue = e.CommandArgument.ToString();
                GridreadMore.DataSourceID = "sqlDSReadMore";

            }

            else if (e.CommandName == "Save")
            {
                // Saves the text box as a comment for this row's news item, stamped with the
                // current time and the session's user ID. An hdnID of "" or "0" means a new
                // comment; any other value is the ID of an existing comment to update.
                Label lblNewsID = (Label)item.FindControl("lblNews");
                TextBox txtComment = (TextBox)item.FindControl("txtComment");
                var txOptions = new TransactionOptions();
                txOptions.Timeout = new TimeSpan(0, 2, 0);
                txOptions.IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted;

                // With TransactionScopeOption.Suppress no ambient transaction is created, so the
                // save is not rolled back when the scope is left, whether or not Complete is
                // called.
                using (var tx = new TransactionScope(TransactionScopeOption.Suppress, txOptions))
                {
                    using (var db = new SharedDbConnectionScope(ConfigurationManager.ConnectionStrings["DBCalletor"].ToString()))
                    {
                        try
                        {
                            if (hdnID.Value == "")
                                hdnID.Value = "0";
                            TblComment oComment = new TblComment();
                            oComment.NewsID = Convert.ToInt32(lblNewsID.Text);
                            oComment.Comments = txtComment.Text;
                            oComment.RFDate = System.DateTime.Now;
                            oComment.UserID = Convert.ToInt32(Session["UserID"]);

                            // Both branches leave hdnID at "0", so the next save inserts a new
                            // comment unless something sets hdnID again.
                            if (hdnID.Value == "0")
                            {
                                hdnID.Value = "0";
                                oComment.Save();
                            }
                            else
                            {
                                TblComment.update(Convert.ToInt32(hdnID.Value), oComment.Comments, Convert.ToInt32(oComment.NewsID));
                                hdnID.Value = "0";
                            }
                            // After a successful save the text box is cleared and the comment grid
                            // is rebound, so the new comment is shown. Any exception skips these
                            // steps and leaves the typed text in place.
                            tx.Complete();
                            txtComment.Text = string.Empty;
                            ((HtmlGenericControl)item.FindControl("CommemtDIV")).Visible = true;
                            gridCommment.DataSourceID = "objDSExport";
                            objDSExport.SelectParameters["NewsID"].DefaultValue = lblNewsID.Text;
                            ((LinkButton)item.FindControl("LnkComment")).Visible = false;
                        }
                        catch (Exception ex)
                        {
                            tx.Dispose();
                            db.Dispose();

                        }
                    }
                }

            }

            // "Calificación" and "Importancia" switch one row's label to an edit panel with a
            // drop-down. Every other row goes back to showing its label.
            if (e.CommandName == "Calificación")
            {
                foreach (GridDataItem grditem in radGrid.Items)
                {
                    ((HtmlGenericControl)grditem.FindControl("divCalificación")).Visible = false;
                    ((Label)grditem.FindControl("lblCalification")).Visible = true;
                }
                ((HtmlGenericControl)item.FindControl("divCalificación")).Visible = true;
                ((Label)item.FindControl("lblCalification")).Visible = false;
            }

            if (e.CommandName == "Importancia")
            {
                foreach (GridDataItem grditem in radGrid.Items)
                {
                    ((HtmlGenericControl)grditem.FindControl("divImportancia")).Visible = false;
                    ((Label)grditem.FindControl("lblImportancia")).Visible = true;
                }
                ((HtmlGenericControl)item.FindControl("divImportancia")).Visible = true;
                ((Label)item.FindControl("lblImportancia")).Visible = false;
            }

            // Saves the rating chosen in the drop-down's visible text for this news item and shows
            // it in the label. The same update call takes the rating and importance as separate
            // arguments, and this branch passes "" for the importance.
            if (e.CommandName == "SaveCalificación")
            {
                string NewsID = ((Label)item.FindControl("lblNews")).Text;
                string Calificación = ((DropDownList)item.FindControl("ddlCalificación")).SelectedItem.Text;
                try
                {
                    TblComment.updateNewsCalificación(Convert.ToInt32(NewsID), Calificación, "");
                    ((HtmlGenericControl)item.FindControl("divCalificación")).Visible = false;
                    ((Label)item.FindControl("lblCalification")).Visible = true;
                    ((Label)item.FindControl("lblCalification")).Text = ((DropDownList)item.FindControl("ddlCalificación")).SelectedItem.Text;
                    
                }
                catch (Exception ex)
                {

                }

            }
            // Mirrors the rating save for importance: the rating argument is "" and the chosen
            // importance text goes in its place.
            if (e.CommandName == "SaveImportancia")
            {
                string NewsID = ((Label)item.FindControl("lblNews")).Text;
                string Importancia = ((DropDownList)item.FindControl("ddlImportancia")).SelectedItem.Text;

                try
                {
                    TblComment.updateNewsCalificación(Convert.ToInt32(NewsID), "", Importancia);
                    ((HtmlGenericControl)item.FindControl("divImportancia")).Visible = false;
                    ((Label)item.FindControl("lblImportancia")).Visible = true;
                    ((Label)item.FindControl("lblImportancia")).Text = ((DropDownList)item.FindControl("ddlImportancia")).SelectedItem.Text;
                }
                catch (Exception ex)
                {

                }
            }
            else if (e.CommandName == "BrandCount")
            {
                // The command argument must parse as an integer ID. Its brands and people fill the
                // list inside the modal pop-up, which is then shown.
                ReportFuncs rpts = new ReportFuncs();
                DataTable dt = rpts.GetReportBrandPeople(Convert.ToInt32(e.CommandArgument.ToString()));
                lstBrandsAndPeople.DataSource = dt;
                lstBrandsAndPeople.DataBind();
                ModalPopupExtenderAddSubquestion.Show();
            }
        }

        /// <summary>
        /// Sends the browser to the PDF for a clicked brand or person. The command argument is
        /// turned into a file name by the same rule as PDFLink.
        /// </summary>
        public void lstBrandsAndPeople_ItemCommand(object sender, ListViewCommandEventArgs e)
        {

            switch (e.CommandName)
            {
                case "pdfDownload":


                    string pdfname = e.CommandArgument.ToString().Replace("/", "_").Replace(" ", "") + ".pdf";
                    string pdfpath = Server.MapPath("~/File_People_link/" + pdfname);
                    FileInfo fileInfo = new System.IO.FileInfo(pdfpath);
                    if (fileInfo.Exists)
                    {
                        // Redirects to the public URL of the existing file, which ends the
                        // response.
                        Response.Redirect(Utility.AppPath + "/File_People_link/" + fileInfo.Name);
                    }
                    else
                    {
                        // A missing file produces a message box instead of a redirect.
                        AjaxFuncs.MsgBox(this,"File doesn't exist");
                    }



                    break;


            }

        }

        /// <summary>
        /// Deletes a comment by the ID held in the row's lblID label. Any failure brings up the
        /// same message about related child records.
        /// </summary>
        protected void radGridComment_ItemCommand(object source, GridCommandEventArgs e)
        {
            GridDataItem item = (GridDataItem)e.Item;
            string newsId = "";
            if (e.CommandName == "Edit")
            {
                newsId = ((Label)item.FindControl("lblComments")).Text;
            }

            if (e.CommandName == "Delete")
            {
                string ID = ((Label)item.FindControl("lblID")).Text;
                try
                {
                    ActiveRecord<TblComment>.Delete(ID);
                }
                catch
                {
                    AjaxFuncs.MsgBox(this, "Failed to delete this record, because related data (child records) exists in other tables");
                }
            }

        }
        /// <summary>
        /// Handles commands from the summary grid. "GetDetail" opens the all-media detail view.
        /// "TV", "Radio", "Press" and "Internet" each put that name into objDSAll's code parameter
        /// and bind the detail grid and the result chart to it.
        /// </summary>
        protected void radGridAll_ItemCommand(object source, GridCommandEventArgs e)
        {
            // Same steps as the "ALL" choice in ddlMediaType_SelectedIndexChanged and the cookie
            // path in Page_Load: an empty code through Inngrid, then the detail layout.
            if (e.CommandName == "GetDetail")
            {
                Inngrid();
                radGrid.DataSourceID = "objDS";
                radGridAll.Visible = false;
                ChartAvenueReport.Visible = false;
                SummaryDIVTOP.Visible = false;
                InnerDIV.Style.Add("display", "block");            
                InnerDIV.Visible = true;
                InnerDIVTOP.Visible = true;
                BindChartResult(Session["code"].ToString(), Calificacion);

            }
            else if (e.CommandName == "TV")
            {
                // In the media branches the detail grid reads from objDSAll rather than objDS, and
                // the detail snapshot for btnExport_Click is filled from the same source.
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
                DataTable dt = new DataTable();
                dt = dv.ToTable();
                ViewState["dvSummaryNewsAlertDetail"] = dt;
                BindChartResult("TV", Calificacion);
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
                DataTable dt = new DataTable();
                dt = dv.ToTable();
                ViewState["dvSummaryNewsAlertDetail"] = dt;
                BindChartResult("Radio", Calificacion);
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
                InnerDIVTOP.Visible = true;
                DataView dv = new DataView();
                dv = (DataView)objDSAll.Select();
                DataTable dt = new DataTable();
                dt = dv.ToTable();
                ViewState["dvSummaryNewsAlertDetail"] = dt;
                BindChartResult("Press", Calificacion);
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
                DataTable dt = new DataTable();
                dt = dv.ToTable();
                ViewState["dvSummaryNewsAlertDetail"] = dt;
                BindChartResult("Internet", Calificacion);

            }
        }
        /// <summary>
        /// Caps the rows for objDS at the detail grid's page size and passes the args as "e", in
        /// the same way as objDSAll_Selecting.
        /// </summary>
        protected void ObjDS_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            if (!e.ExecutingSelectCount)
            {

                e.Arguments.MaximumRows = radGrid.PageSize;
                e.InputParameters.Add("e", e);
            }
        }
        protected void ObjDSread_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            if (!e.ExecutingSelectCount)
            {
                e.Arguments.MaximumRows = radGrid.PageSize;
                e.InputParameters.Add("e", e);
            }
        }
        /// <summary>
        /// Resets objDS's parameters to the session code and the page filters and refreshes the
        /// detail snapshot. radGrid keeps whichever DataSourceID was last set on it.
        /// </summary>
        protected void radGrid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            objDS.SelectParameters["code"].DefaultValue = Session["code"].ToString();
            objDS.SelectParameters["Date"].DefaultValue = Date;
            objDS.SelectParameters["Calificacion"].DefaultValue = Calificacion;
            objDS.SelectParameters["Company"].DefaultValue = Session["Company"].ToString();
            DataView dv = new DataView();
            dv = (DataView)objDS.Select();
            DataTable dt = new DataTable();
            dt = dv.ToTable();
            ViewState["dvSummaryNewsAlertDetail"] = dt;

        }

        /// <summary>
        /// Fills objDS for the all-media detail view and stores its rows as the detail snapshot.
        /// Callers then set radGrid.DataSourceID to "objDS".
        /// </summary>
        private void Inngrid()
        {
            // The empty code here is the value the "ALL" and "GetDetail" paths use for every media
            // type.
            objDS.SelectParameters["code"].DefaultValue = "";
            objDS.SelectParameters["Date"].DefaultValue = Date;
            objDS.SelectParameters["Calificacion"].DefaultValue = Calificacion;
            objDS.SelectParameters["Company"].DefaultValue = Session["Company"].ToString();
            DataView dv = new DataView();
            dv = (DataView)objDS.Select();
            DataTable dt = new DataTable();
            dt = dv.ToTable();
            ViewState["dvSummaryNewsAlertDetail"] = dt;
        }

        /// <summary>
        /// Returns from the detail view to the summary view. No rebind is needed because Page_Load
        /// has already rebound the summary grid and chart on this postback.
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
        /// Exports the summary workbook from three ViewState snapshots. The detail snapshot is
        /// reshaped first: a "Date" column is added or filled from RFDate, and internal columns are
        /// dropped. All three snapshots must already exist, or the casts and Columns calls throw.
        /// </summary>
        protected void btnExportSummary_Click(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)ViewState["dvSummaryNewsAlertDetail"];
            // A new "Date" column is added at the end, so it becomes the last column in the sheet.
            if (dt.Columns.Contains("Date").Equals(false))
                dt.Columns.Add("Date");
            if (dt.Columns.Contains("RFDate"))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    string currentDate = dr["RFDate"].ToString();

                    // Takes the first ten characters of RFDate's string form as the date. A
                    // shorter string throws ArgumentOutOfRangeException.
                    dr["Date"] = currentDate.Substring(0, 10);
                }
            }
            // An ID column is taken as the sign of a raw detail table. In that case all eight
            // listed columns must exist, because DataColumnCollection.Remove throws for a missing
            // name.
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

            DumpExcelSummary((DataTable)ViewState["dvSummaryNewsAlertCount"], (DataTable)ViewState["dvSummaryNewsAlertChart"], dt);
        }
        /// <summary>
        /// Builds one sheet with the count table from A1, the chart table from A25 and the details
        /// from A30, plus a clustered column chart over the chart table. The workbook is written to
        /// the response as an .xlsx download, and nothing is sent when tblCount has no columns.
        /// </summary>
        private void DumpExcelSummary(DataTable tblCount, DataTable tblChart, DataTable tbldetails)
        {
            int rowCount = tblCount.Columns.Count;
            int colCount = tblChart.Rows.Count;
            // The variable checked here holds tblCount's column count. When it is zero, nothing is
            // written and the page renders normally.
            if (rowCount > 0)
            {
                using (ExcelPackage p = new ExcelPackage())
                {
                    try
                    {
                        //Create a sheet
                        ExcelWorksheet ws = p.Workbook.Worksheets.Add("CytaRen-News&Comments");



                        // LoadFromDataTable with true writes a header row first, so the count
                        // table fills A1 downward and must end before row 25 to avoid overlapping
                        // the chart table.
                        ws.Cells["A1"].LoadFromDataTable(tblCount, true);

                        // The header sits in row 25 and the three chart rows fill rows 26 to 28,
                        // which is the range the chart series reads below.
                        ws.Cells["A25"].LoadFromDataTable(tblChart, true);

                        // Details start at row 30, and their header row there is made bold and
                        // given an autofilter.
                        ws.Cells["A30"].LoadFromDataTable(tbldetails, true);
                        ws.DefaultColWidth = 20;
                        using (ExcelRange rng = ws.Cells["A1:D1"])
                        {
                            rng.Style.Font.Bold = true;
                        }
                        using (ExcelRange rng = ws.Cells["A30:O30"])
                        {
                            rng.Style.Font.Bold = true;
                        }

                        ws.Cells["A30:T30"].AutoFilter = true;

                        ExcelBarChart r1BarChrat = ws.Drawings.AddChart("Competition Chart", eChartType.ColumnClustered) as ExcelBarChart;
                        // EPPlus positions are zero-based with pixel offsets, so the chart's
                        // top-left corner is at row index 3 and column index 2, which is cell C4,
                        // moved 2 pixels inside. It is 800 by 400 pixels.
                        r1BarChrat.SetPosition(3, 2, 2, 2);
                        r1BarChrat.SetSize(800, 400);
                        r1BarChrat.Title.Text = "News & comments calification";
                        r1BarChrat.Style = eChartStyle.Style26;
                        r1BarChrat.Legend.Remove();

                        r1BarChrat.DataLabel.ShowValue = true;
                        r1BarChrat.DataLabel.Font.Bold = true;
                        r1BarChrat.DataLabel.Border.LineCap = OfficeOpenXml.Drawing.eLineCap.Round;

                        // The values are rows 26 to 28 of column B and the category labels are
                        // rows 26 to 28 of column A, so the chart table's first three data rows
                        // become the bars.
                        r1BarChrat.Series.Add(ExcelRange.GetAddress(26, 2, 28, 2), ExcelRange.GetAddress(26, 1, 28, 1));
                    }
                    catch
                    {
                    }


                    // Any error while building the sheet is swallowed, so the package is still
                    // sent with whatever was written before the failure. Response.End stops the
                    // rest of the page from rendering into the file.
                    Response.Clear();
                    Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                    Response.AddHeader("content-disposition", "attachment;  filename=CytaRen-News&Comments.xlsx");
                    Response.BinaryWrite(p.GetAsByteArray());
                    Response.End();
                }


            }
        }



        /// <summary>
        /// Exports the current detail view with the same reshaping as btnExportSummary_Click. The
        /// result-chart table comes from "dvSummaryBindChartResult", which a BindChartResult call
        /// on an earlier request must have stored.
        /// </summary>
        protected void btnExport_Click(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)ViewState["dvSummaryNewsAlertDetail"];
            if (dt.Columns.Contains("Date").Equals(false))
                dt.Columns.Add("Date");
            if (dt.Columns.Contains("RFDate"))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    string currentDate = dr["RFDate"].ToString();

                    dr["Date"] = currentDate.Substring(0, 10);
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

            DataTable tblChart = (DataTable)ViewState["dvSummaryBindChartResult"];


            DumpSummary(dt, tblChart);
        }
        /// <summary>
        /// Builds the same kind of sheet as DumpExcelSummary but without the count table: rows 1 to
        /// 24 hold only the chart, the chart table starts at A25 and the details start at A30. The
        /// series addresses again expect three chart rows, in rows 26 to 28.
        /// </summary>
        private void DumpSummary(DataTable tbldetails, DataTable tblChart)
        {
            // The variable checked here holds the details' column count. When it is zero, no file
            // is sent.
            int rowCount = tbldetails.Columns.Count;
            int colCount = tbldetails.Rows.Count;
            if (rowCount > 0)
            {
                using (ExcelPackage p = new ExcelPackage())
                {
                    try
                    {
                        //Create a sheet
                        ExcelWorksheet ws = p.Workbook.Worksheets.Add("CytaRen-News&Comments");

                        ws.Cells["A25"].LoadFromDataTable(tblChart, true);

                        ws.Cells["A30"].LoadFromDataTable(tbldetails, true);
                        ws.DefaultColWidth = 20;
                        using (ExcelRange rng = ws.Cells["A1:D1"])
                        {
                            rng.Style.Font.Bold = true;
                        }
                        // Makes the chart table's header row bold. The details header row in row
                        // 30 is not styled in this export.
                        using (ExcelRange rng = ws.Cells["A25:O25"])
                        {
                            rng.Style.Font.Bold = true;
                        }


                        ExcelBarChart r1BarChrat = ws.Drawings.AddChart("Competition Chart", eChartType.ColumnClustered) as ExcelBarChart;
                        r1BarChrat.SetPosition(3, 2, 2, 2);
                        r1BarChrat.SetSize(800, 400);
                        r1BarChrat.Title.Text = "News & comments calification";
                        r1BarChrat.Style = eChartStyle.Style26;
                        r1BarChrat.Legend.Remove();

                        r1BarChrat.DataLabel.ShowValue = true;
                        r1BarChrat.DataLabel.Font.Bold = true;
                        r1BarChrat.DataLabel.Border.LineCap = OfficeOpenXml.Drawing.eLineCap.Round;

                        r1BarChrat.Series.Add(ExcelRange.GetAddress(26, 2, 28, 2), ExcelRange.GetAddress(26, 1, 28, 1));
                    }
                    catch
                    {
                    }

                    Response.Clear();
                    Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                    Response.AddHeader("content-disposition", "attachment;  filename=CytaRen-News&Comments.xlsx");
                    Response.BinaryWrite(p.GetAsByteArray());
                    Response.End();
                }


            }
        }

        /// <summary>
        /// Switches the detail view by media type using the drop-down's visible text. "ALL" follows
        /// the all-media path, while the other four put a mixed-case code into objDSAll, for
        /// example "INTERNET" becomes "Internet". Any other text leaves the page unchanged.
        /// </summary>
        protected void ddlMediaType_SelectedIndexChanged(object sender, EventArgs e)
        {

            string Type = ddlMediaType.SelectedItem.Text;

            switch (Type)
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
                        BindChartResult(Session["code"].ToString(), Calificacion);
                        break;
                    }

                case "INTERNET":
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
                        DataTable dt = new DataTable();
                        dt = dv.ToTable();
                        ViewState["dvSummaryNewsAlertDetail"] = dt;
                        BindChartResult("Internet", Calificacion);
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
                        DataTable dt = new DataTable();
                        dt = dv.ToTable();
                        ViewState["dvSummaryNewsAlertDetail"] = dt;
                        BindChartResult("Radio", Calificacion);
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
                        DataTable dt = new DataTable();
                        dt = dv.ToTable();
                        ViewState["dvSummaryNewsAlertDetail"] = dt;
                        BindChartResult("TV", Calificacion);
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
                        DataTable dt = new DataTable();
                        dt = dv.ToTable();
                        ViewState["dvSummaryNewsAlertDetail"] = dt;
                        BindChartResult("Press", Calificacion);
                        break;

                    }

            }

        }

        /// <summary>
        /// Reuses objDSAll's code parameter for a sort choice instead of a media type, mapping the
        /// visible text to a code with the spaces removed, for example "Most Recent" becomes
        /// "MostRecent". The same code is passed to the result chart. Unlisted text does nothing.
        /// </summary>
        protected void ddlSortNews_SelectedIndexChanged(object sender, EventArgs e)
        {
            string Type = ddlSortNews.SelectedItem.Text;
            switch (Type)
            {
                case "Media Type":
                    {
                        objDSAll.SelectParameters["code"].DefaultValue = "MediaType";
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
                        DataTable dt = new DataTable();
                        dt = dv.ToTable();
                        ViewState["dvSummaryNewsAlertDetail"] = dt;
                        BindChartResult("MediaType", Calificacion);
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
                        DataTable dt = new DataTable();
                        dt = dv.ToTable();
                        ViewState["dvSummaryNewsAlertDetail"] = dt;
                        BindChartResult("Title", Calificacion);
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
                        DataTable dt = new DataTable();
                        dt = dv.ToTable();
                        ViewState["dvSummaryNewsAlertDetail"] = dt;
                        BindChartResult("Chronological", Calificacion);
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
                        DataTable dt = new DataTable();
                        dt = dv.ToTable();
                        ViewState["dvSummaryNewsAlertDetail"] = dt;
                        BindChartResult("MostRecent", Calificacion);
                        break;

                    }
            }
        }

    }
}
