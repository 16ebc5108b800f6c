/*
 * Serves a competition report page with two Telerik grids, a web chart and an Excel export, all
 * filtered by the same query-string values and session-stored media and brand codes. Each grid's
 * NeedDataSource handler rebuilds the filter set and copies it into its own data source and a
 * companion one: radGrid pairs with objDSGraph, which then feeds Chart1, and radGridIn pairs with
 * ObjDsCountGraph. The Selecting handlers pass the page size and the event args into the select
 * method. The export button selects the two companion sources again and writes them, with a
 * summary of the chosen sector, sub sector and category and a column chart, into a downloaded
 * workbook.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using OfficeOpenXml.DataValidation;
using OfficeOpenXml.Drawing.Chart;

using Telerik.Web.UI;
using CytaRen.Common;
using CytaRen.BLL;
using CytaRen.BLL.Cms;
using CytaRen;
using CytaRen.Properties;
using System.Web.UI.DataVisualization.Charting;
using System.Data;
using System.Data.SqlClient;



namespace CytaRen.Users
{
    public partial class Report_competition : Calletor.BasePage
    {
        int mediaTypeCode = 0;
        /// <summary>
        /// These filter strings are overwritten by each NeedDataSource handler and then copied into
        /// data-source parameters. The page object is rebuilt on every request, so they keep
        /// nothing between requests.
        /// </summary>
        string mediaCodes = "";
        string sectorCode = "";
        string subSectorCode = "";
        string categoryCode = "";
        string brandCodes = "";
        string brandCode = "";
        int mtc = 0;
        /// <summary>
        /// Holds the view last selected from objDSGraph. Both the chart binding and the export
        /// replace it.
        /// </summary>
        DataView dvInvestmentGraph = new DataView();


        protected void Page_Load(object sender, EventArgs e)
        {

            if (!Page.IsPostBack)
            {


            }
        }

        /// <summary>
        /// Selects objDSGraph and binds it to Chart1, so objDSGraph's parameters must already be
        /// set. radGrid_NeedDataSource sets them just before calling this. Also fills the
        /// date-range and category labels from the query string.
        /// </summary>
        private void BindInvestmentChart()
        {
          
            dvInvestmentGraph = (DataView)objDSGraph.Select();
          
            Chart1.DataSource = dvInvestmentGraph;
            Chart1.Legends.Add("Legend1");
            Chart1.Legends[0].Enabled = true;
            // With Far alignment, the legend docked at the top sits at its right-hand end.
            Chart1.Legends[0].Docking = Docking.Top;
            Chart1.Legends[0].Alignment = System.Drawing.StringAlignment.Far;
            Chart1.Legends[0].BorderColor = Color.Black;

            // An interval of 1 forces a label for every brand on the X axis, and the labels are
            // angled so that long names can fit.
            Chart1.ChartAreas["ChartArea1"].AxisY.Minimum = 0;
            Chart1.ChartAreas["ChartArea1"].AxisX.Interval = 1;
            Chart1.ChartAreas["ChartArea1"].AxisX.IsLabelAutoFit = true;
            Chart1.ChartAreas["ChartArea1"].AxisX.LabelAutoFitStyle = LabelAutoFitStyles.LabelsAngleStep45;
            Chart1.ChartAreas[0].AxisX.LabelStyle.Angle = -40;
            Chart1.ChartAreas["ChartArea1"].AxisX.MajorGrid.Enabled = false;
            Chart1.ChartAreas["ChartArea1"].AxisY.MajorGrid.Enabled = false;


            // Each series is looked up by name, so all six must be declared on the chart. Each
            // takes its X labels from the BrandNames column and its Y value from that medium's
            // investment column, which must exist in the selected view.
            Chart1.Series["TELEVISION"].XValueMember = "BrandNames";
            Chart1.Series["TELEVISION"].YValueMembers = "TelevisionInvestment";

            Chart1.Series["RADIO"].XValueMember = "BrandNames";
            Chart1.Series["RADIO"].YValueMembers = "RadioInvestment";

            Chart1.Series["CABLE"].XValueMember = "BrandNames";
            Chart1.Series["CABLE"].YValueMembers = "CableInvestment";

            Chart1.Series["PRESS"].XValueMember = "BrandNames";
            Chart1.Series["PRESS"].YValueMembers = "PressInvestment";

            Chart1.Series["OUTDOOR"].XValueMember = "BrandNames";
            Chart1.Series["OUTDOOR"].YValueMembers = "OutdoorInvestment";

            Chart1.Series["INTERNET"].XValueMember = "BrandNames";
            Chart1.Series["INTERNET"].YValueMembers = "InternetInvestment";


            Chart1.DataBind();


            // The query values use underscores as date separators. The default "01_01_2000"
            // becomes "01/01/2000", and Convert.ToDateTime parses it with the current culture's
            // date order.
            DateTime sDate = Convert.ToDateTime(Utility.GetRequestedVal("sd", "01_01_2000").Replace("_", "/").ToString());
            DateTime enDate = Convert.ToDateTime(Utility.GetRequestedVal("ed", "01_01_2000").Replace("_", "/").ToString());

            // For example, 2000-01-01 is shown as "Jan 01 , 2000".
            lblFromDate.Text = string.Format("{0:MMM dd , yyyy}", sDate);
            lblToDate.Text = string.Format("{0:MMM dd , yyyy}", enDate);

            // The raw cc value is HTML-encoded before display. A missing value converts to an
            // empty label.
            lblCategory.Text = HttpUtility.HtmlEncode(Convert.ToString(Request.QueryString["cc"]));
       

        }



        /// <summary>
        /// Puts a currency prefix on the RealCost column's display format according to the user's
        /// country.
        /// </summary>
        private void PrepareGridColumns()
        {            
            GridBoundColumn realCostColumn = radGrid.Columns.FindByUniqueName("RealCost") as GridBoundColumn;

            // Only the two listed country codes change the format. For any other country the
            // column keeps its markup-defined format.
            switch (AppUser.GetCountry())
            {
                case 58://dominican republic                    
                    realCostColumn.DataFormatString = "<small>RD$ <b>{0:N2}</b><small>";
                    break;
                case 218://Trinidad
                    realCostColumn.DataFormatString = "<small>TT$ <b>{0:N2}</b><small>";;
                    break;
            }

        }

        protected void radGrid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            // The dates stay strings here, with underscores turned into slashes, and are passed to
            // the data sources in that form.
            string sDate = Utility.GetRequestedVal("sd", "01_01_2000").Replace("_", "/");
            string eDate = Utility.GetRequestedVal("ed", "01_01_2000").Replace("_", "/");

            // A true mcXX flag means that medium was ticked on the search form.
            bool ckeckedTV = Utility.ToBool(Utility.GetRequestedVal("mcTV", "false"));
            bool ckeckedRD = Utility.ToBool(Utility.GetRequestedVal("mcRD", "false"));
            bool ckeckedCB = Utility.ToBool(Utility.GetRequestedVal("mcCB", "false"));
            bool ckeckedPR = Utility.ToBool(Utility.GetRequestedVal("mcPR", "false"));
            bool ckeckedOD = Utility.ToBool(Utility.GetRequestedVal("mcOD", "false"));
            bool ckeckedIN = Utility.ToBool(Utility.GetRequestedVal("mcIN", "false"));

            // A medium is searched when it was ticked or when the session holds codes for it.
            // Convert.ToString turns a missing session value into "", which counts as no codes.
            bool searchTV = (ckeckedTV || Convert.ToString(Session["SearchMediaCodes_TV"]) != "");
            bool searchRD = (ckeckedRD || Convert.ToString(Session["SearchMediaCodes_RD"]) != "");
            bool searchCB = (ckeckedCB || Convert.ToString(Session["SearchMediaCodes_CB"]) != "");
            bool searchPR = (ckeckedPR || Convert.ToString(Session["SearchMediaCodes_PR"]) != "");
            bool searchOD = (ckeckedOD || Convert.ToString(Session["SearchMediaCodes_OD"]) != "");
            bool searchIN = (ckeckedIN || Convert.ToString(Session["SearchMediaCodes_IN"]) != "");

            // Session codes are collected only for media that were not ticked, and joined with
            // commas. Example: TV not ticked with "5,7", RD ticked, CB not ticked with "9" gives
            // "5,7,9". If TV contributes nothing and RD holds "3", the result is ",3".
            mediaCodes = (ckeckedTV == false ? (Convert.ToString(Session["SearchMediaCodes_TV"])) : ""); //TV
            mediaCodes += (ckeckedRD == false ? ((Convert.ToString(Session["SearchMediaCodes_RD"]) == "") ? "" : "," + Convert.ToString(Session["SearchMediaCodes_RD"])) : ""); //RD
            mediaCodes += (ckeckedCB == false ? ((Convert.ToString(Session["SearchMediaCodes_CB"]) == "") ? "" : "," + Convert.ToString(Session["SearchMediaCodes_CB"])) : ""); //CB
            mediaCodes += (ckeckedPR == false ? ((Convert.ToString(Session["SearchMediaCodes_PR"]) == "") ? "" : "," + Convert.ToString(Session["SearchMediaCodes_PR"])) : ""); //PR
            mediaCodes += (ckeckedOD == false ? ((Convert.ToString(Session["SearchMediaCodes_OD"]) == "") ? "" : "," + Convert.ToString(Session["SearchMediaCodes_OD"])) : ""); //OD
            mediaCodes += (ckeckedIN == false ? ((Convert.ToString(Session["SearchMediaCodes_IN"]) == "") ? "" : "," + Convert.ToString(Session["SearchMediaCodes_IN"])) : ""); //IN

            sectorCode = Utility.GetRequestedVal("s", "");
            subSectorCode = Utility.GetRequestedVal("ss", "");
            categoryCode = Utility.GetRequestedVal("cc", "");
            brandCode = Utility.GetRequestedVal("brnd", "");
            // The competition brand list comes from the session and defaults to "" if reading it
            // throws.
            try
            {
                brandCodes = Convert.ToString(Session["SearchMediaCodes_Competition"]);
            }
            catch
            {
                brandCodes = "";
            }
           
            // objDS and objDSGraph get identical parameters so the grid rows and the chart
            // describe the same filtered set.
            objDS.SelectParameters["userID"].DefaultValue = AppUser.CurrUserID.ToString();
            objDS.SelectParameters["sDate"].DefaultValue = sDate.ToString();
            objDS.SelectParameters["eDate"].DefaultValue = eDate.ToString();
            objDS.SelectParameters["searchTV"].DefaultValue = searchTV.ToString();
            objDS.SelectParameters["searchRD"].DefaultValue = searchRD.ToString();
            objDS.SelectParameters["searchCB"].DefaultValue = searchCB.ToString();
            objDS.SelectParameters["searchPR"].DefaultValue = searchPR.ToString();
            objDS.SelectParameters["searchOD"].DefaultValue = searchOD.ToString();
            objDS.SelectParameters["mediaCodes"].DefaultValue = mediaCodes;
            objDS.SelectParameters["sectorName"].DefaultValue = sectorCode;
            objDS.SelectParameters["subSectorName"].DefaultValue = subSectorCode;
            objDS.SelectParameters["categoryName"].DefaultValue = categoryCode;
            objDS.SelectParameters["brandName"].DefaultValue = brandCode;
            objDS.SelectParameters["brandNames"].DefaultValue = brandCodes;
            objDS.SelectParameters["searchIN"].DefaultValue = searchIN.ToString();


            objDSGraph.SelectParameters["userID"].DefaultValue = AppUser.CurrUserID.ToString();
            objDSGraph.SelectParameters["sDate"].DefaultValue = sDate.ToString();
            objDSGraph.SelectParameters["eDate"].DefaultValue = eDate.ToString();
            objDSGraph.SelectParameters["searchTV"].DefaultValue = searchTV.ToString();
            objDSGraph.SelectParameters["searchRD"].DefaultValue = searchRD.ToString();
            objDSGraph.SelectParameters["searchCB"].DefaultValue = searchCB.ToString();
            objDSGraph.SelectParameters["searchPR"].DefaultValue = searchPR.ToString();
            objDSGraph.SelectParameters["searchOD"].DefaultValue = searchOD.ToString();
            objDSGraph.SelectParameters["mediaCodes"].DefaultValue = mediaCodes;
            objDSGraph.SelectParameters["sectorName"].DefaultValue = sectorCode;
            objDSGraph.SelectParameters["subSectorName"].DefaultValue = subSectorCode;
            objDSGraph.SelectParameters["categoryName"].DefaultValue = categoryCode;
            objDSGraph.SelectParameters["brandName"].DefaultValue = brandCode;
            objDSGraph.SelectParameters["brandNames"].DefaultValue = brandCodes;
            objDSGraph.SelectParameters["searchIN"].DefaultValue = searchIN.ToString();

            // Setting DataSourceID makes the grid pull rows from objDS, which calls
            // ObjDS_Selecting with the paging limits.
            radGrid.DataSourceID = "objDS";

           
            // This has to come after the objDSGraph parameters above, because the chart selects
            // from that source straight away.
            BindInvestmentChart();
           
        }


        /// <summary>
        /// Builds the same filters as radGrid_NeedDataSource for the second grid. It writes them
        /// into ObjDS1 and into ObjDsCountGraph, which btnExport_Clicked later selects for the
        /// workbook's second table.
        /// </summary>
        protected void radGridIn_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            string sDate = Utility.GetRequestedVal("sd", "01_01_2000").Replace("_", "/");
            string eDate = Utility.GetRequestedVal("ed", "01_01_2000").Replace("_", "/");

            bool ckeckedTV = Utility.ToBool(Utility.GetRequestedVal("mcTV", "false"));
            bool ckeckedRD = Utility.ToBool(Utility.GetRequestedVal("mcRD", "false"));
            bool ckeckedCB = Utility.ToBool(Utility.GetRequestedVal("mcCB", "false"));
            bool ckeckedPR = Utility.ToBool(Utility.GetRequestedVal("mcPR", "false"));
            bool ckeckedOD = Utility.ToBool(Utility.GetRequestedVal("mcOD", "false"));
            bool ckeckedIN = Utility.ToBool(Utility.GetRequestedVal("mcIN", "false"));

            bool searchTV = (ckeckedTV || Convert.ToString(Session["SearchMediaCodes_TV"]) != "");
            bool searchRD = (ckeckedRD || Convert.ToString(Session["SearchMediaCodes_RD"]) != "");
            bool searchCB = (ckeckedCB || Convert.ToString(Session["SearchMediaCodes_CB"]) != "");
            bool searchPR = (ckeckedPR || Convert.ToString(Session["SearchMediaCodes_PR"]) != "");
            bool searchOD = (ckeckedOD || Convert.ToString(Session["SearchMediaCodes_OD"]) != "");
            bool searchIN = (ckeckedIN || Convert.ToString(Session["SearchMediaCodes_IN"]) != "");

            mediaCodes = (ckeckedTV == false ? (Convert.ToString(Session["SearchMediaCodes_TV"])) : ""); //TV
            mediaCodes += (ckeckedRD == false ? ((Convert.ToString(Session["SearchMediaCodes_RD"]) == "") ? "" : "," + Convert.ToString(Session["SearchMediaCodes_RD"])) : ""); //RD
            mediaCodes += (ckeckedCB == false ? ((Convert.ToString(Session["SearchMediaCodes_CB"]) == "") ? "" : "," + Convert.ToString(Session["SearchMediaCodes_CB"])) : ""); //CB
            mediaCodes += (ckeckedPR == false ? ((Convert.ToString(Session["SearchMediaCodes_PR"]) == "") ? "" : "," + Convert.ToString(Session["SearchMediaCodes_PR"])) : ""); //PR
            mediaCodes += (ckeckedOD == false ? ((Convert.ToString(Session["SearchMediaCodes_OD"]) == "") ? "" : "," + Convert.ToString(Session["SearchMediaCodes_OD"])) : ""); //OD
            mediaCodes += (ckeckedIN == false ? ((Convert.ToString(Session["SearchMediaCodes_IN"]) == "") ? "" : "," + Convert.ToString(Session["SearchMediaCodes_IN"])) : ""); //IN

            sectorCode = Utility.GetRequestedVal("s", "");
            subSectorCode = Utility.GetRequestedVal("ss", "");
            categoryCode = Utility.GetRequestedVal("cc", "");
            brandCode = Utility.GetRequestedVal("brnd", "");
            try
            {
                brandCodes = Convert.ToString(Session["SearchMediaCodes_Competition"]);
            }
            catch
            {
                brandCodes = "";
            }
            
            
            
            ObjDS1.SelectParameters["userID"].DefaultValue = AppUser.CurrUserID.ToString();
            ObjDS1.SelectParameters["sDate"].DefaultValue = sDate.ToString();
            ObjDS1.SelectParameters["eDate"].DefaultValue = eDate.ToString();
            ObjDS1.SelectParameters["searchTV"].DefaultValue = searchTV.ToString();
            ObjDS1.SelectParameters["searchRD"].DefaultValue = searchRD.ToString();
            ObjDS1.SelectParameters["searchCB"].DefaultValue = searchCB.ToString();
            ObjDS1.SelectParameters["searchPR"].DefaultValue = searchPR.ToString();
            ObjDS1.SelectParameters["searchOD"].DefaultValue = searchOD.ToString();
            ObjDS1.SelectParameters["mediaCodes"].DefaultValue = mediaCodes;
            ObjDS1.SelectParameters["sectorName"].DefaultValue = sectorCode;
            ObjDS1.SelectParameters["subSectorName"].DefaultValue = subSectorCode;
            ObjDS1.SelectParameters["categoryName"].DefaultValue = categoryCode;
            ObjDS1.SelectParameters["brandName"].DefaultValue = brandCode;
            ObjDS1.SelectParameters["brandNames"].DefaultValue = brandCodes;
            ObjDS1.SelectParameters["searchIN"].DefaultValue = searchIN.ToString();

            // Binding the second grid to ObjDS1 routes its select through ObjDS1_Selecting.
            radGridIn.DataSourceID = "ObjDS1";

            // ObjDsCountGraph is not bound to any control here. It only receives parameters for
            // later use by the export.
            ObjDsCountGraph.SelectParameters["userID"].DefaultValue = AppUser.CurrUserID.ToString();
            ObjDsCountGraph.SelectParameters["sDate"].DefaultValue = sDate.ToString();
            ObjDsCountGraph.SelectParameters["eDate"].DefaultValue = eDate.ToString();
            ObjDsCountGraph.SelectParameters["searchTV"].DefaultValue = searchTV.ToString();
            ObjDsCountGraph.SelectParameters["searchRD"].DefaultValue = searchRD.ToString();
            ObjDsCountGraph.SelectParameters["searchCB"].DefaultValue = searchCB.ToString();
            ObjDsCountGraph.SelectParameters["searchPR"].DefaultValue = searchPR.ToString();
            ObjDsCountGraph.SelectParameters["searchOD"].DefaultValue = searchOD.ToString();
            ObjDsCountGraph.SelectParameters["mediaCodes"].DefaultValue = mediaCodes;
            ObjDsCountGraph.SelectParameters["sectorName"].DefaultValue = sectorCode;
            ObjDsCountGraph.SelectParameters["subSectorName"].DefaultValue = subSectorCode;
            ObjDsCountGraph.SelectParameters["categoryName"].DefaultValue = categoryCode;
            ObjDsCountGraph.SelectParameters["brandName"].DefaultValue = brandCode;
            ObjDsCountGraph.SelectParameters["brandNames"].DefaultValue = brandCodes;
            ObjDsCountGraph.SelectParameters["searchIN"].DefaultValue = searchIN.ToString();
           
           
            


        }

        /// <summary>
        /// Skips the count query. For the row query it caps the rows at the grid's page size and
        /// passes the event args in as the select method's "e" parameter, which lets that method
        /// read the paging arguments.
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
        /// Does the same as ObjDS_Selecting, but sized to radGridIn's page.
        /// </summary>
        protected void ObjDS1_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            if (!e.ExecutingSelectCount)
            {
                e.Arguments.MaximumRows = radGridIn.PageSize;
                e.InputParameters.Add("e", e);
            }
        }

        /// <summary>
        /// Works like the grid handlers but caps the row query at a single row.
        /// </summary>
        protected void ObjDS_SelectingExport(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            if (!e.ExecutingSelectCount)
            {
                e.Arguments.MaximumRows = 1;
                e.InputParameters.Add("e", e);
            }
        }


        /// <summary>
        /// Selects the chart data and the second table again, drops their bookkeeping columns, and
        /// sends both to DumpExcel. DataColumnCollection.Remove throws when the column is absent,
        /// so both results must contain TotalRecords, and the second one RowNum as well.
        /// </summary>
        protected void btnExport_Clicked(object sender, EventArgs e)
        {
          
            dvInvestmentGraph = (DataView)objDSGraph.Select();
            dvInvestmentGraph.Table.Columns.Remove("TotalRecords");
            // ToTable copies the view into a standalone table for loading into the sheet.
            DataTable dataTbl = dvInvestmentGraph.ToTable();

            DataView dvInternet = new DataView();
            dvInternet = (DataView)ObjDsCountGraph.Select();
            dvInternet.Table.Columns.Remove("TotalRecords");
            dvInternet.Table.Columns.Remove("RowNum");
            DataTable dataTbl2 = dvInternet.ToTable();
            DumpExcel(dataTbl, dataTbl2);

        }



        /// <summary>
        /// Builds a two-column summary of the sector, sub sector and category filters. An empty
        /// query value is shown as "- ALL -". With its header row, the table fills A1:B4.
        /// </summary>
        private DataTable CreateDatatableofUserSelection()
        {
            string sect = string.Empty;
            string subSect = string.Empty;
            string Cat = string.Empty;

            if (Utility.GetRequestedVal("s", "") == "")
            {
                sect = "- ALL -";
            }
            else
            {
                sect = Utility.GetRequestedVal("s", "");
            }

            if (Utility.GetRequestedVal("ss", "") == "")
            {
                subSect = "- ALL -";
            }
            else
            {
                subSect = Utility.GetRequestedVal("ss", "");
            }

            if (Utility.GetRequestedVal("cc", "") == "")
            {
                Cat = "- ALL -";
            }
            else
            {
                Cat = Utility.GetRequestedVal("cc", "");
            }

            DataTable table = new DataTable();
            table.Columns.Add("Products", typeof(string));
            table.Columns.Add("User Selection", typeof(string));
            table.Rows.Add("Sector", sect);
            table.Rows.Add("Sub Sector", subSect);
            table.Rows.Add("Category", Cat);

            return table;
        }

        /// <summary>
        /// Writes the summary at A1, the chart data at A6 and the second table further down, adds a
        /// column chart of the chart data, and streams the workbook to the browser as an
        /// attachment.
        /// </summary>
        private void DumpExcel(DataTable tbl,DataTable tblCount)
        {
            int maxColumns = tbl.Columns.Count;
            int maxRows = tbl.Rows.Count;

            // Nothing is written when the chart data has no columns. In that case the page renders
            // normally.
            if (maxColumns > 0)
            {
                using (ExcelPackage pck = new OfficeOpenXml.ExcelPackage())
                {

                    try
                    {
                        ExcelWorksheet ws = pck.Workbook.Worksheets.Add("CytaRen-CompetitionReport");

                        DataTable UserSelection = CreateDatatableofUserSelection();
                        ws.Cells["A1"].LoadFromDataTable(UserSelection, true);
                        ws.Cells["A1:B1"].Style.Font.Bold = true;

                        // The header goes in row 6 and the data rows start at row 7. The filter
                        // and bold header cover A:G, which fits a brand column followed by six
                        // media columns.
                        ws.Cells["A6"].LoadFromDataTable(tbl, true);
                        ws.DefaultColWidth = 20;
                        ws.Cells["A6:G6"].AutoFilter = true;
                        ws.Cells["A6:G6"].Style.Font.Bold = true;



                        // The second table's header row is placed at maxRows + 32. For example, 10
                        // data rows put it at A42, with A42:G42 in bold.
                        string cellStart = ((maxRows) + 32).ToString();
                        string cellEnd = ((maxRows) + 32).ToString();
                        cellEnd = "G" + cellEnd;
                        cellStart = "A" + cellStart;
                        ws.Cells[cellStart].LoadFromDataTable(tblCount, true);
                        ws.Cells[cellStart + ":" + cellEnd].Style.Font.Bold = true;


                        ExcelBarChart chart = ws.Drawings.AddChart("Competition Chart", eChartType.ColumnClustered) as ExcelBarChart;
                        chart.YAxis.Format = "###,### $";
                        // EPPlus positions are zero-based, so row maxRows + 8 and column 2 anchor
                        // the chart's top-left at Excel row maxRows + 9, column C. With 10 rows
                        // that is C19, below the chart data.
                        chart.SetPosition(maxRows + 8, 2, 2, 2);
                        chart.SetSize(800, 400);
                        // Series k takes its values from column k+1 starting at row 7, with the
                        // brand names in column A as category labels.
                        chart.Series.Add(ExcelCellBase.GetAddress(7, 2, maxRows + 7, 2), ExcelCellBase.GetAddress(7, 1, maxRows + 7, 1));
                        chart.Series.Add(ExcelCellBase.GetAddress(7, 3, maxRows + 7, 3), ExcelCellBase.GetAddress(7, 1, maxRows + 7, 1));
                        chart.Series.Add(ExcelCellBase.GetAddress(7, 4, maxRows + 7, 4), ExcelCellBase.GetAddress(7, 1, maxRows + 7, 1));
                        chart.Series.Add(ExcelCellBase.GetAddress(7, 5, maxRows + 7, 5), ExcelCellBase.GetAddress(7, 1, maxRows + 7, 1));
                        chart.Series.Add(ExcelCellBase.GetAddress(7, 6, maxRows + 7, 6), ExcelCellBase.GetAddress(7, 1, maxRows + 7, 1));
                        chart.Series.Add(ExcelCellBase.GetAddress(7, 7, maxRows + 7, 7), ExcelCellBase.GetAddress(7, 1, maxRows + 7, 1));

                        chart.Title.Text = "Investment Chart";
                        // Headers are assigned by position, so the source's media columns B
                        // through G must come in this order for the labels to match.
                        chart.Series[0].Header = "TELEVISION";
                        chart.Series[1].Header = "RADIO";
                        chart.Series[2].Header = "CABLE";
                        chart.Series[3].Header = "PRESS";
                        chart.Series[4].Header = "INTERNET";
                        chart.Series[5].Header = "OUTDOOR";
                        chart.Legend.Position = eLegendPosition.Top;
                        chart.Legend.Add();
                        chart.Style = eChartStyle.Style26;
                    }
                    catch
                    {

                    }


                    // render the Excel document out to the browser
                    Response.Clear();
                    // The content type and attachment header make the browser save the bytes as an
                    // .xlsx file.
                    Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                    Response.AddHeader("content-disposition", "attachment;  filename=CytaRen-CompetitionReport.xlsx");
                    Response.BinaryWrite(pck.GetAsByteArray());
                    // Ending the response stops page processing, so no page markup is appended
                    // after the workbook bytes.
                    Response.End();
                }
            }

        }


    }
}
