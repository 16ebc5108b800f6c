/*
 * Serves a report page with a per-media-type summary grid that drills down into a detail grid of
 * records. From the detail grid a user can add an item to a cart, group rows, export to an Excel
 * workbook, or download the matching media files as a zip. Each data path starts by reading filter
 * values from the request through Utility.GetRequestedVal and copying them onto one of three
 * ObjectDataSources: objDSAll for the summary, objDS for the detail grid and objDSExport for
 * exports. The cols string built alongside those filters decides which grid columns are shown and
 * which columns are dropped from an export. State crosses postbacks through ViewState (the summary
 * DataView and a pending cart item) and Session["mtc"] (the media type of the opened detail view).
 * So the summary must be bound, and a detail row opened, before the exports that read them.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Calletor;
using Telerik.Web.UI;
using CytaRen.Common;
using AjaxControlToolkit;
using OfficeOpenXml;

namespace CytaRen.Users
{
    /// <summary>
    /// The protected fields below are the page's server controls. The private fields after them
    /// hold filter values that Inngrid, InngridExport and radGridAll_NeedDataSource each refill
    /// from the request before using them.
    /// </summary>
    public class Report_TVCR : global::Calletor.BasePage
    {
        /// <summary>
        /// Detail area header: three Panel and Button pairs for the category, product and
        /// advertiser zip downloads that Page_Load shows or hides, plus the Excel export and the
        /// Back link.
        /// </summary>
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

        /// <summary>
        /// Summary area header with the same three download choices and its own Excel export;
        /// Page_Load toggles each summary panel together with its detail twin.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl SummaryDIVTOP;
        protected global::System.Web.UI.WebControls.Label lblSummary;
        protected global::System.Web.UI.WebControls.Panel pnlSummaryAdv;
        protected global::System.Web.UI.WebControls.Button btnDownloadAllSummaryAdvertiser;
        protected global::System.Web.UI.WebControls.Panel pnlSummaryProduct;
        protected global::System.Web.UI.WebControls.Button btnDownloadAllSummaryProduct;
        protected global::System.Web.UI.WebControls.Panel pnlSummaryCategory;
        protected global::System.Web.UI.WebControls.Button btnDownloadAllSummary;
        protected global::System.Web.UI.WebControls.Button btnExportSummary;

        /// <summary>
        /// Summary grid and its data source; radGridAll_NeedDataSource fills objDSAll's parameters
        /// and points the grid at it.
        /// </summary>
        protected global::Telerik.Web.UI.RadGrid radGridAll;
        protected global::System.Web.UI.WebControls.ObjectDataSource objDSAll;


        /// <summary>
        /// Detail area: the grid, its grouping links and two data sources, objDS for paged display
        /// and objDSExport for the Excel export.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl InnerDIV;
        protected global::System.Web.UI.WebControls.LinkButton lnkGrp_Adv;
        protected global::System.Web.UI.WebControls.LinkButton lnkGrp_Agnc;
        protected global::System.Web.UI.WebControls.LinkButton lnkGrp_Brnd;
        protected global::System.Web.UI.WebControls.LinkButton lnkGrp_Prod;
        protected global::System.Web.UI.WebControls.LinkButton lnkGrp_Media;
        protected global::System.Web.UI.WebControls.LinkButton lnkGrp_Prog;
        protected global::System.Web.UI.WebControls.LinkButton lnkClearGroup;
        protected global::Telerik.Web.UI.RadGrid radGrid;
        protected global::System.Web.UI.WebControls.ObjectDataSource objDS;
        protected global::System.Web.UI.WebControls.ObjectDataSource objDSExport;

        /// <summary>
        /// Duplicate-order confirmation popup; pnl holds the warning text and the Cancel and
        /// Continue buttons.
        /// </summary>
        protected global::System.Web.UI.WebControls.LinkButton btnShowPop;
        protected global::System.Web.UI.WebControls.Panel pnl;
        /// <summary>
        /// These hidden fields receive the pending cart item in radGrid_ItemCommand, alongside the
        /// ViewState copy that btnContinuePurchase_Clicked reads.
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField hdnPV;
        protected global::System.Web.UI.WebControls.HiddenField hdnRFDate;
        protected global::System.Web.UI.WebControls.HiddenField hdnPD;
        protected global::System.Web.UI.WebControls.HiddenField hdnPrice;
        protected global::System.Web.UI.WebControls.HiddenField hdnMTCode;
        protected global::System.Web.UI.WebControls.Literal ltrWarningOrderNum;
        protected global::System.Web.UI.WebControls.Button btnCancel;
        protected global::System.Web.UI.WebControls.Button btnContinue;
        /// <summary>
        /// Filter values parsed from the request. When the query string omits a key, the "0"
        /// fallback is what gets passed on.
        /// </summary>
        int mediaTypeCode = 0;
        string mediaCodes = "";
        /// <summary>
        /// subSector2Code is never assigned from the request in this file, so its initial 0 is what
        /// every data source receives.
        /// </summary>
        int programCode = 0; int sectorCode = 0; int subSectorCode = 0; int subSector2Code = 0; int categoryCode = 0;
        int advertiserCode = 0; int brandCode = 0; int productCode = 0; int versionCode = 0; int agencyCode = 0;
        int sTime = 0; int eTime = 0; int sLength = 0; int eLength = 0; int posInBreak = 0;
        int sPrice = 0; int ePrice = 0;
        /// <summary>
        /// downloadOnly, downloadOnlyProduct and downloadOnlyAdv come from the down, downpro and
        /// downadv query values in Page_Load. firstAppearanceOnly comes from fa and changes how
        /// cols is built.
        /// </summary>
        bool firstAppearanceOnly = false,
             downloadOnly = false,
             downloadOnlyProduct = false,
             downloadOnlyAdv = false;
        /// <summary>
        /// Comma-separated list of source field names that is tested by substring, so the order of
        /// names and repeated names make no difference; each parameter-filling method rebuilds it.
        /// </summary>
        string cols = "";

        protected void Page_Init(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Prepares the detail grid: reads every filter from the request, builds cols, copies the
        /// filters onto objDS and then sets column visibility from cols. radGridAll_ItemCommand
        /// calls it and afterwards overrides MediaTypeCode with the clicked summary row's type.
        /// </summary>
        private void Inngrid()
        {
            // Dates arrive with underscores in place of slashes, e.g. sd=3_15_2020 becomes
            // "3/15/2020", and the fallback becomes "01/01/2000". They stay strings here and reach
            // objDS as text.
            string sDateVal = Utility.GetRequestedVal("sd", "01_01_2000").Replace("_", "/");
            string eDateVal = Utility.GetRequestedVal("ed", "01_01_2000").Replace("_", "/");

            mediaTypeCode = Utility.ToInt(Utility.GetRequestedVal("mtc", "0"));
            bool allMedia = Utility.ToBool(Utility.GetRequestedVal("mc", "false"));
            // When mc is true no media list is sent. Otherwise the list saved in the session is
            // used, and Convert.ToString turns a missing session entry into an empty string.
            mediaCodes = allMedia ? "" : Convert.ToString(Session["SearchMediaCodes_TVRC"]);
            programCode = Utility.ToInt(Utility.GetRequestedVal("prg", "0"));
            sectorCode = Utility.ToInt(Utility.GetRequestedVal("s", "0"));
            subSectorCode = Utility.ToInt(Utility.GetRequestedVal("ss", "0"));
            categoryCode = Utility.ToInt(Utility.GetRequestedVal("cc", "0"));
            advertiserCode = Utility.ToInt(Utility.GetRequestedVal("adv", "0"));
            brandCode = Utility.ToInt(Utility.GetRequestedVal("brnd", "0"));
            productCode = Utility.ToInt(Utility.GetRequestedVal("prod", "0"));
            versionCode = Utility.ToInt(Utility.GetRequestedVal("ver", "0"));
            agencyCode = Utility.ToInt(Utility.GetRequestedVal("agn", "0"));
            sTime = Utility.ToInt(Utility.GetRequestedVal("st", "0"));
            eTime = Utility.ToInt(Utility.GetRequestedVal("et", "0"));
            sLength = Utility.ToInt(Utility.GetRequestedVal("sl", "0"));
            eLength = Utility.ToInt(Utility.GetRequestedVal("el", "0"));
            posInBreak = Utility.ToInt(Utility.GetRequestedVal("pos", "0"));
            sPrice = Utility.ToInt(Utility.GetRequestedVal("sp", "0"));
            ePrice = Utility.ToInt(Utility.GetRequestedVal("ep", "0"));
            firstAppearanceOnly = Utility.ToBool(Utility.GetRequestedVal("fa", "0"));

            // Without a cols query value the default field list is used. The key columns are then
            // always put in front, e.g. cols "ProductName, Price" gives "MediaTypeCode,
            // ProdVersionCode, ProductCode, ProductName, Price". With the default list,
            // ProdVersionCode and ProductCode appear twice, which the substring tests ignore.
            cols = Utility.GetRequestedVal("cols", "ProdVersionCode, ProductCode, ProdVersionName, ProductName, Price");

            cols = "MediaTypeCode, ProdVersionCode, ProductCode, " + cols;
            // RFDate is put first whenever either date string differs from "1/1/2000" by exact
            // string comparison; e.g. "3/15/2020" adds it.
            if (sDateVal != "1/1/2000" || eDateVal != "1/1/2000")
                cols = "RFDate, " + cols;

            // Both branches append the media-file fields and Price. With fa set, the Replace
            // strips a leading "RFDate," and RFDate is appended again, so RFDate ends up in cols
            // whatever the dates: "RFDate, MediaTypeCode, ..." becomes " MediaTypeCode, ...,
            // RFDate, ShortVideo, ...".
            if (!firstAppearanceOnly)
            {
                cols += ", ShortVideo, FullVideo, ShortVideoFile, FullVideoFile, RadioFile, CableFile, Price";
            }
            else
            {
                cols = cols.Replace("RFDate,", "");
                cols += ", RFDate, ShortVideo, FullVideo, ShortVideoFile, FullVideoFile, RadioFile, CableFile, Price";
            }

            // Parameter defaults are strings. The current user's ID goes first, and each numeric
            // filter is sent as its decimal text, so an absent filter goes as "0".
            objDS.SelectParameters["userID"].DefaultValue = AppUser.CurrUserID.ToString();
            objDS.SelectParameters["sDate"].DefaultValue = sDateVal.ToString();
            objDS.SelectParameters["eDate"].DefaultValue = eDateVal.ToString();
            objDS.SelectParameters["mediaTypeCode"].DefaultValue = mediaTypeCode.ToString();
            objDS.SelectParameters["mediaCodes"].DefaultValue = mediaCodes;
            objDS.SelectParameters["programCode"].DefaultValue = programCode.ToString();
            objDS.SelectParameters["sectorCode"].DefaultValue = sectorCode.ToString();
            objDS.SelectParameters["subSectorCode"].DefaultValue = subSectorCode.ToString();
            objDS.SelectParameters["subSector2Code"].DefaultValue = subSector2Code.ToString();
            objDS.SelectParameters["categoryCode"].DefaultValue = categoryCode.ToString();
            objDS.SelectParameters["advertiserCode"].DefaultValue = advertiserCode.ToString();
            objDS.SelectParameters["brandCode"].DefaultValue = brandCode.ToString();
            objDS.SelectParameters["productCode"].DefaultValue = productCode.ToString();
            objDS.SelectParameters["prodVersionCode"].DefaultValue = versionCode.ToString();
            objDS.SelectParameters["agencyCode"].DefaultValue = agencyCode.ToString();
            objDS.SelectParameters["sTime"].DefaultValue = sTime.ToString();
            objDS.SelectParameters["eTime"].DefaultValue = eTime.ToString();
            objDS.SelectParameters["sDuration"].DefaultValue = sLength.ToString();
            objDS.SelectParameters["eDuration"].DefaultValue = eLength.ToString();
            objDS.SelectParameters["posInBreak"].DefaultValue = posInBreak.ToString();
            objDS.SelectParameters["sPrice"].DefaultValue = sPrice.ToString();
            objDS.SelectParameters["ePrice"].DefaultValue = ePrice.ToString();
            // bool.ToString() sends "True" or "False".
            objDS.SelectParameters["fa"].DefaultValue = firstAppearanceOnly.ToString();

            // This has to run after cols is complete, because column and grouping-link visibility
            // are derived from it.
            PrepareGridColumns(cols);
        }

        /// <summary>
        /// Runs on every request, so the query flags decide download panel visibility each time.
        /// down shows the category pair, downpro the product pair and downadv the advertiser pair,
        /// each in both the detail and the summary header.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            downloadOnly = Utility.ToBool(Utility.GetRequestedVal("down", "0"));
            downloadOnlyProduct = Utility.ToBool(Utility.GetRequestedVal("downpro", "0"));
            downloadOnlyAdv = Utility.ToBool(Utility.GetRequestedVal("downadv", "0"));

            if (downloadOnly == true)
            {
                pnlCategory.Visible = true;
                pnlSummaryCategory.Visible = true;
            }
            else
            {
                pnlCategory.Visible = false;
                pnlSummaryCategory.Visible = false;
            }

            if (downloadOnlyProduct == true)
            {
                PnlProduct.Visible = true;
                pnlSummaryProduct.Visible = true;
            }
            else
            {
                PnlProduct.Visible = false;
                pnlSummaryProduct.Visible = false;
            }            

            if (downloadOnlyAdv == true)
            {
                PnlAdv.Visible = true;
                pnlSummaryAdv.Visible = true;
            }
            else
            {
                PnlAdv.Visible = false;
                pnlSummaryAdv.Visible = false;
            }

            // On the first request the stored summary view is cleared, so btnExportSummary_Clicked
            // can only find a view that radGridAll_NeedDataSource saved during this page's life.
            if (!Page.IsPostBack)
            {
                ViewState["dvSummaryTVCR"] = null;
            }
        }

        /// <summary>
        /// Shows each detail column and grouping link only when cols contains the matching source
        /// field name. The test is a substring match, so a field name that contains another field
        /// name can switch on more than one column.
        /// </summary>
        private void PrepareGridColumns(string cols)
        {
            radGrid.Columns.FindByUniqueName("RFDate").Visible = cols.Contains("RFDate");
            radGrid.Columns.FindByUniqueName("MediaType").Visible = cols.Contains("MediaTypeName");
            radGrid.Columns.FindByUniqueName("Media").Visible = cols.Contains("MediaName");
            radGrid.Columns.FindByUniqueName("Program").Visible = cols.Contains("ProgramName");
            // The leading space stops "SubSectorName" from showing the Sector column, since that
            // name has no space before "SectorName". A SectorName listed after ", " still matches.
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
            // Duration and PositionInBreak are matched by their plain field names rather than a
            // Name or Formatted variant.
            radGrid.Columns.FindByUniqueName("Duration").Visible = cols.Contains("Duration");
            radGrid.Columns.FindByUniqueName("PositionInBreak").Visible = cols.Contains("PositionInBreak");
            radGrid.Columns.FindByUniqueName("RealCost").Visible = cols.Contains("RealCost");
            // Each grouping link uses the same test as its column, so grouping is offered only on
            // fields the grid shows.
            lnkGrp_Adv.Visible = cols.Contains("AdvertiserName");
            lnkGrp_Agnc.Visible = cols.Contains("AgencyName");
            lnkGrp_Brnd.Visible = cols.Contains("BrandName");
            lnkGrp_Prod.Visible = cols.Contains("ProductName");
            lnkGrp_Media.Visible = cols.Contains("MediaName");
            lnkGrp_Prog.Visible = cols.Contains("ProgramName");

            // The RealCost cell format depends on the user's country code. 58 gets the RD$ prefix
            // and 218 gets TT$, both with two decimals through N2; any other code keeps the
            // column's existing format.
            GridBoundColumn invCol = radGrid.Columns.FindByUniqueName("RealCost") as GridBoundColumn;
            switch (AppUser.GetCountry())
            {
                case 58:
                    invCol.DataFormatString = "<small>RD$ <b>{0:N2}</b><small>";
                    break;
                case 218:
                    invCol.DataFormatString = "<small>TT$ <b>{0:N2}</b><small>";
                    break;
            }
        }

        /// <summary>
        /// The detail grid is bound through DataSourceID, which radGridAll_ItemCommand sets to
        /// objDS, so this handler supplies no data.
        /// </summary>
        protected void radGrid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            
        }
        /// <summary>
        /// For the row query, not the count query, the page size becomes the row limit, e.g. a
        /// PageSize of 20 gives MaximumRows 20. The event args object itself is handed to the
        /// select method as its e parameter.
        /// </summary>
        protected void ObjDS_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            if (!e.ExecutingSelectCount)
            {
                e.Arguments.MaximumRows = radGrid.PageSize;
                e.InputParameters.Add("e", e);
            }
        }
        protected void radGrid_PreRender(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Handles the Add2Cart command of a detail row. It checks that the row's media file is
        /// available and saves the item as pending. It then either asks for confirmation when the
        /// product version is already in an order, or adds the item straight to the cart.
        /// </summary>
        protected void radGrid_ItemCommand(object source, GridCommandEventArgs e)
        {
            if (e.CommandName == "Add2Cart")
            {
                // Every value comes from the row's data keys by ItemIndex. So ProdVersionID,
                // ProductID, Price, MediaTypeCode, ShortVideoFile, RadioFile, CableFile and RFDate
                // must all be among the grid's data key names.
                int pvID = Utility.ToInt(((Hashtable)(e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]))["ProdVersionID"].ToString());
                int pdID = Utility.ToInt(((Hashtable)(e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]))["ProductID"].ToString());
                decimal price = Utility.ToDecimal(((Hashtable)(e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]))["Price"]);
                int mediaTypeCode = Utility.ToInt(((Hashtable)(e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]))["MediaTypeCode"].ToString());
                string shortVideoFile = ((Hashtable)(e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]))["ShortVideoFile"].ToString();
                string radioFile = ((Hashtable)(e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]))["RadioFile"].ToString();
                string cableFile = ((Hashtable)(e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]))["CableFile"].ToString();
                string RFDate = ((Hashtable)(e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]))["RFDate"].ToString();


                // Which file is checked depends on the media type: 1 checks the short video file,
                // 3 the radio file and 5 the cable file. Any other type leaves the flag false, so
                // the add is refused with the message below.
                bool isDBFileExist = false;
                if (mediaTypeCode == 1)
                {
                    isDBFileExist = Utility.CheckVideoAvailability(Utility.ToStr(shortVideoFile));
                }
                else if (mediaTypeCode == 3)
                {
                    isDBFileExist = Utility.CheckRadioAvailability(Utility.ToStr(radioFile));
                }
                else if (mediaTypeCode == 5)
                {
                    isDBFileExist = Utility.CheckCableAvailability(Utility.ToStr(cableFile));
                }

                if (!isDBFileExist)
                {
                    AjaxFuncs.MsgBox(Page, "The video, audio or image is temporarily unavailable and not create an order with an empty video, audio or image.");
                    return;
                }
                // The item is stored before the order lookup so that, if the warning is shown, the
                // Continue button's later postback can add exactly this item from ViewState.
                hdnPV.Value = pvID.ToString();
                hdnPD.Value = pdID.ToString();
                hdnPrice.Value = price.ToString();
                hdnMTCode.Value = mediaTypeCode.ToString();
                hdnRFDate.Value = RFDate;
                ViewState["PendingPV"] = pvID;
                ViewState["PendingPD"] = pdID;
                ViewState["PendingPrice"] = price;
                ViewState["PendingMTCode"] = mediaTypeCode;
                ViewState["PendingRFDate"] = RFDate;
                // A positive result is taken as the number of an order that already holds this
                // product version. In that case the warning popup is shown and the add waits for
                // Continue or Cancel.
                int orderNum = Cart.FindOrderByProdVersion(pvID, AppUser.CurrUserID);
                if (orderNum > 0)
                {
                    string warning = "The video you want to purchase is already present in your Order #<b>" + orderNum + "</b>.<br><br> Do you still want to purchas this video?";
                    ltrWarningOrderNum.Text = warning;
                    pnl.Visible = true;
                    return;
                }

                Add2Cart(mediaTypeCode, pvID, pdID, price, RFDate);
            }
        }
        /// <summary>
        /// Builds a cart item from the product version loaded by ID, taking the names and file
        /// fields from that record rather than from the grid row, and adds it. The audio, image and
        /// image-list fields are empty here. A false result from Cart.AddItem is reported as the
        /// item already being in the cart.
        /// </summary>
        private void Add2Cart(int mediaTypeCode, int pvID, int pdID, decimal price, string RFDate)
        {
            global::Calletor.VProdVersion pv = new global::Calletor.VProdVersion("ProdVersionID", pvID);
            string pvName = pv.ProdVersionName;
            string pName = pv.ProductName;
            string videoShortFile = Utility.ToStr(pv.ShortVideoFile);
            string videoFullFile = Utility.ToStr(pv.FullVideoFile);
            bool isShortVideo = Utility.ToBool(pv.ShortVideo);
            bool isFullVideo = Utility.ToBool(pv.FullVideo);
            string audioFile = "";
            string imageFile = "";
            string radioFile = Utility.ToStr(pv.RadioFile);
            string cableFile = Utility.ToStr(pv.CableFile);
            string imageFileList = "";
            if (Cart.AddItem(Cart.CreateCartItem(mediaTypeCode, pv.ProdVersionID, pvName, pv.ProductID, pName, price, videoShortFile, videoFullFile, isShortVideo, isFullVideo, audioFile, imageFile, radioFile, cableFile, imageFileList, RFDate)))
                AjaxFuncs.MsgBox(Page, "Selected video added to your cart successfully");
            else
                AjaxFuncs.MsgBox(Page, "Already added to your cart");
        }
        /// <summary>
        /// Shared handler of the six grouping links. CommandArgument names the field, e.g.
        /// AdvertiserName becomes the expression "AdvertiserName Group By AdvertiserName". Groups
        /// are built on the server and shown expanded, and each further click adds another level
        /// without checking whether that field is already grouped. The grid is rebound in every
        /// case so the change takes effect.
        /// </summary>
        protected void lnkGrp_Clicked(object sender, EventArgs e)
        {
            LinkButton lnkGrp = (LinkButton)sender;
            string grpColName = lnkGrp.CommandArgument;
            if (lnkGrp.Text.StartsWith("Group"))
            {
                radGrid.MasterTableView.GroupLoadMode = GridGroupLoadMode.Server;
                radGrid.MasterTableView.GroupsDefaultExpanded = true;
                radGrid.MasterTableView.GroupByExpressions.Add(grpColName + " Group By " + grpColName);
                lnkGrp.ForeColor = System.Drawing.Color.Red;
                lnkGrp.Font.Bold = true;
                lnkClearGroup.Visible = true;
            }
            radGrid.Rebind();
        }
        /// <summary>
        /// Removes every grouping level, rebinds, and resets all six links to PowderBlue bold,
        /// replacing the red highlight set by lnkGrp_Clicked.
        /// </summary>
        protected void lnkClearGroup_Clicked(object sender, EventArgs e)
        {
            radGrid.MasterTableView.GroupByExpressions.Clear();
            radGrid.Rebind();
            lnkGrp_Adv.ForeColor = lnkGrp_Agnc.ForeColor = lnkGrp_Brnd.ForeColor = lnkGrp_Media.ForeColor = lnkGrp_Prod.ForeColor = lnkGrp_Prog.ForeColor = System.Drawing.Color.PowderBlue;
            lnkGrp_Adv.Font.Bold = lnkGrp_Agnc.Font.Bold = lnkGrp_Brnd.Font.Bold = lnkGrp_Media.Font.Bold = lnkGrp_Prod.Font.Bold = lnkGrp_Prog.Font.Bold = true;
            lnkClearGroup.Visible = false;
        }
        /// <summary>
        /// Only hides the popup. The pending item stays in ViewState until the next Add2Cart
        /// command overwrites it.
        /// </summary>
        protected void btnCancelPurchase_Clicked(object sender, EventArgs e)
        {
            pnl.Visible = false;
        }
        /// <summary>
        /// Adds the item saved by radGrid_ItemCommand. The guard returns when nothing is pending,
        /// and the casts rely on the types stored there: int codes and IDs, a decimal price and a
        /// string date.
        /// </summary>
        protected void btnContinuePurchase_Clicked(object sender, EventArgs e)
        {
            pnl.Visible = false;
            if (ViewState["PendingPV"] == null || ViewState["PendingPrice"] == null)
                return;
            Add2Cart((int)ViewState["PendingMTCode"], (int)ViewState["PendingPV"], (int)ViewState["PendingPD"], (decimal)ViewState["PendingPrice"], (string)ViewState["PendingRFDate"]);
        }

        /// <summary>
        /// Shows or hides the page's ModalPopupExtender with ID MPE. A missing control returns
        /// early. Any exception is swallowed, including the cast failing when a control of another
        /// type has that ID.
        /// </summary>
        public static void ShowPop(Page aspxPage, bool show)
        {
            try
            {
                ModalPopupExtender ajaxpopup = (ModalPopupExtender)aspxPage.FindControl("MPE");
                if (ajaxpopup == null)
                {
                    return;
                }
                if (show == true)
                {
                    ajaxpopup.Show();
                }
                else
                {
                    ajaxpopup.Hide();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Streams a zip of the media files for the chosen category and date range. Row 0's
        /// CategoryName names the archive and each row's DFile names a file on disk. The response
        /// ends once the archive is written, so nothing else of the page is sent. With no rows a
        /// message box is shown instead.
        /// </summary>
        private void CommonDownloadAll()
        {
            // Unlike the grid methods, the dates are parsed to DateTime here with
            // Convert.ToDateTime, so the text must be a date the server culture can read. The
            // fallback gives "01/01/2000".
            DateTime sDateVal = Convert.ToDateTime(Utility.GetRequestedVal("sd", "01_01_2000").Replace("_", "/").ToString());
            DateTime eDateVal = Convert.ToDateTime(Utility.GetRequestedVal("ed", "01_01_2000").Replace("_", "/").ToString());
            int mediaTypeCode = 0, categoryCode = 0;
            mediaTypeCode = Utility.ToInt(Utility.GetRequestedVal("mtc", "0"));
            categoryCode = Utility.ToInt(Utility.GetRequestedVal("cc", "0"));

            DataTable tbl = RfController.GetVideosAudiosCategory(mediaTypeCode, categoryCode, sDateVal, eDateVal);
            
            
            if (tbl.Rows.Count > 0)
            {
                Response.Clear();
                // With output buffering off, the archive is sent as it is written rather than held
                // until the end.
                Response.BufferOutput = false; 

                string FileName = string.Empty;
                // Slashes are removed and spaces become underscores, e.g. "Food / Drink" becomes
                // "Food__Drink.zip".
                string DFile = tbl.Rows[0]["CategoryName"].ToString().Replace("/", "") + ".zip";
                DFile = DFile.Replace(" ", "_");
                Response.ContentType = "application/zip";
                Response.AddHeader("content-disposition", "filename=" + DFile);

                using (Ionic.Zip.ZipFile zipf = new Ionic.Zip.ZipFile())
                {
                    string dbFileName;
                    string outFileName;

                    //Create a listing of the files to be Zipped
                    foreach (DataRow dr in tbl.Rows)
                    {
                        dbFileName = string.Empty;
                        outFileName = string.Empty;
                        FileName = dr["DFile"].ToString();
                        // The second argument of AddFile is the folder inside the archive. So
                        // every file goes under a folder named after the cleaned category name and
                        // keeps its own file name.
                        outFileName = dr["CategoryName"].ToString().Replace("/", "");
                        outFileName = outFileName.Replace(" ", "_");
                        //Get the absolute path of file on server, Currently this script exits in Inventory/Users folder
                        if (mediaTypeCode.ToString() == "1")
                        {
                            // Type 1 files are looked up under ../videos and types 3 and 5 under
                            // ../radio, relative to this page. For any other type the path stays
                            // empty, File.Exists returns false and the row is skipped.
                            dbFileName = Server.MapPath("../videos/" + FileName);
                        }
                        else if (mediaTypeCode.ToString() == "3" || mediaTypeCode.ToString() == "5")
                        {
                            dbFileName = Server.MapPath("../radio/" + FileName);
                        }

                        // Rows with an empty DFile are skipped before any disk check.
                        if (FileName != "")
                        {
                            //Check if files exist
                            if (System.IO.File.Exists(dbFileName))
                            {
                                //Add individual files to Zip
                                try
                                {
                                    // AddFile throws when the same entry name is added twice, e.g.
                                    // two rows with the same DFile; the empty catch skips that
                                    // file and the archive carries on.
                                    zipf.AddFile(dbFileName, outFileName);
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                    //Output the download process
                    zipf.Save(Response.OutputStream);
                }
                // Response.End stops the rest of the request, so the page is not rendered after
                // the zip.
                Response.Close();
                Response.End();

            }
            else
            {
                AjaxFuncs.MsgBox(Page, "No record exists!");
            }
        }

        /// <summary>
        /// The detail and summary category buttons both call CommonDownloadAll.
        /// </summary>
        protected void btnDownloadAll_Clicked(object sender, EventArgs e)
        {
            CommonDownloadAll();
        }

        /// <summary>
        /// Returns from the detail view to the summary. The detail block is hidden by style and its
        /// header by Visible, and the summary grid and header are shown again.
        /// </summary>
        protected void lnlBack_Clicked(object sender, EventArgs e)
        {
            InnerDIV.Style.Add(HtmlTextWriterStyle.Display, "none");
            InnerDIVTOP.Visible = false;
            radGridAll.Visible = true;
            SummaryDIVTOP.Visible = true;
        }

        protected void btnDownloadAllSummary_Clicked(object sender, EventArgs e)
        {
            CommonDownloadAll();
        }

        /// <summary>
        /// Drops from the export view every column whose source field is absent from cols. Export
        /// columns carry display names, e.g. cols without AgencyName removes "Agency" and without
        /// RealCost removes "Investment". The removal changes the view's underlying table, and
        /// DataColumnCollection.Remove throws when a named column is not there.
        /// </summary>
        private DataView RemoveDataViewColumns(DataView dv, string cols)
        {
            if (!(cols.Contains("RFDate")))
            {
                dv.Table.Columns.Remove("Date");
            }
            if (!(cols.Contains("MediaTypeName")))
            {
                dv.Table.Columns.Remove("Media");
            }
            if (!(cols.Contains("MediaName")))
            {
                dv.Table.Columns.Remove("Channel");
            }
            if (!(cols.Contains("ProgramName")))
            {
                dv.Table.Columns.Remove("Program");
            }
            // This test has no leading space, unlike PrepareGridColumns, so a cols that lists
            // SubSectorName also keeps the Sector column.
            if (!(cols.Contains("SectorName")))
            {
                dv.Table.Columns.Remove("Sector");
            }
            if (!(cols.Contains("SubSectorName")))
            {
                dv.Table.Columns.Remove("SubSector");
            }
            if (!(cols.Contains("CategoryName")))
            {
                dv.Table.Columns.Remove("Category");
            }            
            if (!(cols.Contains("AgencyName")))
            {
                dv.Table.Columns.Remove("Agency");
            }
            if (!(cols.Contains("AdvertiserName")))
            {
                dv.Table.Columns.Remove("Advertiser");
            }
            if (!(cols.Contains("BrandName")))
            {
                dv.Table.Columns.Remove("Brand");
            }
            if (!(cols.Contains("ProductName")))
            {
                dv.Table.Columns.Remove("Product");
            }
            if (!(cols.Contains("ProdVersionName")))
            {
                dv.Table.Columns.Remove("Version");
            }
            if (!(cols.Contains("TimeStartFormatted")))
            {
                dv.Table.Columns.Remove("StartTime");
            }
            if (!(cols.Contains("TimeEndFormatted")))
            {
                dv.Table.Columns.Remove("EndTime");
            }
            if (!(cols.Contains("Duration")))
            {
                dv.Table.Columns.Remove("Duration");
            }
            if (!(cols.Contains("PositionInBreak")))
            {
                dv.Table.Columns.Remove("PositionInBreak");
            }
            if (!(cols.Contains("RealCost")))
            {
                dv.Table.Columns.Remove("Investment");
            }
            return dv;
        }
        /// <summary>
        /// Exports the summary and the detail rows into one workbook. The summary comes from the
        /// view radGridAll_NeedDataSource stored in ViewState. The detail comes from a fresh
        /// objDSExport select filtered from the request.
        /// </summary>
        protected void btnExportSummary_Clicked(object sender, EventArgs e)
        {
            string cols = string.Empty;
            DataView dvSummary = (DataView)ViewState["dvSummaryTVCR"];
            try
            {
                // Both removals share one try, so if MediaType is missing the exception also skips
                // removing InvestmentGrid.
                dvSummary.Table.Columns.Remove("MediaType");
                dvSummary.Table.Columns.Remove("InvestmentGrid");
            }
            catch { }

            DataTable tblResultSummary = dvSummary.ToTable();
            // Renaming gives the sheet headers Media, Total Records and Total Investment; all
            // three source columns must exist.
            tblResultSummary.Columns["MediaTypeName"].ColumnName = "Media";
            tblResultSummary.Columns["CountRecord"].ColumnName = "Total Records";
            tblResultSummary.Columns["Investment"].ColumnName = "Total Investment";

            // InngridExport sets this.cols and objDSExport's parameters. Unlike btnExport_Clicked,
            // the media type here stays the mtc query value rather than the one saved in Session.
            InngridExport();
            cols = this.cols;
            DataView dv = new DataView();
            // The select result is cast to DataView. TotalRecords is dropped after the column
            // filter so it does not reach the sheet.
            dv = (DataView)objDSExport.Select();
            dv = RemoveDataViewColumns(dv, cols);
            dv.Table.Columns.Remove("TotalRecords");
            DataTable tblResult = dv.ToTable();
            DumpExcelSummary(tblResult, tblResultSummary);
        }

        /// <summary>
        /// Exports the current detail rows. The media type is taken from Session["mtc"], which
        /// radGridAll_ItemCommand sets when a summary row is opened; if that entry is missing,
        /// calling ToString on it throws.
        /// </summary>
        protected void btnExport_Clicked(object sender, EventArgs e)
        {
            string cols = string.Empty;
            InngridExport();
            cols = this.cols;
            objDSExport.SelectParameters["MediaTypeCode"].DefaultValue = Session["mtc"].ToString();
            DataView dv = new DataView();
            dv = (DataView)objDSExport.Select();
            dv = RemoveDataViewColumns(dv, cols);
            dv.Table.Columns.Remove("TotalRecords");

            DataTable tblResult = dv.ToTable();
            DumpExcel(tblResult);

        }
        /// <summary>
        /// Turns a 1-based column count into its Excel column letter, e.g. 3 gives "C" and 26 gives
        /// "Z". Any value outside 1 to 26, such as 0 or 27, gives an empty string.
        /// </summary>
        private string ReturnCharacterByPassingInterger(int tblColumnCount)
        {
            string columnName = string.Empty;
            switch (tblColumnCount)
            {
                case 1:
                    columnName = "A";
                    break;
                case 2:
                    columnName = "B";
                    break;
                case 3:
                    columnName = "C";
                    break;
                case 4:
                    columnName = "D";
                    break;
                case 5:
                    columnName = "E";
                    break;
                case 6:
                    columnName = "F";
                    break;
                case 7:
                    columnName = "G";
                    break;
                case 8:
                    columnName = "H";
                    break;
                case 9:
                    columnName = "I";
                    break;
                case 10:
                    columnName = "J";
                    break;
                case 11:
                    columnName = "K";
                    break;
                case 12:
                    columnName = "L";
                    break;
                case 13:
                    columnName = "M";
                    break;
                case 14:
                    columnName = "N";
                    break;
                case 15:
                    columnName = "O";
                    break;
                case 16:
                    columnName = "P";
                    break;
                case 17:
                    columnName = "Q";
                    break;
                case 18:
                    columnName = "R";
                    break;
                case 19:
                    columnName = "S";
                    break;
                case 20:
                    columnName = "T";
                    break;
                case 21:
                    columnName = "U";
                    break;
                case 22:
                    columnName = "V";
                    break;
                case 23:
                    columnName = "W";
                    break;
                case 24:
                    columnName = "X";
                    break;
                case 25:
                    columnName = "Y";
                    break;
                case 26:
                    columnName = "Z";
                    break;
                default:
                    break;
            }
            return columnName;
        }
        /// <summary>
        /// Writes one worksheet: user selection at A1, the summary table at A10 and the detail rows
        /// at A13, each with its header row. It then sends the sheet as an .xlsx download and ends
        /// the response. The letter for the detail table's column count bounds the filtered, bold
        /// header range.
        /// </summary>
        private void DumpExcelSummary(DataTable tbl, DataTable tblSummary)
        {
            int tblColumnCount = tbl.Columns.Count;
            string columnName = string.Empty;
            columnName = ReturnCharacterByPassingInterger(tblColumnCount);
            // With zero columns no file is produced, and the postback then completes as usual.
            if (tblColumnCount > 0)
            {
                using (ExcelPackage pck = new ExcelPackage())
                {
                    try
                    {
                        ExcelWorksheet ws = pck.Workbook.Worksheets.Add("CytaRen-CommercialReport");
                        DataTable tblINFO = CreateDatatableofUserSelection();
                        ws.Cells["A1"].LoadFromDataTable(tblINFO, true);
                        // The selection table fills rows 1 to 8 (header plus seven rows). The
                        // summary header at row 10 leaves rows 11 and 12 for summary rows before
                        // the detail header at row 13.
                        ws.Cells["A10"].LoadFromDataTable(tblSummary, true);
                        ws.Cells["A13"].LoadFromDataTable(tbl, true);
                        ws.DefaultColWidth = 20;
                        // AutoFilter and bold run from A13 to the last detail column, e.g. 12
                        // columns give A13:L13.
                        ws.Cells["A13:" + columnName + "13"].AutoFilter = true;
                        using (ExcelRange rng = ws.Cells["A13:" + columnName + "13"])
                        {
                            rng.Style.Font.Bold = true;//Font should be bold
                        }
                        using (ExcelRange rng = ws.Cells["A10:C10"])
                        {
                            rng.Style.Font.Bold = true;//Font should be bold
                        }
                        using (ExcelRange rng = ws.Cells["A1:B1"])
                        {
                            rng.Style.Font.Bold = true;//Font should be bold
                        }
                    }
                    catch { }

                    // Exceptions while filling the sheet are swallowed, so the workbook is still
                    // sent with whatever was written before the failure.
                    Response.Clear();
                    Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                    Response.AddHeader("content-disposition", "attachment;  filename=CytaRen-CommercialReport.xlsx");
                    Response.BinaryWrite(pck.GetAsByteArray());
                    Response.End();
                }
            }
        }
        /// <summary>
        /// Works like DumpExcelSummary without the summary block: user selection at A1 and the
        /// detail rows at A10, leaving row 9 blank after the eight selection rows. For example, 5
        /// columns give the filtered header A10:E10.
        /// </summary>
        private void DumpExcel(DataTable tbl)
        {
            int tblColumnCount = tbl.Columns.Count;
            string columnName = string.Empty;
            columnName = ReturnCharacterByPassingInterger(tblColumnCount);
            if (tblColumnCount > 0)
            {
                using (ExcelPackage pck = new ExcelPackage())
                {
                    try
                    {
                        ExcelWorksheet ws = pck.Workbook.Worksheets.Add("CytaRen-CommercialReport");
                        DataTable tblINFO = CreateDatatableofUserSelection();
                        ws.Cells["A1"].LoadFromDataTable(tblINFO, true);
                        ws.Cells["A10"].LoadFromDataTable(tbl, true);
                        ws.DefaultColWidth = 20;
                        ws.Cells["A10:" + columnName + "10"].AutoFilter = true;
                        using (ExcelRange rng = ws.Cells["A10:" + columnName + "10"])
                        {
                            rng.Style.Font.Bold = true;//Font should be bold
                        }
                        using (ExcelRange rng = ws.Cells["A1:B1"])
                        {
                            rng.Style.Font.Bold = true;//Font should be bold
                        }
                    }
                    catch { }

                    Response.Clear();
                    Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                    Response.AddHeader("content-disposition", "attachment;  filename=CytaRen-CommercialReport.xlsx");
                    Response.BinaryWrite(pck.GetAsByteArray());
                    Response.End();
                }
            }
        }
        /// <summary>
        /// Copies the request filters onto objDSExport the same way Inngrid does for objDS, and
        /// leaves the final list in this.cols for the export handlers. It does not touch the grid
        /// columns.
        /// </summary>
        private void InngridExport()
        {
            string sDateVal = Utility.GetRequestedVal("sd", "01_01_2000").Replace("_", "/");
            string eDateVal = Utility.GetRequestedVal("ed", "01_01_2000").Replace("_", "/");

            mediaTypeCode = Utility.ToInt(Utility.GetRequestedVal("mtc", "0"));
            bool allMedia = Utility.ToBool(Utility.GetRequestedVal("mc", "false"));
            mediaCodes = allMedia ? "" : Convert.ToString(Session["SearchMediaCodes_TVRC"]);
            programCode = Utility.ToInt(Utility.GetRequestedVal("prg", "0"));
            sectorCode = Utility.ToInt(Utility.GetRequestedVal("s", "0"));
            subSectorCode = Utility.ToInt(Utility.GetRequestedVal("ss", "0"));
            categoryCode = Utility.ToInt(Utility.GetRequestedVal("cc", "0"));
            advertiserCode = Utility.ToInt(Utility.GetRequestedVal("adv", "0"));
            brandCode = Utility.ToInt(Utility.GetRequestedVal("brnd", "0"));
            productCode = Utility.ToInt(Utility.GetRequestedVal("prod", "0"));
            versionCode = Utility.ToInt(Utility.GetRequestedVal("ver", "0"));
            agencyCode = Utility.ToInt(Utility.GetRequestedVal("agn", "0"));
            sTime = Utility.ToInt(Utility.GetRequestedVal("st", "0"));
            eTime = Utility.ToInt(Utility.GetRequestedVal("et", "0"));
            sLength = Utility.ToInt(Utility.GetRequestedVal("sl", "0"));
            eLength = Utility.ToInt(Utility.GetRequestedVal("el", "0"));
            posInBreak = Utility.ToInt(Utility.GetRequestedVal("pos", "0"));
            sPrice = Utility.ToInt(Utility.GetRequestedVal("sp", "0"));
            ePrice = Utility.ToInt(Utility.GetRequestedVal("ep", "0"));
            firstAppearanceOnly = Utility.ToBool(Utility.GetRequestedVal("fa", "0"));

            // cols is built as in Inngrid, so RemoveDataViewColumns keeps the same fields the grid
            // shows, apart from the Sector test.
            cols = Utility.GetRequestedVal("cols", "ProdVersionCode, ProductCode, ProdVersionName, ProductName, Price");

            cols = "MediaTypeCode, ProdVersionCode, ProductCode, " + cols;
            if (sDateVal != "1/1/2000" || eDateVal != "1/1/2000")
                cols = "RFDate, " + cols;

            if (!firstAppearanceOnly)
            {
                cols += ", ShortVideo, FullVideo, ShortVideoFile, FullVideoFile, RadioFile, CableFile, Price";
            }
            else
            {
                cols = cols.Replace("RFDate,", "");
                cols += ", RFDate, ShortVideo, FullVideo, ShortVideoFile, FullVideoFile, RadioFile, CableFile, Price";
            }

            objDSExport.SelectParameters["userID"].DefaultValue = AppUser.CurrUserID.ToString();
            objDSExport.SelectParameters["sDate"].DefaultValue = sDateVal.ToString();
            objDSExport.SelectParameters["eDate"].DefaultValue = eDateVal.ToString();
            objDSExport.SelectParameters["mediaTypeCode"].DefaultValue = mediaTypeCode.ToString();
            objDSExport.SelectParameters["mediaCodes"].DefaultValue = mediaCodes;
            objDSExport.SelectParameters["programCode"].DefaultValue = programCode.ToString();
            objDSExport.SelectParameters["sectorCode"].DefaultValue = sectorCode.ToString();
            objDSExport.SelectParameters["subSectorCode"].DefaultValue = subSectorCode.ToString();
            objDSExport.SelectParameters["subSector2Code"].DefaultValue = subSector2Code.ToString();
            objDSExport.SelectParameters["categoryCode"].DefaultValue = categoryCode.ToString();
            objDSExport.SelectParameters["advertiserCode"].DefaultValue = advertiserCode.ToString();
            objDSExport.SelectParameters["brandCode"].DefaultValue = brandCode.ToString();
            objDSExport.SelectParameters["productCode"].DefaultValue = productCode.ToString();
            objDSExport.SelectParameters["prodVersionCode"].DefaultValue = versionCode.ToString();
            objDSExport.SelectParameters["agencyCode"].DefaultValue = agencyCode.ToString();
            objDSExport.SelectParameters["sTime"].DefaultValue = sTime.ToString();
            objDSExport.SelectParameters["eTime"].DefaultValue = eTime.ToString();
            objDSExport.SelectParameters["sDuration"].DefaultValue = sLength.ToString();
            objDSExport.SelectParameters["eDuration"].DefaultValue = eLength.ToString();
            objDSExport.SelectParameters["posInBreak"].DefaultValue = posInBreak.ToString();
            objDSExport.SelectParameters["sPrice"].DefaultValue = sPrice.ToString();
            objDSExport.SelectParameters["ePrice"].DefaultValue = ePrice.ToString();
            objDSExport.SelectParameters["fa"].DefaultValue = firstAppearanceOnly.ToString();            
        }

        /// <summary>
        /// Opens the detail view for a summary row; a row whose CountRecord is 0 does nothing.
        /// </summary>
        protected void radGridAll_ItemCommand(object source, GridCommandEventArgs e)
        {
            if (e.CommandName == "GetDetail")
            {
                int mediatype = Utility.ToInt(((Hashtable)(e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]))["MediaType"].ToString());
                int records = Utility.ToInt(((Hashtable)(e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]))["CountRecord"].ToString());
                if (records == 0)
                {
                }
                else
                {
                    // Inngrid sets objDS from the request first. The clicked row's media type then
                    // replaces the mtc query value on both the detail and the export source. It is
                    // also kept in Session["mtc"] for btnExport_Clicked on later postbacks.
                    Inngrid();
                    objDS.SelectParameters["MediaTypeCode"].DefaultValue = mediatype.ToString();
                    objDSExport.SelectParameters["MediaTypeCode"].DefaultValue = mediatype.ToString();
                    Session["mtc"] = Convert.ToInt32(mediatype.ToString());
                    // Binding is attached here, so the detail grid queries only after a summary
                    // row is opened; the summary is then hidden and the detail shown.
                    radGrid.DataSourceID = "objDS";
                    radGridAll.Visible = false;
                    SummaryDIVTOP.Visible = false;
                    InnerDIV.Style.Add(HtmlTextWriterStyle.Display, "block");
                    InnerDIVTOP.Visible = true;
                }
            }
        }
        /// <summary>
        /// Fills objDSAll from the request and binds the summary grid to it. It also runs one
        /// select directly and keeps the resulting DataView in ViewState for
        /// btnExportSummary_Clicked to read back. That select is separate from the grid's own
        /// binding through DataSourceID.
        /// </summary>
        protected void radGridAll_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            string sDateVal = Utility.GetRequestedVal("sd", "01_01_2000").Replace("_", "/");
            string eDateVal = Utility.GetRequestedVal("ed", "01_01_2000").Replace("_", "/");

            mediaTypeCode = Utility.ToInt(Utility.GetRequestedVal("mtc", "0"));
            bool allMedia = Utility.ToBool(Utility.GetRequestedVal("mc", "false"));
            mediaCodes = allMedia ? "" : Convert.ToString(Session["SearchMediaCodes_TVRC"]);
            programCode = Utility.ToInt(Utility.GetRequestedVal("prg", "0"));
            sectorCode = Utility.ToInt(Utility.GetRequestedVal("s", "0"));
            subSectorCode = Utility.ToInt(Utility.GetRequestedVal("ss", "0"));
            categoryCode = Utility.ToInt(Utility.GetRequestedVal("cc", "0"));
            advertiserCode = Utility.ToInt(Utility.GetRequestedVal("adv", "0"));
            brandCode = Utility.ToInt(Utility.GetRequestedVal("brnd", "0"));
            productCode = Utility.ToInt(Utility.GetRequestedVal("prod", "0"));
            versionCode = Utility.ToInt(Utility.GetRequestedVal("ver", "0"));
            agencyCode = Utility.ToInt(Utility.GetRequestedVal("agn", "0"));
            sTime = Utility.ToInt(Utility.GetRequestedVal("st", "0"));
            eTime = Utility.ToInt(Utility.GetRequestedVal("et", "0"));
            sLength = Utility.ToInt(Utility.GetRequestedVal("sl", "0"));
            eLength = Utility.ToInt(Utility.GetRequestedVal("el", "0"));
            posInBreak = Utility.ToInt(Utility.GetRequestedVal("pos", "0"));
            sPrice = Utility.ToInt(Utility.GetRequestedVal("sp", "0"));
            ePrice = Utility.ToInt(Utility.GetRequestedVal("ep", "0"));
            firstAppearanceOnly = Utility.ToBool(Utility.GetRequestedVal("fa", "0"));

            cols = Utility.GetRequestedVal("cols", "ProdVersionCode, ProductCode, ProdVersionName, ProductName, Price");
            
            cols = "MediaTypeCode, ProdVersionCode, ProductCode, " + cols;
            if (sDateVal != "1/1/2000" || eDateVal != "1/1/2000")
                cols = "RFDate, " + cols;

            if (!firstAppearanceOnly)
            {
                cols += ", ShortVideo, FullVideo, ShortVideoFile, FullVideoFile, RadioFile, CableFile, Price";
            }
            else
            {
                cols = cols.Replace("RFDate,", "");
                cols += ", RFDate, ShortVideo, FullVideo, ShortVideoFile, FullVideoFile, RadioFile, CableFile, Price";
            }
            objDSAll.SelectParameters["userID"].DefaultValue = AppUser.CurrUserID.ToString();
            objDSAll.SelectParameters["sDate"].DefaultValue = sDateVal.ToString();
            objDSAll.SelectParameters["eDate"].DefaultValue = eDateVal.ToString();
            objDSAll.SelectParameters["mediaTypeCode"].DefaultValue = mediaTypeCode.ToString();
            objDSAll.SelectParameters["mediaCodes"].DefaultValue = mediaCodes;
            objDSAll.SelectParameters["programCode"].DefaultValue = programCode.ToString();
            objDSAll.SelectParameters["sectorCode"].DefaultValue = sectorCode.ToString();
            objDSAll.SelectParameters["subSectorCode"].DefaultValue = subSectorCode.ToString();
            objDSAll.SelectParameters["subSector2Code"].DefaultValue = subSector2Code.ToString();
            objDSAll.SelectParameters["categoryCode"].DefaultValue = categoryCode.ToString();
            objDSAll.SelectParameters["advertiserCode"].DefaultValue = advertiserCode.ToString();
            objDSAll.SelectParameters["brandCode"].DefaultValue = brandCode.ToString();
            objDSAll.SelectParameters["productCode"].DefaultValue = productCode.ToString();
            objDSAll.SelectParameters["prodVersionCode"].DefaultValue = versionCode.ToString();
            objDSAll.SelectParameters["agencyCode"].DefaultValue = agencyCode.ToString();
            objDSAll.SelectParameters["sTime"].DefaultValue = sTime.ToString();
            objDSAll.SelectParameters["eTime"].DefaultValue = eTime.ToString();
            objDSAll.SelectParameters["sDuration"].DefaultValue = sLength.ToString();
            objDSAll.SelectParameters["eDuration"].DefaultValue = eLength.ToString();
            objDSAll.SelectParameters["posInBreak"].DefaultValue = posInBreak.ToString();
            objDSAll.SelectParameters["sPrice"].DefaultValue = sPrice.ToString();
            objDSAll.SelectParameters["ePrice"].DefaultValue = ePrice.ToString();
            objDSAll.SelectParameters["fa"].DefaultValue = firstAppearanceOnly.ToString();
            
            radGridAll.DataSourceID = "objDSAll";
            SummaryDIVTOP.Visible = true;
            DataView dvRes = new DataView();
            dvRes = (DataView)objDSAll.Select();

            ViewState["dvSummaryTVCR"] = dvRes;
        }
        /// <summary>
        /// Export counterpart of ObjDS_Selecting: for the row query it sets MaximumRows to 1 and
        /// passes the event args to the select method as e.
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
        /// Builds the two-column block at the top of each workbook: one row per filter, with a
        /// label and the display text from the z-prefixed query values, empty when a value is
        /// absent. Seven rows plus the header fill sheet rows 1 to 8.
        /// </summary>
        private DataTable CreateDatatableofUserSelection()
        {
            string sector = string.Empty;
            string subSector = string.Empty;
            string category = string.Empty;
            string advertiser = string.Empty;
            string product = string.Empty;
            string agency = string.Empty;
            string version = string.Empty;

            sector = Utility.GetRequestedVal("zs", "");
            subSector = Utility.GetRequestedVal("zss", "");
            category = Utility.GetRequestedVal("zc", "");
            advertiser = Utility.GetRequestedVal("zad", "");
            product = Utility.GetRequestedVal("zp", "");
            agency = Utility.GetRequestedVal("zag", "");
            version = Utility.GetRequestedVal("zve", "");
            DataTable tbl = new DataTable();

            tbl.Columns.Add("Products", typeof(string));
            tbl.Columns.Add("User Selection", typeof(string));
            tbl.Rows.Add("Sector", sector);
            tbl.Rows.Add("Sub Sector", subSector);
            tbl.Rows.Add("Category", category);
            tbl.Rows.Add("Advertiser", advertiser);
            // Agency is listed before Product here, unlike the order in which the values are read.
            tbl.Rows.Add("Agency", agency);
            tbl.Rows.Add("Product", product);
            tbl.Rows.Add("Version", version);
            return tbl;
        }
        /// <summary>
        /// The product and advertiser downloads each have a detail-area and a summary-area button,
        /// and both buttons call the same method.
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
        /// Zips the media files of one brand, chosen by the brnd query value and the media type,
        /// with no date range. It follows CommonDownloadAll step for step but names the archive and
        /// the in-archive folder after BrandName, e.g. "Blue Sky" gives Blue_Sky.zip.
        /// </summary>
        private void CommonDownloadAllProduct()
        {
            int mediaTypeCode = 0, brandCode = 0;

            mediaTypeCode = Utility.ToInt(Utility.GetRequestedVal("mtc", "0"));
            brandCode = Utility.ToInt(Utility.GetRequestedVal("brnd", "0"));

            DataTable tbl = RfController.GetVideosAudiosProduct(mediaTypeCode, brandCode);


            if (tbl.Rows.Count > 0)
            {
                Response.Clear();
                // Unbuffered, so the archive streams out as it is written.
                Response.BufferOutput = false;

                string FileName = string.Empty;
                string DFile = tbl.Rows[0]["BrandName"].ToString().Replace("/", "") + ".zip";
                DFile = DFile.Replace(" ", "_");
                Response.ContentType = "application/zip";
                Response.AddHeader("content-disposition", "filename=" + DFile);

                using (Ionic.Zip.ZipFile zipf = new Ionic.Zip.ZipFile())
                {
                    string dbFileName;
                    string outFileName;

                    //Create a listing of the files to be Zipped
                    foreach (DataRow dr in tbl.Rows)
                    {
                        dbFileName = string.Empty;
                        outFileName = string.Empty;
                        FileName = dr["DFile"].ToString();
                        // Each file goes into a folder inside the archive named after the cleaned
                        // brand name.
                        outFileName = dr["BrandName"].ToString().Replace("/", "");
                        outFileName = outFileName.Replace(" ", "_");
                        //Get the absolute path of file on server, Currently this script exits in Inventory/Users folder
                        if (mediaTypeCode.ToString() == "1")
                        {
                            // Same path rule as the category download: type 1 under ../videos, 3
                            // and 5 under ../radio; any other type leaves an empty path that the
                            // File.Exists test skips.
                            dbFileName = Server.MapPath("../videos/" + FileName);
                        }
                        else if (mediaTypeCode.ToString() == "3" || mediaTypeCode.ToString() == "5")
                        {
                            dbFileName = Server.MapPath("../radio/" + FileName);
                        }

                        if (FileName != "")
                        {
                            //Check if files exist
                            if (System.IO.File.Exists(dbFileName))
                            {
                                //Add individual files to Zip
                                try
                                {
                                    // A duplicate entry name makes AddFile throw, and the empty
                                    // catch skips that file.
                                    zipf.AddFile(dbFileName, outFileName);
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                    //Output the download process
                    zipf.Save(Response.OutputStream);
                }
                // Ending the response stops page rendering after the archive.
                Response.Close();
                Response.End();

            }
            else
            {
                AjaxFuncs.MsgBox(Page, "No record exists!");
            }
        }
        /// <summary>
        /// Zips the media files of one advertiser, chosen by adv and the media type, with no date
        /// range. The archive and its folder are named after AdvertiserName with slashes removed
        /// and spaces turned into underscores.
        /// </summary>
        private void CommonDownloadAllAdvertiser()
        {
            int mediaTypeCode = 0, advertiserCode = 0;

            mediaTypeCode = Utility.ToInt(Utility.GetRequestedVal("mtc", "0"));
            advertiserCode = Utility.ToInt(Utility.GetRequestedVal("adv", "0"));

            DataTable tbl = RfController.GetVideosAudiosAdvertiser(mediaTypeCode, advertiserCode);


            if (tbl.Rows.Count > 0)
            {
                Response.Clear();
                // Unbuffered, as in the other zip downloads.
                Response.BufferOutput = false;

                string FileName = string.Empty;
                string DFile = tbl.Rows[0]["AdvertiserName"].ToString().Replace("/", "") + ".zip";
                DFile = DFile.Replace(" ", "_");
                Response.ContentType = "application/zip";
                Response.AddHeader("content-disposition", "filename=" + DFile);

                using (Ionic.Zip.ZipFile zipf = new Ionic.Zip.ZipFile())
                {
                    string dbFileName;
                    string outFileName;

                    //Create a listing of the files to be Zipped
                    foreach (DataRow dr in tbl.Rows)
                    {
                        dbFileName = string.Empty;
                        outFileName = string.Empty;
                        FileName = dr["DFile"].ToString();
                        // The cleaned advertiser name is the folder inside the archive, not the
                        // file name.
                        outFileName = dr["AdvertiserName"].ToString().Replace("/", "");
                        outFileName = outFileName.Replace(" ", "_");
                        //Get the absolute path of file on server, Currently this script exits in Inventory/Users folder
                        if (mediaTypeCode.ToString() == "1")
                        {
                            // Type 1 under ../videos, 3 and 5 under ../radio; other types are
                            // skipped because the empty path fails File.Exists.
                            dbFileName = Server.MapPath("../videos/" + FileName);
                        }
                        else if (mediaTypeCode.ToString() == "3" || mediaTypeCode.ToString() == "5")
                        {
                            dbFileName = Server.MapPath("../radio/" + FileName);
                        }

                        if (FileName != "")
                        {
                            //Check if files exist
                            if (System.IO.File.Exists(dbFileName))
                            {
                                //Add individual files to Zip
                                try
                                {
                                    // Duplicate entry names are skipped by the empty catch,
                                    // keeping the first file added.
                                    zipf.AddFile(dbFileName, outFileName);
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                    //Output the download process
                    zipf.Save(Response.OutputStream);
                }
                Response.Close();
                Response.End();

            }
            else
            {
                // Reached when the advertiser query returns no rows; the page then renders
                // normally with the message.
                AjaxFuncs.MsgBox(Page, "No record exists!");
            }
        }
    }
}
