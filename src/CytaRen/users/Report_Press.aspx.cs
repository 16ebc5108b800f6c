/*
 * Serves a press report page with two Telerik grids: a summary grid (radGridAll) with one row per
 * media type, and a detail grid (radGrid) opened from a summary row. radGridAll_NeedDataSource,
 * Inngrid and InngridExport each rebuild the filters and the column list from the query string and
 * bind them to objDSAll, objDS or objDSExport. The summary DataView is cached in
 * ViewState["dvSummaryPress"], and the drilled media type in Session["mtc"], for the export
 * buttons on later postbacks. Detail rows can be added to the cart, with a confirmation panel when
 * the version is already in an order. Both grids export to an EPPlus workbook. Separate buttons
 * stream a DotNetZip archive of press files grouped by category, brand or advertiser.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CytaRen.Common;
using Telerik.Web.UI;
using Ionic.Zip;
using System.IO;
using Calletor;
using OfficeOpenXml;

namespace CytaRen.Users
{
public partial class Report_Press : Calletor.BasePage
{
    /// <summary>
    /// Filter values parsed from the query string by radGridAll_NeedDataSource, Inngrid and
    /// InngridExport. Each of those methods reassigns them from the request on every call, so they
    /// carry nothing from one postback to the next. subSector2Code is never assigned from the
    /// request and is always sent as 0.
    /// </summary>
    int mediaTypeCode = 0;
    string mediaCodes = "";
    int programCode = 0;
    int sectorCode = 0;
    int subSectorCode = 0;
    int subSector2Code = 0;
    int categoryCode = 0;
    int advertiserCode = 0;
    int brandCode = 0;
    int productCode = 0;
    int versionCode = 0;
    int agencyCode = 0;

    int sTime = 0;
    int eTime = 0;
    int sCol = 0;
    int eCol = 0;
    int colorCode = 0;
    int sInch = 0;
    int eInch = 0;
    int pageNumber = 0;
    int sPrice = 0;
    int ePrice = 0;
    bool firstAppearanceOnly = false;

    /// <summary>
    /// Set in Page_Load from the "down", "downpro" and "downadv" query values. Each flag shows or
    /// hides a pair of panels: one in the detail view and one in the summary view.
    /// </summary>
    bool downloadOnly = false;
    bool downloadOnlyProduct = false;
    bool downloadOnlyAdv = false;

    /// <summary>
    /// Comma-separated column tokens built by the three filter methods. PrepareGridColumns and
    /// RemoveDataViewColumns test it with substring Contains rather than by splitting it into
    /// tokens.
    /// </summary>
    string cols = "";
    protected void Page_Init(object sender, EventArgs e)
    {
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // An absent query value defaults to "0", which leaves the panels hidden.
        downloadOnly = CytaRen.Common.Utility.ToBool(CytaRen.Common.Utility.GetRequestedVal("down", "0"));
        downloadOnlyProduct = CytaRen.Common.Utility.ToBool(CytaRen.Common.Utility.GetRequestedVal("downpro", "0"));
        downloadOnlyAdv = CytaRen.Common.Utility.ToBool(CytaRen.Common.Utility.GetRequestedVal("downadv", "0"));

        // Each flag controls the detail panel and its summary twin together, so the same download
        // buttons appear in whichever view is visible.
        if (downloadOnly)
        {
            pnlCategory.Visible = true;
            pnlSummaryCategory.Visible = true;
        }
        else
        {
            pnlCategory.Visible = false;
            pnlSummaryCategory.Visible = false;
        }
        if (downloadOnlyProduct)
        {
            PnlProduct.Visible = true;
            pnlSummaryProduct.Visible = true;

        }
        else
        {
            PnlProduct.Visible = false;
            pnlSummaryProduct.Visible = false;
        }
        if (downloadOnlyAdv)
        {
            PnlAdv.Visible = true;
            pnlSummaryAdv.Visible = true;
        }
        else
        {
            PnlAdv.Visible = false;
            pnlSummaryAdv.Visible = false;
        }
        if (!Page.IsPostBack)
        {
            // On first load this clears any cached summary view. btnExportSummary reads this key
            // only after radGridAll_NeedDataSource has refilled it.
            ViewState["dvSummaryPress"] = null;
        }
    }

    /// <summary>
    /// Shows a detail-grid column only when its source token appears in cols. The same test shows
    /// the grouping link buttons. For example, cols "ProductName, Price" shows Product and hides
    /// Advertiser, and hides lnkGrp_Adv as well.
    /// </summary>
    private void PrepareGridColumns(string cols)
    {
        radGrid.Columns.FindByUniqueName("RFDate").Visible = cols.Contains("RFDate");
        radGrid.Columns.FindByUniqueName("MediaType").Visible = cols.Contains("MediaTypeName");
        radGrid.Columns.FindByUniqueName("Media").Visible = cols.Contains("MediaName");
        radGrid.Columns.FindByUniqueName("Program").Visible = cols.Contains("ProgramName");
        radGrid.Columns.FindByUniqueName("Sector").Visible = cols.Contains(" SectorName");
        radGrid.Columns.FindByUniqueName("SubSector").Visible = cols.Contains("SubSectorName");
        radGrid.Columns.FindByUniqueName("Category").Visible = cols.Contains("CategoryName");
        radGrid.Columns.FindByUniqueName("Media").Visible = cols.Contains("MediaName");
        radGrid.Columns.FindByUniqueName("Agency").Visible = cols.Contains("AgencyName");
        radGrid.Columns.FindByUniqueName("Advertiser").Visible = cols.Contains("AdvertiserName");
        radGrid.Columns.FindByUniqueName("Brand").Visible = cols.Contains("BrandName");
        radGrid.Columns.FindByUniqueName("Product").Visible = cols.Contains("ProductName");
        radGrid.Columns.FindByUniqueName("ProdVersion").Visible = cols.Contains("ProdVersionName");
        radGrid.Columns.FindByUniqueName("STime").Visible = cols.Contains("TimeStartFormatted");
        radGrid.Columns.FindByUniqueName("ETime").Visible = cols.Contains("TimeEndFormatted");
        radGrid.Columns.FindByUniqueName("PressBodyCode").Visible = cols.Contains("PressBodyCode");
        radGrid.Columns.FindByUniqueName("ColorCode").Visible = cols.Contains("ColorCode");
        radGrid.Columns.FindByUniqueName("ClassCode").Visible = cols.Contains("ClassCode");
        radGrid.Columns.FindByUniqueName("Wide").Visible = cols.Contains("Wide");
        radGrid.Columns.FindByUniqueName("Length").Visible = cols.Contains("Length");
        radGrid.Columns.FindByUniqueName("PageNumber").Visible = cols.Contains("PageNumber");
        radGrid.Columns.FindByUniqueName("RealCost").Visible = cols.Contains("RealCost");

        // Grouping links are offered only for columns that are visible, so a group-by expression
        // always refers to a field the user can see.
        lnkGrp_Adv.Visible = cols.Contains("AdvertiserName");
        lnkGrp_Agnc.Visible = cols.Contains("AgencyName");
        lnkGrp_Brnd.Visible = cols.Contains("BrandName");
        lnkGrp_Prod.Visible = cols.Contains("ProductName");
        lnkGrp_Media.Visible = cols.Contains("MediaName");
        // The cast gives null if RealCost is not a GridBoundColumn. That null only matters when
        // the country switch below matches a case.
        GridBoundColumn gridColumn = radGrid.Columns.FindByUniqueName("RealCost") as GridBoundColumn;
        // When GetCountry returns 58 or 218, a currency prefix is put into the cost format. Any
        // other value keeps the format set in the markup.
        switch (CytaRen.Common.AppUser.GetCountry())
        {
            case 58:
                {
                    gridColumn.DataFormatString = "<small>RD$ <b>{0:N2}</b><small>";
                } break;
            case 218:
                {
                    gridColumn.DataFormatString = "<small>TT$ <b>{0:N2}</b><small>";
                } break;
        }
    }

    protected void radGrid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
    }


    /// <summary>
    /// Handles the ObjectDataSource Selecting event for the detail grid.
    /// </summary>
    protected void ObjDS_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        // The count query gets no paging arguments and no "e" parameter. Only the data select gets
        // them.
        if (!e.ExecutingSelectCount)
        {
            // Limits each fetch to one grid page. The event args are passed to the select method
            // as an input parameter named "e".
            e.Arguments.MaximumRows = radGrid.PageSize;
            e.InputParameters.Add("e", e);
        }
    }

    protected void radGrid_PreRender(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Handles the "Add2Cart" row command. It reads the row's data keys, stashes them so the
    /// confirmation panel can finish the add later, and then either adds the item at once or asks
    /// first.
    /// </summary>
    protected void radGrid_ItemCommand(object source, GridCommandEventArgs e)
    {
        if (e.CommandName == "Add2Cart")
        {
            // All keys except Price are converted with ToString, so each must be a non-null data
            // key on the row. Price goes through ToDecimal directly.
            int pvID = CytaRen.Common.Utility.ToInt(e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["ProdVersionID"].ToString());
            int pdID = CytaRen.Common.Utility.ToInt(e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["ProductID"].ToString());
            decimal price = CytaRen.Common.Utility.ToDecimal(e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["Price"]);
            string pressFile = e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["NewPressFile"].ToString();
            // This local hides the field of the same name. The field is not changed here.
            int mediaTypeCode = CytaRen.Common.Utility.ToInt(e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["MediaTypeCode"].ToString());
            string RFDate = e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["RFDate"].ToString();

            // The values are kept in hidden fields and in ViewState. btnContinuePurchase_Clicked
            // rebuilds the Add2Cart call from the ViewState copies on a later postback.
            hdnPV.Value = pvID.ToString();
            hdnPD.Value = pdID.ToString();
            hdnPrice.Value = price.ToString();
            hdnPressFile.Value = pressFile;
            hdnRFDate.Value = RFDate;

            ViewState["cartPV"] = pvID.ToString();
            ViewState["cartPD"] = pdID.ToString();
            ViewState["cartPrice"] = price.ToString();
            ViewState["cartPressFile"] = pressFile;
            ViewState["cartRFDate"] = RFDate;

            // missingFile is set only by the availability check, and only for media type code 6.
            bool missingFile = false;
            if (mediaTypeCode == 6)
            {
                missingFile = CytaRen.Common.Utility.CheckPressAvailability(CytaRen.Common.Utility.ToStr(pressFile));
            }
            // The order lookup and the cart add run only when missingFile is true. Otherwise the
            // unavailable message is shown and nothing is added.
            if (!missingFile)
            {
                CytaRen.Common.AjaxFuncs.MsgBox(this.Page, "The video, audio or image is temporarily unavailable and not create an order with an empty video, audio or image.");
            }
            else
            {
                // A result greater than zero is an existing order number for this version and the
                // current user. In that case the confirmation panel is shown instead of adding.
                int orderNumber = CytaRen.Common.Cart.FindOrderByProdVersion(pvID, CytaRen.Common.AppUser.CurrUserID);
                if (orderNumber > 0)
                {
                    string html = "The video you want to purchase is already present in your Order #<b>" + orderNumber.ToString() + "</b>.<br><br> Do you still want to purchas this video?";
                    ltrWarningOrderNum.Text = html;
                    pnl.Visible = true;
                }
                else
                {
                    Add2Cart(pvID, pdID, price, pressFile, RFDate);
                }
            }   
        }
    }

    /// <summary>
    /// Builds a cart item from the product version record and adds it. The item's media type is
    /// looked up by the name "Press". The return value of Cart.AddItem picks between the success
    /// message and the "Already added" message.
    /// </summary>
    void Add2Cart(int pvID, int pdID, decimal price, string pressFile, string RFDate)
    {
        // Loads the version by ProdVersionID to get the version name, product name and video
        // fields. The product ID stored on the item comes from this record, not from the pdID
        // argument.
        VProdVersion pv = new VProdVersion("ProdVersionID", pvID);
        string pvName = pv.ProdVersionName;
        string pdName = pv.ProductName;
        string pvS = CytaRen.Common.Utility.ToStr(pv.ShortVideoFile);
        string pvF = CytaRen.Common.Utility.ToStr(pv.FullVideoFile);
        bool sV = CytaRen.Common.Utility.ToBool(pv.ShortVideo);
        bool fV = CytaRen.Common.Utility.ToBool(pv.FullVideo);

        // Only the press file name is filled in. The other four press-file slots of the cart item
        // are passed as empty strings.
        string pfi = pressFile;
        string pfe = "";
        string pfn = "";
        string pfni = "";
        string pfns = "";

        // Queries MediaType for the code whose name is "Press". If no row matches, the value
        // passed through ToInt is what gets used.
        int pressTypeCode = CytaRen.Common.Utility.ToInt(SubSonic.ReadOnlyRecord<Calletor.MediaType>.Query().SetSelectList("MediaTypeCode").WHERE("MediaTypeName", "Press").ExecuteScalar());
        if (CytaRen.Common.Cart.AddItem(CytaRen.Common.Cart.CreateCartItem(pressTypeCode, pv.ProdVersionID, pvName, pv.ProductID, pdName, price, pvS, pvF, sV, fV, pfi, pfe, pfn, pfni, pfns, RFDate)))
        {
            CytaRen.Common.AjaxFuncs.MsgBox(this.Page, "Selected video added to your cart successfully");
        }
        else
        {
            CytaRen.Common.AjaxFuncs.MsgBox(this.Page, "Already added to your cart");
        }
    }

    /// <summary>
    /// Handler shared by the grouping link buttons. The field to group by comes from each link's
    /// CommandArgument.
    /// </summary>
    protected void lnkGrp_Clicked(object sender, EventArgs e)
    {
        LinkButton lnk = (LinkButton)sender;
        string groupField = lnk.CommandArgument;
        // A group-by expression is added only when the link text starts with "Group". The grid is
        // rebound either way. Each click adds a new expression, so clicking twice groups by that
        // field twice until lnkClearGroup is used.
        if (lnk.Text.StartsWith("Group"))
        {
            radGrid.MasterTableView.GroupLoadMode = GridGroupLoadMode.Server;
            radGrid.MasterTableView.GroupsDefaultExpanded = true;
            // Builds a Telerik group-by expression with the field as both the displayed field and
            // the group key. For example, "AdvertiserName Group By AdvertiserName".
            radGrid.MasterTableView.GroupByExpressions.Add(groupField + " Group By " + groupField);
            lnk.ForeColor = System.Drawing.Color.Red;
            lnk.Font.Bold = true;
            lnkClearGroup.Visible = true;
        }

        radGrid.Rebind();
    }
    /// <summary>
    /// Removes every group-by expression and rebinds the grid. It then restores the shared colour
    /// and bold style of all five grouping links and hides itself until the next grouping click.
    /// </summary>
    protected void lnkClearGroup_Clicked(object sender, EventArgs e)
    {
        radGrid.MasterTableView.GroupByExpressions.Clear();
        radGrid.Rebind();
        lnkGrp_Adv.ForeColor = lnkGrp_Agnc.ForeColor = lnkGrp_Brnd.ForeColor = lnkGrp_Media.ForeColor = lnkGrp_Prod.ForeColor = System.Drawing.Color.PowderBlue;
        lnkGrp_Adv.Font.Bold = lnkGrp_Agnc.Font.Bold = lnkGrp_Brnd.Font.Bold = lnkGrp_Media.Font.Bold = lnkGrp_Prod.Font.Bold = true;
        lnkClearGroup.Visible = false;
    }
    /// <summary>
    /// Exports the drilled-down detail rows. InngridExport has to run first, because it fills cols
    /// and the objDSExport parameters that the select and the column trim below rely on.
    /// </summary>
    protected void btnExport_Clicked(object sender, EventArgs e)
    {
        string colsForExcel = string.Empty;

        InngridExport();
        colsForExcel = cols;
        // Session["mtc"] is written by radGridAll_ItemCommand when a summary row is opened.
        // Calling ToString on it needs that entry to exist in this session.
        objDSExport.SelectParameters["MediaTypeCode"].DefaultValue = Session["mtc"].ToString();
        DataView dv = new DataView();
        dv = (DataView)objDSExport.Select();
        // Columns that were not selected are dropped by their display names, using cols.
        // TotalRecords is then removed so it does not appear in the sheet.
        dv = RemoveDataViewColumns(dv, colsForExcel);
        dv.Table.Columns.Remove("TotalRecords");
        DataTable ds = dv.ToTable();
        DumpExcel(ds);
    }

    /// <summary>
    /// Writes one worksheet and sends it as an .xlsx attachment. The user-selection table takes
    /// A1:B8: a header row plus 7 rows. Row 9 is left blank, and the report header starts on row
    /// 10. Nothing is written when tbl has no columns.
    /// </summary>
    private void DumpExcel(DataTable tbl)
    {
        int tblColumnCount = tbl.Columns.Count;
        string character = string.Empty;
        // Gives the last header column letter. For example, 5 columns gives "E", so the filter and
        // bold ranges become A10:E10.
        character = ReturnCharacterByPassingInterger(tblColumnCount);

        if (tblColumnCount > 0)
        {
            using (ExcelPackage pck = new ExcelPackage())
            {
                try
                {
                    // Data production
                    ExcelWorksheet wss = pck.Workbook.Worksheets.Add("CytaRen-PressReport");
                    DataTable userSelection = CreateDatatableofUserSelection();
                    wss.Cells["A1"].LoadFromDataTable(userSelection, true);
                    wss.Cells["A10"].LoadFromDataTable(tbl, true);
                    wss.DefaultColWidth = 20;

                    // Adds Excel AutoFilter drop-downs on the report's header row.
                    wss.Cells["A10" + ":" + character + "10"].AutoFilter = true;

                    using (ExcelRange rng = wss.Cells["A10:" + character + "10"])
                    {
                        rng.Style.Font.Bold = true;
                    }

                    // Bolds the header of the user-selection block.
                    using (ExcelRange rng = wss.Cells["A1:B1"])
                    {
                        rng.Style.Font.Bold = true;
                    }
                }
                catch
                { 
                
                }
                // Any exception while building the sheet is swallowed by the empty catch above.
                // The workbook is still sent with whatever had been written before the failure.
                // Response.End then ends the request, so no page markup follows the file bytes.
                Response.Clear();
                Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                Response.AddHeader("content-disposition", "attachment;  filename=CytaRen-PressReport.xlsx");
                Response.BinaryWrite(pck.GetAsByteArray());
                Response.End();
            }
        }
    }

    /// <summary>
    /// Closes the duplicate-order confirmation panel without adding anything.
    /// </summary>
    protected void btnCancelPurchase_Clicked(object sender, EventArgs e)
    {
        pnl.Visible = false;
    }

    protected void btnContinuePurchase_Clicked(object sender, EventArgs e)
    {
        pnl.Visible = false;
        // Rebuilds the arguments from the ViewState values stored by radGrid_ItemCommand. A
        // missing entry becomes an empty string before conversion.
        Add2Cart(CytaRen.Common.Utility.ToInt(Convert.ToString(ViewState["cartPV"])), CytaRen.Common.Utility.ToInt(Convert.ToString(ViewState["cartPD"])),
            CytaRen.Common.Utility.ToDecimal(Convert.ToString(ViewState["cartPrice"])), Convert.ToString(ViewState["cartPressFile"]), Convert.ToString(ViewState["cartRFDate"]));
    }

    /// <summary>
    /// Shows or hides the control with ID "MPE" on the given page. It returns quietly if that
    /// control is not found, and the catch ignores any exception, including a failed cast.
    /// </summary>
    public static void ShowPop(Page aspxPage, bool show)
    {
        try
        {
            AjaxControlToolkit.ModalPopupExtender MPE = (AjaxControlToolkit.ModalPopupExtender)aspxPage.FindControl("MPE");
            if (MPE == null) return;
            if (show)
            {
                MPE.Show();
            }
            else
            {
                MPE.Hide();
            }
        }
        catch { }
    }

    /// <summary>
    /// Streams a zip of the press files for the category given by "mtc" and "cc", within the "sd"
    /// to "ed" range. If no rows come back, it shows a "No record exists!" message instead.
    /// </summary>
    void CommonDownloadAll()
    {
        // Underscores become slashes before parsing. For example, "01_01_2000" becomes
        // "01/01/2000", which is then read by Convert.ToDateTime using the server's current
        // culture.
        DateTime sDate = Convert.ToDateTime(CytaRen.Common.Utility.GetRequestedVal("sd", "01_01_2000").Replace("_", "/").ToString());
        DateTime eDate = Convert.ToDateTime(CytaRen.Common.Utility.GetRequestedVal("ed", "01_01_2000").Replace("_", "/").ToString());
        int mtc = 0;
        int cc = 0;
        mtc = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("mtc", "0"));
        cc = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("cc", "0"));

        DataTable dtFile = RfController.GetVideosAudiosCategory(mtc, cc, sDate, eDate);

        if (dtFile.Rows.Count > 0)
        {
            Response.Clear();
            // Output is unbuffered, so the zip is sent to the client as it is written rather than
            // held in memory first.
            Response.BufferOutput = false;

            string fileName = string.Empty;

            // The download name comes from the first row's CategoryName, with slashes removed and
            // spaces turned into underscores. For example, "Food / Drink" becomes
            // "Food__Drink.zip".
            string destinationPath = dtFile.Rows[0]["CategoryName"].ToString().Replace("/", "") + ".zip";
            destinationPath = destinationPath.Replace(' ', '_');
            Response.ContentType = "application/zip";
            Response.AddHeader("content-disposition", "filename=" + destinationPath);

            // In DotNetZip, the second argument of AddFile is a folder inside the archive. Each
            // file is therefore placed under a folder named after its row's category, cleaned the
            // same way as the download name.
            using (ZipFile zip = new ZipFile())
            {
                string path;
                string entryName;
                foreach (DataRow dr in dtFile.Rows)
                {
                    path = string.Empty;
                    entryName = string.Empty;
                    fileName = dr["DFile"].ToString();
                    entryName = dr["CategoryName"].ToString().Replace("/", "");
                    entryName = entryName.Replace(' ', '_');
                    // DFile is resolved under the press folder one level above this page.
                    path = Server.MapPath("../press/" + fileName);
                    // Rows with an empty DFile, or whose file is not on disk, are skipped. The
                    // archive holds only files that exist when the request runs.
                    if (fileName != "")
                    {
                        if (File.Exists(path))
                        {
                            try
                            {
                                // An exception from AddFile is ignored, so that file is left out
                                // and the loop goes on. Adding a second entry with the same name
                                // in the same folder is one case that throws.
                                zip.AddFile(path, entryName);
                            }
                            catch
                            { }
                        }
                    }
                }
                // Writes the archive straight to the response stream. Close and End afterwards
                // stop the page from appending any markup.
                zip.Save(Response.OutputStream);
            }

            Response.Close();
            Response.End();

        }
        else
        {
            CytaRen.Common.AjaxFuncs.MsgBox(this.Page, "No record exists!");
        }
    }

    /// <summary>
    /// The detail-view and summary-view buttons share the same category download.
    /// </summary>
    protected void btnDownloadAll_Clicked(object sender, EventArgs e)
    {
        CommonDownloadAll();
    }

    protected void btnDownloadAllSummary_Clicked(object sender, EventArgs e)
    {
        CommonDownloadAll();
    }

    /// <summary>
    /// Exports the summary table and the drilled detail together. The summary comes from the
    /// DataView that radGridAll_NeedDataSource cached in ViewState.
    /// </summary>
    protected void btnExportSummary_Clicked(object sender, EventArgs e)
    {
        string colsForExcel = string.Empty;
        DataView dataview = (DataView)ViewState["dvSummaryPress"];
        // Removing columns that are already gone would throw. The catch ignores that case and any
        // other failure to remove them.
        try
        {
            dataview.Table.Columns.Remove("MediaType");
            dataview.Table.Columns.Remove("InvestmentGrid");
        }
        catch { }
        DataTable dt = dataview.ToTable();
        // Renames the summary columns to their sheet headings. Each of these source columns must
        // exist, or the rename throws.
        dt.Columns["MediaTypeName"].ColumnName = "Media";
        dt.Columns["CountRecord"].ColumnName = "Total Records";
        dt.Columns["Investment"].ColumnName = "Total Investment";

        // The detail half is built as in btnExport_Clicked. Here the export parameters keep the
        // "mtc" value from the request, because Session["mtc"] is not applied.
        InngridExport();
        colsForExcel = cols;
        DataView dv = new DataView();
        dv = (DataView)objDSExport.Select();
        dv = RemoveDataViewColumns(dv, colsForExcel);
        dv.Table.Columns.Remove("TotalRecords");
        DataTable ds = dv.ToTable();
        DumpExcelSummary(ds, dt);
    }

    /// <summary>
    /// Maps a column count to its Excel column letter: 1 gives "A" and 26 gives "Z". Any count
    /// outside 1 to 26 returns an empty string.
    /// </summary>
    string ReturnCharacterByPassingInterger(int tblColumnCount)
    {
        string character = string.Empty;

        switch (tblColumnCount)
        {
            case 1:
                character = "A";
                break;
            case 2:
                character = "B";
                break;
            case 3:
                character = "C";
                break;
            case 4:
                character = "D";
                break;
            case 5:
                character = "E";
                break;
            case 6:
                character = "F";
                break;
            case 7:
                character = "G";
                break;
            case 8:
                character = "H";
                break;
            case 9:
                character = "I";
                break;
            case 10:
                character = "J";
                break;
            case 11:
                character = "K";
                break;
            case 12:
                character = "L";
                break;
            case 13:
                character = "M";
                break;
            case 14:
                character = "N";
                break;
            case 15:
                character = "O";
                break;
            case 16:
                character = "P";
                break;
            case 17:
                character = "Q";
                break;
            case 18:
                character = "R";
                break;
            case 19:
                character = "S";
                break;
            case 20:
                character = "T";
                break;
            case 21:
                character = "U";
                break;
            case 22:
                character = "V";
                break;
            case 23:
                character = "W";
                break;
            case 24:
                character = "X";
                break;
            case 25:
                character = "Y";
                break;
            case 26:
                character = "Z";
                break;
        }
        return character;
    }
    

    /// <summary>
    /// Same as DumpExcel with a summary block added. The user selection fills rows 1 to 8. The
    /// summary header is on row 10, with its rows under it. The detail header is on row 13, and
    /// AutoFilter and bold are applied there.
    /// </summary>
    private void DumpExcelSummary(DataTable tbl, DataTable tblSummary)
    {
        int tblColumnCount = tbl.Columns.Count;
        

        string character = string.Empty;
        character = ReturnCharacterByPassingInterger(tblColumnCount);

        if (tblColumnCount > 0)
        {
            using (ExcelPackage pck = new ExcelPackage())
            {
                try
                {
                    // Data production
                    ExcelWorksheet wss = pck.Workbook.Worksheets.Add("CytaRen-PressReport");
                    DataTable userSelection = CreateDatatableofUserSelection();
                    wss.Cells["A1"].LoadFromDataTable(userSelection, true);
                    wss.Cells["A10"].LoadFromDataTable(tblSummary, true);
                    // The detail table always starts at A13, whatever the number of summary rows.
                    wss.Cells["A13"].LoadFromDataTable(tbl, true);
                    wss.DefaultColWidth = 20;

                    wss.Cells["A13:" + character + "13"].AutoFilter = true;

                    using (ExcelRange rng = wss.Cells["A13:" + character + "13"])
                    {
                        rng.Style.Font.Bold = true;
                    }

                    // Bolds the first three cells of the summary header: Media, Total Records and
                    // Total Investment.
                    using (ExcelRange rng = wss.Cells["A10:C10"])
                    {
                        rng.Style.Font.Bold = true;
                    }
                    using (ExcelRange rng = wss.Cells["A1:B1"])
                    {
                        rng.Style.Font.Bold = true;
                    }
                }
                catch { }

                // As in DumpExcel, a failure while building is swallowed and the partly built
                // workbook is still sent.
                Response.Clear();
                Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                Response.AddHeader("content-disposition", "attachment;  filename=CytaRen-PressReport.xlsx");
                Response.BinaryWrite(pck.GetAsByteArray());
                Response.End();
            }
        }
    }

    /// <summary>
    /// Binds the summary grid. It parses the request filters, builds cols, and sets every objDSAll
    /// select parameter. It then runs the select once more and caches the resulting DataView in
    /// ViewState for btnExportSummary_Clicked.
    /// </summary>
    protected void radGridAll_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        string sDate = CytaRen.Common.Utility.GetRequestedVal("sd", "01_01_2000").Replace("_", "/");
        string eDate = CytaRen.Common.Utility.GetRequestedVal("ed", "01_01_2000").Replace("_", "/");
        // Dates stay as strings. Underscores are swapped for slashes, and the results are passed
        // to the data source as text.
        mediaTypeCode = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("mtc", "0"));

        bool mediaCheckedAll = CytaRen.Common.Utility.ToBool(CytaRen.Common.Utility.GetRequestedVal("mc", "false"));
        // When "mc" is false, the selected media codes are read from
        // Session["SearchMediaCodes_press"]; a missing entry reads as empty. An empty string stands
        // for all media.
        mediaCodes = !mediaCheckedAll ? Convert.ToString(Session["SearchMediaCodes_press"]) : "";

        // programCode, the time, column, colour, inch and page values are read here but not passed
        // to objDSAll.
        programCode = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("prg", "0"));
        sectorCode = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("s", "0"));
        subSectorCode = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("ss", "0"));
        categoryCode = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("cc", "0"));
        advertiserCode = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("adv", "0"));
        brandCode = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("brnd", "0"));
        productCode = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("prod", "0"));
        versionCode = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("ver", "0"));
        agencyCode = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("agn", "0"));
        sTime = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("st", "0"));
        eTime = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("et", "0"));
        sCol = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("scol", "0"));
        eCol = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("ecol", "0"));
        colorCode = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("ccode", "0"));
        sInch = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("sin", "0"));
        eInch = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("ein", "0"));
        pageNumber = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("pn", "0"));
        sPrice = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("sp", "0"));
        ePrice = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("ep", "0"));
        firstAppearanceOnly = CytaRen.Common.Utility.ToBool(CytaRen.Common.Utility.GetRequestedVal("fa", "0"));
        // Builds the column token list from the optional "cols" value. For example, with "cols"
        // absent, sd and ed both "1_1_2000", and fa false, the result is "MediaTypeCode,
        // ProdVersionCode, ProductCode, PressFile, NewPressFile, ProdVersionCode, ProductCode,
        // ProdVersionName, ProductName, Price, Price, PressFile". Duplicate tokens do no harm,
        // because the list is only tested with Contains.
        cols = CytaRen.Common.Utility.GetRequestedVal("cols", "ProdVersionCode, ProductCode, ProdVersionName, ProductName, Price");
        cols = "MediaTypeCode, ProdVersionCode, ProductCode, PressFile, NewPressFile, " + cols;
        // RFDate is put first unless both date strings equal "1/1/2000" exactly.
        if (sDate != "1/1/2000" || eDate != "1/1/2000")
            cols = "RFDate, " + cols;

        // In first-appearance mode, RFDate is moved to the end of the list. This means cols always
        // contains RFDate in that mode, whatever the dates are.
        if (!firstAppearanceOnly)
        {
            cols += ", Price";
        }
        else
        {
            cols = cols.Replace("RFDate,", "");
            cols += ", RFDate, Price";
        }
        cols += ", PressFile";

        // Every filter is sent as text. Zero and empty values are passed as they are, to be read
        // by the select method.
        objDSAll.SelectParameters["userID"].DefaultValue = CytaRen.Common.AppUser.CurrUserID.ToString();
        objDSAll.SelectParameters["sDate"].DefaultValue = sDate.ToString();
        objDSAll.SelectParameters["eDate"].DefaultValue = eDate.ToString();
        objDSAll.SelectParameters["mediaTypeCode"].DefaultValue = mediaTypeCode.ToString();
        objDSAll.SelectParameters["mediaCodes"].DefaultValue = mediaCodes;
        objDSAll.SelectParameters["sectorCode"].DefaultValue = sectorCode.ToString();
        objDSAll.SelectParameters["subSectorCode"].DefaultValue = subSectorCode.ToString();
        objDSAll.SelectParameters["subSector2Code"].DefaultValue = subSector2Code.ToString();
        objDSAll.SelectParameters["categoryCode"].DefaultValue = categoryCode.ToString();
        objDSAll.SelectParameters["advertiserCode"].DefaultValue = advertiserCode.ToString();
        objDSAll.SelectParameters["brandCode"].DefaultValue = brandCode.ToString();
        objDSAll.SelectParameters["productCode"].DefaultValue = productCode.ToString();
        objDSAll.SelectParameters["prodVersionCode"].DefaultValue = versionCode.ToString();
        objDSAll.SelectParameters["agencyCode"].DefaultValue = agencyCode.ToString();
        objDSAll.SelectParameters["sPrice"].DefaultValue = sPrice.ToString();
        objDSAll.SelectParameters["ePrice"].DefaultValue = ePrice.ToString();
        objDSAll.SelectParameters["fa"].DefaultValue = firstAppearanceOnly.ToString();
        // Setting DataSourceID makes the grid bind through objDSAll itself. The Select below is a
        // separate call, made only to fill the cache.
        radGridAll.DataSourceID = "objDSAll";
        SummaryDIVTOP.Visible = true;
        DataView dataview = new DataView();
        // The cached view stays in ViewState until the next first load, when Page_Load clears it.
        dataview = (DataView)objDSAll.Select();
        ViewState["dvSummaryPress"] = dataview;
    }

    /// <summary>
    /// Handles the "GetDetail" command from a summary row. It switches the page from the summary
    /// grid to the detail grid for that row's media type.
    /// </summary>
    protected void radGridAll_ItemCommand(object source, GridCommandEventArgs e)
    {
        if (e.CommandName == "GetDetail")
        {
            // MediaType and CountRecord must be data keys of radGridAll. ToString throws if either
            // one is null.
            int mtc = CytaRen.Common.Utility.ToInt(e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["MediaType"].ToString());
            int count = CytaRen.Common.Utility.ToInt(e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["CountRecord"].ToString());
            // Rows with a zero count open nothing, so the detail view is never shown empty.
            if (count == 0)
            { }
            else
            {
                Inngrid();
                // Set after Inngrid, which assigns the request's mtc, so the clicked row's media
                // type is the one applied last. The export source gets the same value.
                objDS.SelectParameters["MediaTypeCode"].DefaultValue = mtc.ToString();
                objDSExport.SelectParameters["MediaTypeCode"].DefaultValue = mtc.ToString();
                // Kept in Session because btnExport_Clicked runs on a later request and needs the
                // media type that was drilled into.
                Session["mtc"] = Convert.ToInt32(mtc.ToString());
                radGrid.DataSourceID = "objDS";
                // Hides the summary and shows the detail container. lnlBack_Clicked reverses each
                // of these four changes.
                radGridAll.Visible = false;
                SummaryDIVTOP.Visible = false;
                InnerDIV.Style.Add("display", "block");
                InnerDIVTOP.Visible = true;
            }
        }
    }

    /// <summary>
    /// Same parsing and column-list building as radGridAll_NeedDataSource, applied to objDS. It
    /// then sets the detail grid's column and grouping-link visibility from the resulting cols.
    /// </summary>
    void Inngrid()
    {
        string sDate = CytaRen.Common.Utility.GetRequestedVal("sd", "01_01_2000").Replace("_", "/");
        string eDate = CytaRen.Common.Utility.GetRequestedVal("ed", "01_01_2000").Replace("_", "/");
        mediaTypeCode = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("mtc", "0"));

        bool mediaCheckedAll = CytaRen.Common.Utility.ToBool(CytaRen.Common.Utility.GetRequestedVal("mc", "false"));
        mediaCodes = !mediaCheckedAll ? Convert.ToString(Session["SearchMediaCodes_press"]) : "";

        programCode = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("prg", "0"));
        sectorCode = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("s", "0"));
        subSectorCode = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("ss", "0"));
        categoryCode = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("cc", "0"));
        advertiserCode = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("adv", "0"));
        brandCode = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("brnd", "0"));
        productCode = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("prod", "0"));
        versionCode = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("ver", "0"));
        agencyCode = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("agn", "0"));
        sTime = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("st", "0"));
        eTime = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("et", "0"));
        sCol = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("scol", "0"));
        eCol = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("ecol", "0"));
        colorCode = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("ccode", "0"));
        sInch = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("sin", "0"));
        eInch = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("ein", "0"));
        pageNumber = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("pn", "0"));
        sPrice = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("sp", "0"));
        ePrice = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("ep", "0"));
        firstAppearanceOnly = CytaRen.Common.Utility.ToBool(CytaRen.Common.Utility.GetRequestedVal("fa", "0"));
        // The cols rules match those in radGridAll_NeedDataSource exactly. If you change one copy,
        // change the others, or the grid columns and the exported columns will drift apart.
        cols = CytaRen.Common.Utility.GetRequestedVal("cols", "ProdVersionCode, ProductCode, ProdVersionName, ProductName, Price");
        cols = "MediaTypeCode, ProdVersionCode, ProductCode, PressFile, NewPressFile, " + cols;
        if(sDate!="1/1/2000" || eDate!="1/1/2000")        
            cols = "RFDate, " + cols;

        if (!firstAppearanceOnly)
        {
            cols += ", Price";
        }
        else
        {
            cols = cols.Replace("RFDate,", "");
            cols += ", RFDate, Price";
        }
        cols += ", PressFile";

        objDS.SelectParameters["userID"].DefaultValue = CytaRen.Common.AppUser.CurrUserID.ToString();
        objDS.SelectParameters["sDate"].DefaultValue = sDate.ToString();
        objDS.SelectParameters["eDate"].DefaultValue = eDate.ToString();
        objDS.SelectParameters["mediaTypeCode"].DefaultValue = mediaTypeCode.ToString();
        objDS.SelectParameters["mediaCodes"].DefaultValue = mediaCodes;
        objDS.SelectParameters["sectorCode"].DefaultValue = sectorCode.ToString();
        objDS.SelectParameters["subSectorCode"].DefaultValue = subSectorCode.ToString();
        objDS.SelectParameters["subSector2Code"].DefaultValue = subSector2Code.ToString();
        objDS.SelectParameters["categoryCode"].DefaultValue = categoryCode.ToString();
        objDS.SelectParameters["advertiserCode"].DefaultValue = advertiserCode.ToString();
        objDS.SelectParameters["brandCode"].DefaultValue = brandCode.ToString();
        objDS.SelectParameters["productCode"].DefaultValue = productCode.ToString();
        objDS.SelectParameters["prodVersionCode"].DefaultValue = versionCode.ToString();
        objDS.SelectParameters["agencyCode"].DefaultValue = agencyCode.ToString();
        objDS.SelectParameters["sPrice"].DefaultValue = sPrice.ToString();
        objDS.SelectParameters["ePrice"].DefaultValue = ePrice.ToString();
        objDS.SelectParameters["fa"].DefaultValue = firstAppearanceOnly.ToString();
        radGrid.DataSourceID = "objDS";
        // Runs last, because it needs the finished cols string.
        PrepareGridColumns(cols);
    }

    /// <summary>
    /// Same as ObjDS_Selecting but for the export source. MaximumRows is set to 1 instead of the
    /// grid's page size.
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
    /// Returns from the detail view to the summary grid. It does not clear grouping or the detail
    /// data source.
    /// </summary>
    protected void lnlBack_Clicked(object sender, EventArgs e)
    {
        InnerDIV.Style.Add("display", "none");
        InnerDIVTOP.Visible = false;
        radGridAll.Visible = true;
        SummaryDIVTOP.Visible = true;
    }

    /// <summary>
    /// Repeats the filter and cols parsing of Inngrid, but fills objDSExport and changes nothing on
    /// screen. Both export handlers call it before selecting.
    /// </summary>
    private void InngridExport()
    {
        string sDate = CytaRen.Common.Utility.GetRequestedVal("sd", "01_01_2000").Replace("_", "/");
        string eDate = CytaRen.Common.Utility.GetRequestedVal("ed", "01_01_2000").Replace("_", "/");
        mediaTypeCode = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("mtc", "0"));

        bool mediaCheckedAll = CytaRen.Common.Utility.ToBool(CytaRen.Common.Utility.GetRequestedVal("mc", "false"));
        mediaCodes = !mediaCheckedAll ? Convert.ToString(Session["SearchMediaCodes_press"]) : "";

        programCode = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("prg", "0"));
        sectorCode = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("s", "0"));
        subSectorCode = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("ss", "0"));
        categoryCode = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("cc", "0"));
        advertiserCode = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("adv", "0"));
        brandCode = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("brnd", "0"));
        productCode = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("prod", "0"));
        versionCode = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("ver", "0"));
        agencyCode = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("agn", "0"));
        sTime = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("st", "0"));
        eTime = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("et", "0"));
        sCol = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("scol", "0"));
        eCol = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("ecol", "0"));
        colorCode = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("ccode", "0"));
        sInch = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("sin", "0"));
        eInch = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("ein", "0"));
        pageNumber = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("pn", "0"));
        sPrice = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("sp", "0"));
        ePrice = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("ep", "0"));
        firstAppearanceOnly = CytaRen.Common.Utility.ToBool(CytaRen.Common.Utility.GetRequestedVal("fa", "0"));
        cols = CytaRen.Common.Utility.GetRequestedVal("cols", "ProdVersionCode, ProductCode, ProdVersionName, ProductName, Price");
        cols = "MediaTypeCode, ProdVersionCode, ProductCode, PressFile, NewPressFile, " + cols;
        if(sDate!="1/1/2000" || eDate!="1/1/2000")
            cols = "RFDate, " + cols;

        if (!firstAppearanceOnly)
        {
            cols += ", Price";
        }
        else
        {
            cols = cols.Replace("RFDate,", "");
            cols += ", RFDate, Price";
        }
        cols += ", PressFile";

        objDSExport.SelectParameters["userID"].DefaultValue = CytaRen.Common.AppUser.CurrUserID.ToString();
        objDSExport.SelectParameters["sDate"].DefaultValue = sDate.ToString();
        objDSExport.SelectParameters["eDate"].DefaultValue = eDate.ToString();
        objDSExport.SelectParameters["mediaTypeCode"].DefaultValue = mediaTypeCode.ToString();
        objDSExport.SelectParameters["mediaCodes"].DefaultValue = mediaCodes;
        objDSExport.SelectParameters["sectorCode"].DefaultValue = sectorCode.ToString();
        objDSExport.SelectParameters["subSectorCode"].DefaultValue = subSectorCode.ToString();
        objDSExport.SelectParameters["subSector2Code"].DefaultValue = subSector2Code.ToString();
        objDSExport.SelectParameters["categoryCode"].DefaultValue = categoryCode.ToString();
        objDSExport.SelectParameters["advertiserCode"].DefaultValue = advertiserCode.ToString();
        objDSExport.SelectParameters["brandCode"].DefaultValue = brandCode.ToString();
        objDSExport.SelectParameters["productCode"].DefaultValue = productCode.ToString();
        objDSExport.SelectParameters["prodVersionCode"].DefaultValue = versionCode.ToString();
        objDSExport.SelectParameters["agencyCode"].DefaultValue = agencyCode.ToString();
        objDSExport.SelectParameters["sPrice"].DefaultValue = sPrice.ToString();
        objDSExport.SelectParameters["ePrice"].DefaultValue = ePrice.ToString();
        objDSExport.SelectParameters["fa"].DefaultValue = firstAppearanceOnly.ToString();
    }

    /// <summary>
    /// Removes from the export table each display column whose source token is missing from cols.
    /// Columns.Remove by name throws if a column is not in the table, so every name below must be
    /// present in the result of the export select. Because the check is a substring test, the token
    /// "SubSectorName" also matches "SectorName", and the Sector column is kept as well.
    /// </summary>
    private DataView RemoveDataViewColumns(DataView dv, string cols)
    {
        // The token RFDate corresponds to the Date column, MediaTypeName to Media and MediaName to
        // Channel. The remaining pairs follow the same pattern.
        if (!cols.Contains("RFDate"))
        {
            dv.Table.Columns.Remove("Date");
        }
        if (!cols.Contains("MediaTypeName"))
        {
            dv.Table.Columns.Remove("Media");
        }
        if (!cols.Contains("MediaName"))
        {
            dv.Table.Columns.Remove("Channel");
        }
        if (!cols.Contains("SectorName"))
        {
            dv.Table.Columns.Remove("Sector");
        }
        if (!cols.Contains("SubSectorName"))
        {
            dv.Table.Columns.Remove("SubSector");
        }
        if (!cols.Contains("CategoryName"))
        {
            dv.Table.Columns.Remove("Category");
        }
        if (!cols.Contains("AgencyName"))
        {
            dv.Table.Columns.Remove("Agency");
        }
        if (!cols.Contains("AdvertiserName"))
        {
            dv.Table.Columns.Remove("Advertiser");
        }
        if (!cols.Contains("BrandName"))
        {
            dv.Table.Columns.Remove("Brand");
        }
        if (!cols.Contains("ProductName"))
        {
            dv.Table.Columns.Remove("Product");
        }
        if (!cols.Contains("ProdVersionName"))
        {
            dv.Table.Columns.Remove("Version");
        }
        if (!cols.Contains("TimeStartFormatted"))
        {
            dv.Table.Columns.Remove("StartTime");
        }
        if (!cols.Contains("TimeEndFormatted"))
        {
            dv.Table.Columns.Remove("EndTime");
        }
        if (!cols.Contains("RealCost"))
        {
            dv.Table.Columns.Remove("Investment");
        }
        if (!cols.Contains("PressBodyCode"))
        {
            dv.Table.Columns.Remove("PressBody");
        }
        if (!cols.Contains("ColorCode"))
        {
            dv.Table.Columns.Remove("ColorCode");
        }
        if (!cols.Contains("ClassCode"))
        {
            dv.Table.Columns.Remove("ClassCode");
        }
        if (!cols.Contains("Wide"))
        {
            dv.Table.Columns.Remove("Wide");
        }
        if (!cols.Contains("Length"))
        {
            dv.Table.Columns.Remove("Length");
        }
        if (!cols.Contains("PageNumber"))
        {
            dv.Table.Columns.Remove("PageNumber");
        }

        // The same DataView is returned. Its underlying table has been changed in place.
        return dv;
    }

    /// <summary>
    /// Builds the two-column block printed at the top of each export. Each row pairs a label with
    /// the display text passed in the "zs" to "zve" query values, and an empty string is used when
    /// a value is absent.
    /// </summary>
    private DataTable CreateDatatableofUserSelection()
    {
        string zs = string.Empty;
        string zss = string.Empty;
        string zc = string.Empty;
        string zad = string.Empty;
        string zp = string.Empty;
        string zag = string.Empty;
        string zve = string.Empty;

        zs = CytaRen.Common.Utility.GetRequestedVal("zs", "");
        zss = CytaRen.Common.Utility.GetRequestedVal("zss", "");
        zc = CytaRen.Common.Utility.GetRequestedVal("zc", "");
        zad = CytaRen.Common.Utility.GetRequestedVal("zad", "");
        zp = CytaRen.Common.Utility.GetRequestedVal("zp", "");
        zag = CytaRen.Common.Utility.GetRequestedVal("zag", "");
        zve = CytaRen.Common.Utility.GetRequestedVal("zve", "");
        DataTable dt = new DataTable();
        dt.Columns.Add("Products", typeof(string));
        dt.Columns.Add("User Selection", typeof(string));

        // Seven rows in a fixed order. With the header, they fill A1:B8, which is why both export
        // layouts start their next block at row 10.
        dt.Rows.Add("Sector", zs);
        dt.Rows.Add("Sub Sector", zss);
        dt.Rows.Add("Category", zc);
        dt.Rows.Add("Advertiser", zad);
        dt.Rows.Add("Agency", zag);
        dt.Rows.Add("Product", zp);
        dt.Rows.Add("Version", zve);
        return dt;
    }

    /// <summary>
    /// The detail-view and summary-view advertiser buttons share one download routine, and so do
    /// the two product buttons below.
    /// </summary>
    protected void btnDownloadAllAdv_Clicked(object sender, EventArgs e)
    {
        CommonDownloadAllAdvertiser();
    }
    protected void btnDownloadAllSummaryAdvertiser_Clicked(object sender, EventArgs e)
    {
        CommonDownloadAllAdvertiser();
    }
    protected void btnDownloadAllProduct_Clicked(object sender, EventArgs e)
    {
        CommonDownloadAllProduct();
    }
    protected void btnDownloadAllSummaryProduct_Clicked(object sender, EventArgs e)
    {
        CommonDownloadAllProduct();
    }
    /// <summary>
    /// Works like CommonDownloadAll but filters by "mtc" and "brnd" with no date range. The archive
    /// and its folders are named after BrandName.
    /// </summary>
    void CommonDownloadAllProduct()
    {
        int mtc = 0;
        int brnd = 0;
        mtc = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("mtc", "0"));
        brnd = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("brnd", "0"));

        // With no rows it falls through to the "No record exists!" message.
        DataTable dtFile = RfController.GetVideosAudiosProduct(mtc, brnd);

        if (dtFile.Rows.Count > 0)
        {
            Response.Clear();
            Response.BufferOutput = false;

            string fileName = string.Empty;

            // The name is taken from the first row only, with slashes dropped and spaces turned
            // into underscores.
            string destinationPath = dtFile.Rows[0]["BrandName"].ToString().Replace("/", "") + ".zip";
            destinationPath = destinationPath.Replace(' ', '_');
            Response.ContentType = "application/zip";
            Response.AddHeader("content-disposition", "filename=" + destinationPath);

            using (ZipFile zip = new ZipFile())
            {
                string path;
                string entryName;
                foreach (DataRow dr in dtFile.Rows)
                {
                    path = string.Empty;
                    entryName = string.Empty;
                    fileName = dr["DFile"].ToString();
                    // Each file goes into a folder named after its row's brand. A duplicate name,
                    // or any other failure in AddFile, is skipped silently.
                    entryName = dr["BrandName"].ToString().Replace("/", "");
                    entryName = entryName.Replace(' ', '_');
                    path = Server.MapPath("../press/" + fileName);
                    if (fileName != "")
                    {
                        if (File.Exists(path))
                        {
                            try
                            {
                                zip.AddFile(path, entryName);
                            }
                            catch
                            { }
                        }
                    }
                }
                // Written unbuffered straight to the response, then the request is ended so no
                // page markup follows the zip.
                zip.Save(Response.OutputStream);
            }

            Response.Close();
            Response.End();

        }
        else
        {
            CytaRen.Common.AjaxFuncs.MsgBox(this.Page, "No record exists!");
        }
    }
    /// <summary>
    /// Works like CommonDownloadAllProduct but filters by "mtc" and "adv". The archive and its
    /// folders are named after AdvertiserName.
    /// </summary>
    void CommonDownloadAllAdvertiser()
    {
        int mtc = 0;
        int adv = 0;
        mtc = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("mtc", "0"));
        adv = CytaRen.Common.Utility.ToInt(CytaRen.Common.Utility.GetRequestedVal("adv", "0"));

        // Zero is passed when "adv" is absent or cannot be parsed.
        DataTable dtFile = RfController.GetVideosAudiosAdvertiser(mtc, adv);

        if (dtFile.Rows.Count > 0)
        {
            Response.Clear();
            Response.BufferOutput = false;

            string fileName = string.Empty;

            // The first row's advertiser name becomes the file name. For example, "A B/C" becomes
            // "A_BC.zip".
            string destinationPath = dtFile.Rows[0]["AdvertiserName"].ToString().Replace("/", "") + ".zip";
            destinationPath = destinationPath.Replace(' ', '_');
            Response.ContentType = "application/zip";
            Response.AddHeader("content-disposition", "filename=" + destinationPath);

            using (ZipFile zip = new ZipFile())
            {
                string path;
                string entryName;
                foreach (DataRow dr in dtFile.Rows)
                {
                    path = string.Empty;
                    entryName = string.Empty;
                    fileName = dr["DFile"].ToString();
                    // Entries are grouped into a folder per advertiser. Missing or empty files are
                    // left out, and AddFile failures are swallowed.
                    entryName = dr["AdvertiserName"].ToString().Replace("/", "");
                    entryName = entryName.Replace(' ', '_');
                    path = Server.MapPath("../press/" + fileName);
                    if (fileName != "")
                    {
                        if (File.Exists(path))
                        {
                            try
                            {
                                zip.AddFile(path, entryName);
                            }
                            catch
                            { }
                        }

                    }
                }
                // The archive is saved directly into the unbuffered output stream.
                zip.Save(Response.OutputStream);

            }

            Response.Close();
            Response.End();
        }
        else
        {
            // Shown through AjaxFuncs.MsgBox when the advertiser query returns no rows.
            CytaRen.Common.AjaxFuncs.MsgBox(this.Page, "No record exists!");
        }
    }
}
}
