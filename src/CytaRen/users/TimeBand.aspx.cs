/*
 * Shows commercial airings filtered by query-string values in two Telerik grids: a per-media-type
 * summary (radGridAll fed by objDSAll) and a detail grid (radGrid fed by objDS). Inngrid,
 * InngridExport and radGridAll_NeedDataSource each read the same filters from the request into
 * page fields and copy them into their own ObjectDataSource. The export handlers rely on those
 * fields being filled first. Detail rows can be put in a cart after a media-file check, with a
 * confirmation panel when a pending order already holds the version; ViewState and Session carry
 * values across postbacks. Handlers also write EPPlus workbooks, splitting rows by time bands, and
 * stream Ionic.Zip archives of media files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using System.Data.SqlClient;
using System.Data;
using Calletor;

using System.IO;
using CytaRen.Common;
using OfficeOpenXml;

namespace CytaRen.Users
{
    public partial class TimeBand : Calletor.BasePage
    {
        /// <summary>
        /// Comma-separated lists read from the StartTimeBand, EndTimeBand and TimeBand query keys;
        /// btnExport_Clicked reads entry i of all three together as one band, so the lists must
        /// line up by position.
        /// </summary>
        private string EndTimeBand = "";
        private string StartTimeBand = "";
        private string TimeBand1 = "";
        /// <summary>
        /// Filter values. A new page instance is built for every request, so each parameter-loading
        /// method re-reads them from the request before they are used.
        /// </summary>
        int mediaTypeCode = 0;
        string mediaCodes = "";
        string categoryCode = "";
        string productCode = "";
        int programCode = 0;
        int sectorCode = 0;
        int subSectorCode = 0;
        int subSector2Code = 0;
        int advertiserCode = 0;
        int brandCode = 0;
        int versionCode = 0;
        int agencyCode = 0;
        /// <summary>
        /// Kept as strings and passed on as they are; eTime is later replaced by the last
        /// EndTimeBand entry when that list is given.
        /// </summary>
        string sTime = "0", eTime = "0";
        int sLength = 0, eLength = 0;
        int posInBreak = 0;
       
        int sPrice = 0, ePrice = 0;
        /// <summary>
        /// When set, the column list is rebuilt with RFDate moved to the end, and the
        /// TimeBand/Split names are not appended.
        /// </summary>
        bool firstAppearanceOnly = false;
        /// <summary>
        /// Set in Page_Load from the down, downpro and downadv keys; each one shows the matching
        /// pair of download panels.
        /// </summary>
        bool downloadOnly = false;
        bool downloadOnlyProduct = false;
        bool downloadOnlyAdv = false;
        /// <summary>
        /// Comma-separated field names. Grid and export columns are shown or kept by substring
        /// tests on this text, so order and duplicate entries do not matter.
        /// </summary>
        string cols = "";
        string days = "";

        protected void Page_Init(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// First-load path: fills objDS from the request, switches the page to the detail view and
        /// binds radGrid by data source ID so the grid queries objDS itself.
        /// </summary>
        protected void BindData()
        {
            Inngrid();
            objDS.SelectParameters["MediaTypeCode"].DefaultValue = mediaTypeCode.ToString();
            objDSExport.SelectParameters["MediaTypeCode"].DefaultValue = mediaTypeCode.ToString();
            // Kept in Session so btnExport_Clicked can restore the media type on a later postback;
            // radGridAll_ItemCommand overwrites it with the clicked summary row's type.
            Session["mtc"] = mediaTypeCode;
            radGridAll.Visible = false;
            SummaryDIVTOP.Visible = false;
            InnerDIV.Style.Add("display", "block");
            InnerDIVTOP.Visible = true;
            DataView dv = new DataView();
            // Runs the detail query at once and keeps the resulting view in ViewState under
            // Count1.
            dv = (DataView)objDS.Select();
            this.ViewState["Count1"] = dv;
            radGrid.DataSourceID = "objDS";
        }
        /// <summary>
        /// Reads every filter from the request into the page fields, builds the cols list, copies
        /// the values into objDS select parameters, and finally sets grid column visibility from
        /// cols.
        /// </summary>
        private void Inngrid()
        {
            // Dates arrive with underscores as separators, e.g. "03_15_2021" becomes "03/15/2021";
            // a missing key yields "01/01/2000".
            String sDate = Utility.GetRequestedVal("sd", "01_01_2000").Replace("_", "/");
            String eDate = Utility.GetRequestedVal("ed", "01_01_2000").Replace("_", "/");

            // Missing numeric keys fall back to the "0" default and so to 0.
            mediaTypeCode = Utility.ToInt(Utility.GetRequestedVal("mtc", "0"));
            bool mediaCodeAll = Utility.ToBool(Utility.GetRequestedVal("mc", "false"));
            // Unless "mc" is true, the codes come from the session key SearchMediaCodes_TVRC; a
            // missing entry reads as empty.
            mediaCodes = mediaCodeAll ? "" : Convert.ToString(Session["SearchMediaCodes_TVRC"]);

            programCode = Utility.ToInt(Utility.GetRequestedVal("prg", "0"));
            sectorCode = Utility.ToInt(Utility.GetRequestedVal("s", "0"));
            subSectorCode = Utility.ToInt(Utility.GetRequestedVal("ss", "0"));

            categoryCode = Utility.GetRequestedVal("cc", "");
            advertiserCode = Utility.ToInt(Utility.GetRequestedVal("adv", "0"));
            brandCode = Utility.ToInt(Utility.GetRequestedVal("brnd", "0"));
            productCode = Utility.GetRequestedVal("prod", "");
            versionCode = Utility.ToInt(Utility.GetRequestedVal("ver", "0"));
            agencyCode = Utility.ToInt(Utility.GetRequestedVal("agn", "0"));

            StartTimeBand = Utility.GetRequestedVal("StartTimeBand", "");
            EndTimeBand = Utility.GetRequestedVal("EndTimeBand", "");
            TimeBand1= Utility.GetRequestedVal("TimeBand", "");
            sTime = Utility.GetRequestedVal("st", "0");
            eTime = Utility.GetRequestedVal("et", "0");
            sLength = Utility.ToInt(Utility.GetRequestedVal("sl", "0"));
            eLength = Utility.ToInt(Utility.GetRequestedVal("el", "0"));
            posInBreak = Utility.ToInt(Utility.GetRequestedVal("pos", "0"));
         
            sPrice = Utility.ToInt(Utility.GetRequestedVal("sp", "0"));
            ePrice = Utility.ToInt(Utility.GetRequestedVal("ep", "0"));
            firstAppearanceOnly = Utility.ToBool(Utility.GetRequestedVal("fa", "0"));

            days = Utility.GetRequestedVal("days", "");

            // When no "cols" key is sent, a default list of version and product fields is used.
            cols = Utility.GetRequestedVal("cols", "ProdVersionCode, ProductCode, ProdVersionName, ProductName, Price");
            // The three key columns are always prefixed. Because the requested list then always
            // follows ", ", PrepareGridColumns can match " SectorName" with its leading space
            // without also matching "SubSectorName".
            cols = "MediaTypeCode, ProdVersionCode, ProductCode, " + cols;
            // Prepends RFDate when either date text differs from "1/1/2000", so the date column
            // appears when a range is requested.
            if (sDate != "1/1/2000" || eDate != "1/1/2000")
                cols = "RFDate, " + cols;

            if (!firstAppearanceOnly)
            {
                // File and video columns plus TimeBand and Split are appended for the normal mode.
                cols += ", ShortVideo, FullVideo, ShortVideoFile, FullVideoFile, RadioFile,TimeBand,Split, CableFile, Price";
            }
            else
            {
                // Only "RFDate," followed directly by a comma is removed, e.g. "RFDate,
                // MediaTypeCode, ..." becomes " MediaTypeCode, ..."; RFDate is then appended at
                // the end, so the date column is always visible in this mode.
                cols = cols.Replace("RFDate,", "");
                cols += ", RFDate, ShortVideo, FullVideo, ShortVideoFile, FullVideoFile, RadioFile, CableFile, Price";
            }
            // With bands given, the query's end time becomes the last band's end, e.g. EndTimeBand
            // "093000,120000" sets eTime to "120000", so the fetched rows reach the last band.
            if (EndTimeBand != "")
            {
                string[] output = EndTimeBand.Split(',');
                eTime = output[output.Length - 1];
            }

                // DefaultValue is always a string; the ObjectDataSource converts each value to its
                // select method's parameter type when it runs.
                objDS.SelectParameters["userID"].DefaultValue = AppUser.CurrUserID.ToString();
                objDS.SelectParameters["sDate"].DefaultValue = sDate.ToString();
                objDS.SelectParameters["eDate"].DefaultValue = eDate.ToString();
                objDS.SelectParameters["mediaTypeCode"].DefaultValue = mediaTypeCode.ToString();
                objDS.SelectParameters["mediaCodes"].DefaultValue = mediaCodes;

                objDS.SelectParameters["programCode"].DefaultValue = programCode.ToString();
                objDS.SelectParameters["sectorCode"].DefaultValue = sectorCode.ToString();
                objDS.SelectParameters["subSectorCode"].DefaultValue = subSectorCode.ToString();
                objDS.SelectParameters["subSector2Code"].DefaultValue = subSectorCode.ToString();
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
                // bool.ToString yields "True" or "False".
                objDS.SelectParameters["fa"].DefaultValue = firstAppearanceOnly.ToString();
                objDS.SelectParameters["days"].DefaultValue = days.ToString();
                // Only objDS gets the three time-band lists; InngridExport does not set them, and
                // btnExport_Clicked applies the bands in memory instead.
                objDS.SelectParameters["StartTimeBand"].DefaultValue = StartTimeBand.ToString();
                objDS.SelectParameters["EndTimeBand"].DefaultValue = EndTimeBand.ToString();
                objDS.SelectParameters["TimeBand1"].DefaultValue = TimeBand1.ToString();

                // Runs last so the column visibility matches the cols list just built.
                PrepareGridColumns(cols);
            

        }
     
        /// <summary>
        /// Runs on every request before the control event handlers, so panel visibility always
        /// follows the current query string.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            downloadOnly = Utility.ToBool(Utility.GetRequestedVal("down", "0"));
            downloadOnlyProduct = Utility.ToBool(Utility.GetRequestedVal("downpro", "0"));
            downloadOnlyAdv = Utility.ToBool(Utility.GetRequestedVal("downadv", "0"));
            // Each flag shows or hides its pair of panels, one in the detail view and one in the
            // summary view.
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
            // Only the first GET clears the cached summary view and binds the detail grid;
            // postbacks keep the grid and ViewState state as it was.
            if (!Page.IsPostBack)
            {
                this.ViewState["dvSummaryTVCR"] = null;
                BindData();
            }
        }
        /// <summary>
        /// Shows each grid column and group link only when its source field name appears in cols,
        /// then sets the currency prefix of the RealCost column by the user's country.
        /// </summary>
        private void PrepareGridColumns(string cols)
        {


            // Substring tests: "Duration" is matched anywhere in the text, e.g. in
            // "ProdVersionCode, Duration, Price".
            radGrid.Columns.FindByUniqueName("RFDate").Visible = cols.Contains("RFDate");
            radGrid.Columns.FindByUniqueName("MediaType").Visible = cols.Contains("MediaTypeName");
            radGrid.Columns.FindByUniqueName("Media").Visible = cols.Contains("MediaName");
            radGrid.Columns.FindByUniqueName("Program").Visible = cols.Contains("ProgramName");
            // The leading space keeps "SubSectorName" from matching here, since each requested
            // name follows ", ".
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
            radGrid.Columns.FindByUniqueName("Duration").Visible = cols.Contains("Duration");
            radGrid.Columns.FindByUniqueName("PositionInBreak").Visible = cols.Contains("PositionInBreak");
            radGrid.Columns.FindByUniqueName("RealCost").Visible = cols.Contains("RealCost");
            // Group-by links are offered only for fields whose column is visible.
            lnkGrp_Adv.Visible = cols.Contains("AdvertiserName");
            lnkGrp_Agnc.Visible = cols.Contains("AgencyName");
            lnkGrp_Brnd.Visible = cols.Contains("BrandName");

            lnkGrp_Prod.Visible = cols.Contains("ProductName");
            lnkGrp_Media.Visible = cols.Contains("MediaName");
            lnkGrp_Prog.Visible = cols.Contains("ProgramName");

            // The column is looked up again and cast with "as" to reach the GridBoundColumn format
            // string.
            GridBoundColumn colRealCost = radGrid.Columns.FindByUniqueName("RealCost") as GridBoundColumn;
            // DO and TT get their currency prefix in the HTML format string, e.g. 1234.5 renders
            // as "RD$ 1,234.50" under N2 with a culture using comma grouping; other countries keep
            // the format set on the column.
            switch (AppUser.GetCountry())
            {
                case (int)Enums.Countries.DO:
                    {
                        colRealCost.DataFormatString = "<small>RD$ <b>{0:N2}</b><small>";
                    }
                    break;
                
             
                case (int)Enums.Countries.TT:
                    {
                        colRealCost.DataFormatString = "<small>TT$ <b>{0:N2}</b><small>";
                    }
                    break;
                
            }

        }
        protected void radGrid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {

        }
        /// <summary>
        /// Applies only to the row query, not the count query: caps rows at the grid's page size
        /// and passes the event args to the select method as its parameter "e".
        /// </summary>
        protected void ObjDS_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            if (!e.ExecutingSelectCount)
            {
                e.Arguments.MaximumRows = (radGrid.PageSize);
                // ObjectDataSource matches input parameters to the select method's parameters by
                // name, so the method must accept a parameter called "e".
                e.InputParameters.Add("e", e);
            }
        }
        protected void radGrid_PreRender(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Handles the Add2Cart row command: checks that the row's media file is present, then
        /// either adds the version to the cart or asks the user to confirm when a pending order
        /// already holds it.
        /// </summary>
        protected void radGrid_ItemCommand(object source, GridCommandEventArgs e)
        {
            if (e.CommandName == "Add2Cart")
            {
                // Keys are read from the row's DataKeyValues; each key listed here must be in the
                // grid's data key names, and ToString on a missing key throws.
                int pvID = Utility.ToInt(e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["ProdVersionID"].ToString());
                int pdID = Utility.ToInt(e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["ProductID"].ToString());

                decimal price = Utility.ToDecimal((e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["Price"]));


                int MTCode = Utility.ToInt(e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["MediaTypeCode"].ToString());

                string SF = e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["ShortVideoFile"].ToString();
                string RF = e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["RadioFile"].ToString();
                string CF = e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["CableFile"].ToString();
                // Media type 1 checks the short video file, 3 the radio file, 5 the cable file;
                // any other type leaves this false, so the unavailable message is shown.
                bool isFileAvailable = false;
                if (MTCode == 1)
                {
                    isFileAvailable = Utility.CheckVideoAvailability(Utility.ToStr(SF));
                }
                else if (MTCode == 3)
                {
                    isFileAvailable = Utility.CheckRadioAvailability(Utility.ToStr(RF));
                }
                else if (MTCode == 5)
                {
                    isFileAvailable = Utility.CheckCableAvailability(Utility.ToStr(CF));
                }
                if (!isFileAvailable)
                {
                    AjaxFuncs.MsgBox(Page, "The video, audio or image is temporarily unavailable and not create an order with an empty video, audio or image.");
                }
                else
                {
                    //Check if Product Version already exists and existing order is pending then show the warning
                    hdnPV.Value = pvID.ToString();
                    hdnPD.Value = pdID.ToString();
                    hdnPrice.Value = price.ToString();
                    hdnMTCode.Value = MTCode.ToString();
                    // The selection is saved in hidden fields and ViewState before the
                    // pending-order check, so btnContinuePurchase_Clicked can finish the add on
                    // the confirmation postback.
                    this.ViewState["CartProdVersionID"] = pvID;
                    this.ViewState["CartProductID"] = pdID;
                    this.ViewState["CartPrice"] = price;
                    this.ViewState["CartMediaTypeCode"] = MTCode;

                    // A positive result is the number of a pending order holding this version;
                    // zero or less adds the item straight away.
                    int pendingOrderNumber = Cart.FindOrderByProdVersion(pvID, AppUser.CurrUserID);

                    if (pendingOrderNumber > 0)
                    {
                        //There is a pending order
                        string mesasge = "The video you want to purchase is already present in your Order #<b>" + pendingOrderNumber.ToString() + "</b>.<br><br> Do you still want to purchas this video?";
                        ltrWarningOrderNum.Text = mesasge;
                        pnl.Visible = true;
                    }
                    else
                    {
                        //There is NO pending order
                        Add2Cart(MTCode, pvID, pdID, price);
                    }
                }
            }
        }

        /// <summary>
        /// Loads the version record by ID and builds a cart item from it: names and file fields
        /// come from that record, not from the grid row, and the date range and comments are left
        /// empty.
        /// </summary>
        private void Add2Cart(int mediaTypeCode, int pvID, int pdID, decimal price)
        {
            VProdVersion pv = new VProdVersion("ProdVersionID", pvID);
            string pvName = pv.ProdVersionName;
            string pdName = pv.ProductName;

            string SF = Utility.ToStr(pv.ShortVideoFile);

            string FF = Utility.ToStr(pv.FullVideoFile);

            bool SV = Utility.ToBool(pv.ShortVideo);
            bool FV = Utility.ToBool(pv.FullVideo);

            var dateFrom = "";
            var dateTo = "";
            string RF = Utility.ToStr(pv.RadioFile);
            string CF = Utility.ToStr(pv.CableFile);
            string Comments = "";

            // AddItem returning false is reported as the item already being in the cart.
            if (Cart.AddItem(Cart.CreateCartItem(mediaTypeCode, pv.ProdVersionID, pvName, pv.ProductID, pdName, price, SF, FF, SV, FV, dateFrom, dateTo, RF, CF, Comments, null)))
            {
                AjaxFuncs.MsgBox(Page, "Selected video added to your cart successfully");
            }
            else
            {
                AjaxFuncs.MsgBox(Page, "Already added to your cart");
            }
        }

        /// <summary>
        /// Shared click handler for the group links; each link's CommandArgument holds the field
        /// name to group on.
        /// </summary>
        protected void lnkGrp_Clicked(object sender, EventArgs e)
        {
            LinkButton lnk = (LinkButton)sender;
            string field = lnk.CommandArgument;
            // Only a link whose text starts with "Group" adds an expression; for any other text
            // the grid is just rebound.
            if (lnk.Text.StartsWith("Group"))
            {
                radGrid.MasterTableView.GroupLoadMode = GridGroupLoadMode.Server;
                radGrid.MasterTableView.GroupsDefaultExpanded = true;
                // Telerik group expression text, e.g. field "AdvertiserName" gives "AdvertiserName
                // Group By AdvertiserName"; groups are built on the server and shown expanded.
                radGrid.MasterTableView.GroupByExpressions.Add(field + " Group By " + field);
                lnk.ForeColor = System.Drawing.Color.Red;
                lnk.Font.Bold = true;
                lnkClearGroup.Visible = true;
            }
            // Rebind is needed for the new grouping to take effect.
            radGrid.Rebind();
        }
        /// <summary>
        /// Removes every grouping, rebinds, and sets all six group links back to PowderBlue bold.
        /// </summary>
        protected void lnkClearGroup_Clicked(object sender, EventArgs e)
        {
            //Clearing Expressions
            radGrid.MasterTableView.GroupByExpressions.Clear();
            radGrid.Rebind();

            //Assigning Label Default Formate
            lnkGrp_Adv.ForeColor = lnkGrp_Agnc.ForeColor = lnkGrp_Brnd.ForeColor = lnkGrp_Media.ForeColor = lnkGrp_Prod.ForeColor = lnkGrp_Prog.ForeColor = System.Drawing.Color.PowderBlue;
            lnkGrp_Adv.Font.Bold = lnkGrp_Agnc.Font.Bold = lnkGrp_Brnd.Font.Bold = lnkGrp_Media.Font.Bold = lnkGrp_Prod.Font.Bold = lnkGrp_Prog.Font.Bold = true;
            lnkClearGroup.Visible = false;
        }
        /// <summary>
        /// Closes the confirmation panel without adding anything; the saved selection stays in
        /// ViewState.
        /// </summary>
        protected void btnCancelPurchase_Clicked(object sender, EventArgs e)
        {
            pnl.Visible = false;

        }
        /// <summary>
        /// Finishes a purchase after the pending-order warning, using the values
        /// radGrid_ItemCommand saved in ViewState.
        /// </summary>
        protected void btnContinuePurchase_Clicked(object sender, EventArgs e)
        {
            pnl.Visible = false;
            // If any saved value is missing the handler returns silently, so nothing is added.
            if (this.ViewState["CartProdVersionID"] == null || this.ViewState["CartProductID"] == null
                || this.ViewState["CartPrice"] == null || this.ViewState["CartMediaTypeCode"] == null)
            {
                return;
            }
            // Unboxing needs the exact types stored earlier: int for the IDs and media type,
            // decimal for the price.
            Add2Cart((int)this.ViewState["CartMediaTypeCode"], (int)this.ViewState["CartProdVersionID"], (int)this.ViewState["CartProductID"], (decimal)this.ViewState["CartPrice"]);
        }

        /// <summary>
        /// Shows or hides the modal popup with ID "MPE"; FindControl on the page looks only in the
        /// page's own naming container.
        /// </summary>
        public static void ShowPop(System.Web.UI.Page aspxPage, bool show)
        {
            try
            {
                // A wrong control type throws on the cast; that and any other exception is
                // swallowed by the empty catch.
                AjaxControlToolkit.ModalPopupExtender mpe = (AjaxControlToolkit.ModalPopupExtender)aspxPage.FindControl("MPE");
                if (mpe == null) return;

                if (show)
                {
                    mpe.Show();
                }
                else
                {
                    mpe.Hide();
                }
            }
            catch { }
        }
        /// <summary>
        /// Streams a zip of media files for the requested category and date range, or shows a
        /// message when no rows come back.
        /// </summary>
        private void CommonDownloadAll()
        {
            int mediaTypeCode = 0;
            int category = 0;
            String watfilePath = string.Empty;
            // These locals hide the page fields of the same name, so the fields are not changed
            // here.
            mediaTypeCode = Utility.ToInt(Utility.GetRequestedVal("mtc", "0"));
            category = Utility.ToInt(Utility.GetRequestedVal("cc", "0"));
            // Dates are parsed from the underscore form with the current culture; text
            // Convert.ToDateTime cannot parse throws here.
            var dt = Calletor.RfController.GetVideosAudiosCategory(mediaTypeCode, category, Convert.ToDateTime(Utility.GetRequestedVal("sd", "01_01_2000").Replace("_", "/")), Convert.ToDateTime(Utility.GetRequestedVal("ed", "01_01_2000").Replace("_", "/")));

            if (dt.Rows.Count > 0)
            {
                Response.Clear();
                // Turning buffering off lets the zip stream straight to the client while it is
                // written.
                Response.BufferOutput = false;
                string filename = string.Empty;
                string subCategory = string.Empty;
                // The archive is named from the first row's category with "/" removed and spaces
                // turned into "_", e.g. "Food / Drink" becomes "Food__Drink.zip".
                string CategoryName = (dt.Rows[0]["CategoryName"].ToString()).Replace("/", "") + ".zip";
                CategoryName = CategoryName.Replace(" ", "_");

                Response.ContentType = "application/zip";
                Response.AddHeader("content-disposition", "filename=" + CategoryName);
                using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile())
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        filename = string.Empty;
                        subCategory = string.Empty;
                        // Each file goes into a folder named after its own row's category, cleaned
                        // the same way as the archive name.
                        filename = row["DFile"].ToString();
                        subCategory = (row["CategoryName"].ToString()).Replace("/", "");
                        subCategory = subCategory.Replace(" ", "_");
                        // Type 1 maps to the videos folder, types 3 and 5 to the radio folder; for
                        // any other type the path stays empty, File.Exists fails and no file is
                        // added.
                        if (mediaTypeCode.ToString() == "1")
                        {
                            watfilePath = Server.MapPath("../videos/" + filename);
                        }
                        else if (mediaTypeCode.ToString() == "3" || mediaTypeCode.ToString() == "5")
                        {
                            watfilePath = Server.MapPath("../radio/" + filename);
                        }
                        // Rows with no file name, files not on disk and files AddFile rejects are
                        // all skipped, so the zip can end up with fewer entries than rows.
                        if (filename != "")
                        {
                            if (System.IO.File.Exists(watfilePath))
                            {
                                try
                                {
                                    zip.AddFile(watfilePath, subCategory);
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                    zip.Save(Response.OutputStream);
                }
                // Response.End stops the page after the zip is sent; in ASP.NET it does this by
                // throwing ThreadAbortException.
                Response.Close();
                Response.End();
            }
            else
            {
                AjaxFuncs.MsgBox(Page, "No record exists!");
            }

        }
        /// <summary>
        /// The download buttons in the detail and summary panels share CommonDownloadAll.
        /// </summary>
        protected void btnDownloadAll_Clicked(object sender, EventArgs e)
        {
            CommonDownloadAll();
        }
        /// <summary>
        /// Switches from the detail view back to the summary grid.
        /// </summary>
        protected void lnlBack_Clicked(object sender, EventArgs e)
        {
            InnerDIV.Style.Add("display", "none");
            InnerDIVTOP.Visible = false;
            radGridAll.Visible = true;
            SummaryDIVTOP.Visible = true;
        }
        protected void btnDownloadAllSummary_Clicked(object sender, EventArgs e)
        {
            CommonDownloadAll();
        }
        /// <summary>
        /// Drops export columns whose source field is absent from cols. It changes dv.Table in
        /// place and returns the same view.
        /// </summary>
        private DataView RemoveDataViewColumns(DataView dv, string cols)
        {
            //"RFDate" to "Date"
            if (!cols.Contains("RFDate"))
            {
                // DataColumnCollection.Remove throws ArgumentException for a name the table lacks,
                // so the table must hold every column removed here.
                dv.Table.Columns.Remove("Date");
            }

            //"MediaTypeName" to "Media"
            if (!cols.Contains("MediaTypeName"))
            {
                dv.Table.Columns.Remove("Media");
            }

            //"MediaName" to "Channel"
            if (!cols.Contains("MediaName"))
            {
                dv.Table.Columns.Remove("Channel");
            }

            //"ProgramName" to "Program"
            if (!cols.Contains("ProgramName"))
            {
                dv.Table.Columns.Remove("Program");
            }

            //"SectorName" to "Sector"
            if (!cols.Contains("SectorName"))
            {
                dv.Table.Columns.Remove("Sector");
            }

            //"SubSectorName" to "SubSector"
            if (!cols.Contains("SubSectorName"))
            {
                dv.Table.Columns.Remove("SubSector");
            }

            //"CategoryName" to "Category"
            if (!cols.Contains("CategoryName"))
            {
                dv.Table.Columns.Remove("Category");
            }

            //"AgencyName" to "Agency"
            if (!cols.Contains("AgencyName"))
            {
                dv.Table.Columns.Remove("Agency");
            }

            //"AdvertiserName" to "Advertiser"
            if (!cols.Contains("AdvertiserName"))
            {
                dv.Table.Columns.Remove("Advertiser");
            }

            //"BrandName" to "Brand"
            if (!cols.Contains("BrandName"))
            {
                dv.Table.Columns.Remove("Brand");
            }

            //"ProductName" to "Product"
            if (!cols.Contains("ProductName"))
            {
                dv.Table.Columns.Remove("Product");
            }

            //"ProdVersionName" to "Version"
            if (!cols.Contains("ProdVersionName"))
            {
                dv.Table.Columns.Remove("Version");
            }

            //"TimeStartFormatted" to "StartTime"
            if (!cols.Contains("TimeStartFormatted"))
            {
                dv.Table.Columns.Remove("StartTime");
            }

            //"TimeEndFormatted" to "EndTime"
            if (!cols.Contains("TimeEndFormatted"))
            {
                dv.Table.Columns.Remove("EndTime");
            }

            //"Duration" to "Duration"
            if (!cols.Contains("Duration"))
            {
                dv.Table.Columns.Remove("Duration");
            }

            //"PositionInBreak" to "PositionInBreak"
            if (!cols.Contains("PositionInBreak"))
            {
                dv.Table.Columns.Remove("PositionInBreak");
            }


            //"RealCost" to "Investment"
            if (!cols.Contains("RealCost") && dv.Table.Columns.Contains("Investment"))
            {
                // Only this removal checks first; the table built in btnExport_Clicked has no
                // Investment column.
                dv.Table.Columns.Remove("Investment");
            }

            return dv;
        }
        /// <summary>
        /// Builds a workbook with the media-type summary above the detail rows. The summary view
        /// must already be in ViewState from radGridAll_NeedDataSource.
        /// </summary>
        protected void btnExportSummary_Clicked(object sender, EventArgs e)
        {
            var cols1 = "";
            // Page_Load stores null here on the first load, so the view exists only after the
            // summary grid has asked for data.
            DataView dv = (DataView)this.ViewState["dvSummaryTVCR"];
            // Removal errors, such as a column already dropped by an earlier export, are ignored.
            try
            {
                dv.Table.Columns.Remove("MediaType");
                dv.Table.Columns.Remove("InvestmentGrid");


            }
            catch
            {
            }
            DataTable dtSummary = dv.ToTable();
            // Summary table for the sheet with display headers; every value is copied as text.
            DataTable tblData = new DataTable();
            tblData.Columns.Add("Media");
            tblData.Columns.Add("Total Records");
            tblData.Columns.Add("Total Investment");

            foreach (DataRow adr in dtSummary.Rows)
            {

                DataRow _ravi = tblData.NewRow();
                _ravi["Media"] = adr["MediaTypeName"].ToString();
                _ravi["Total Records"] = adr["CountRecord"].ToString();
                // The first three characters of the investment text are dropped, e.g. "US$250"
                // becomes "250"; text shorter than three characters makes Substring throw.
                _ravi["Total Investment"] = adr["Investment"].ToString().Substring(3,adr["Investment"].ToString().Length-3);

                tblData.Rows.Add(_ravi);

            }
            // Reloads the filters into objDSExport and the cols field before the detail query
            // runs.
            InngridExport();
            cols1 = cols;
            DataView dv12 = new DataView();
            // The detail rows are fetched once, trimmed to the requested columns, and written
            // under the summary.
            dv12 = (DataView)objDSExport.Select();
            dv12 = RemoveDataViewColumns(dv12, cols1);
            // Throws if the export data has no TotalRecords column.
            dv12.Table.Columns.Remove("TotalRecords");
            DataTable dt = dv12.ToTable();
            DumpExcelSummary(dt, tblData);

        }
        /// <summary>
        /// Builds the detail workbook with rows split into time bands: each band copies the fetched
        /// rows that start and end inside it and labels them with the band text and slice length.
        /// </summary>
        protected void btnExport_Clicked(object sender, EventArgs e)
        {
            string cols1="";
            InngridExport();
            cols1 = cols;
            // Restores the media type saved by BindData or radGridAll_ItemCommand; ToString throws
            // when the session has no "mtc" entry.
            objDSExport.SelectParameters["MediaTypeCode"].DefaultValue = Session["mtc"].ToString();
            DataView dv = new DataView();
            // Runs the export query once; each band below filters this same view in memory.
            dv = (DataView)objDSExport.Select();
            this.ViewState["Count2"] = dv;
            string startBand = StartTimeBand;// this is string
            string[] startBandArray; //this is array
            // The three lists are split on commas and read by the same index, so TimeBand and
            // EndTimeBand need at least as many entries as StartTimeBand. An empty StartTimeBand
            // still gives one empty entry, and Convert.ToInt32 rejects the empty TimeBand entry
            // with FormatException.
            startBandArray = startBand.Split(',');
            //now endtime
            string endBand = EndTimeBand; // this is string
            string[] endBandArray; //this is array
            endBandArray = endBand.Split(',');
            //timeband
            string TimeBand = TimeBand1; // this is string
            string[] TimeBandArray; //this is array
            TimeBandArray = TimeBand.Split(',');

            //DataTable
            DataTable dtnew = new DataTable();

            // All twenty columns are text. Besides the source columns, TimeBand holds the band
            // label and Split the slice length; RemoveDataViewColumns never drops TimeStart,
            // TimeEnd, TimeBand or Split.
            dtnew.Columns.AddRange(new DataColumn[20]{
                 new DataColumn("Date", typeof(string)),
                 new DataColumn("Media", typeof(string)),
                 new DataColumn("Channel", typeof(string)),
                 new DataColumn("Program", typeof(string)),
                 new DataColumn("Sector", typeof(string)),
                 new DataColumn("SubSector", typeof(string)),
                 new DataColumn("Category", typeof(string)),
                 new DataColumn("Agency", typeof(string)),
                 new DataColumn("Advertiser", typeof(string)),
                 new DataColumn("Product", typeof(string)),
                 new DataColumn("Brand", typeof(string)),
                 new DataColumn("Version", typeof(string)),
                 new DataColumn("StartTime", typeof(string)),
                 new DataColumn("TimeStart", typeof(string)),
                 new DataColumn("TimeEnd", typeof(string)),
                  new DataColumn("EndTime", typeof(string)),
                  new DataColumn("Duration", typeof(string)),
                  new DataColumn("PositionInBreak", typeof(string)),
                  new DataColumn("TimeBand", typeof(string)),
                  new DataColumn("Split", typeof(string))

                    });

            // One pass per band; the TimeBand entry picks the slice size: 0 for the whole band,
            // then 1, 15, 30 or 60 minutes.
            for (int i = 0; i < startBandArray.Length; i++)
            {
                // This is the same DataView object, not a copy, so each RowFilter replaces the one
                // before and acts on dv itself.
                DataView dvfor = dv;
                //switch case casting
                switch (Convert.ToInt32(TimeBandArray[i]))
                {
                    // Case 0 treats the whole band as one slice and labels each copied row with
                    // the band's start and end and a Split of "00:00:00".
                    case 0:
                        {
                            // Empty entries fall back to "000000" before conversion.
                            DateTime Time1 = DateTime.Parse(Utility.GetTimeFromNumbers(Utility.IsNullStr(startBandArray[i].ToString(), "000000")));
                            DateTime Time2 = DateTime.Parse(Utility.GetTimeFromNumbers(Utility.IsNullStr(endBandArray[i].ToString(), "000000")));

                            dvfor = dv;
                            //For filtering in dataview
                            Int32 filttime1 = Convert.ToInt32((Time1.ToString("HH:mm:ss")).TrimStart('0').Replace(":", ""));
                            // Times turn into HHmmss numbers without leading zeros: 07:00:00
                            // becomes "7:00:00" and then 70000, while 00:30:00 becomes ":30:00"
                            // and then 3000.
                            Int32 filttime2 = Convert.ToInt32((Time2.ToString("HH:mm:ss")).TrimStart('0').Replace(":", ""));
                            // Only rows starting at or after the slice start and ending at or
                            // before its end pass, so a spot crossing a slice edge is in no slice.
                            dvfor.RowFilter = "TimeStart>='" + filttime1 + "' and TimeEnd <='" + filttime2 + "'";
                            foreach (DataRowView drow in dvfor)
                            {
                                dtnew.Rows.Add(drow["Date"], drow["Media"], drow["Channel"],
                                    drow["Program"], drow["Sector"], drow["SubSector"], drow["Category"],
                                    drow["Agency"], drow["Advertiser"], drow["Product"],
                                    drow["Brand"], drow["Version"], drow["StartTime"], drow["TimeStart"], drow["TimeEnd"], drow["EndTime"],
                                    drow["Duration"], drow["PositionInBreak"], (Time1.ToString("HH:mm:ss")).TrimStart('0') + "-" + (Time2.ToString("HH:mm:ss")).TrimStart('0'), "00:00:00");
                            }
                        }
                        break;

                    // One-minute slices; the loop runs while the slice start is at or before the
                    // band end, so 07:00 to 07:03 gives four slices, the last covering 07:03 to
                    // 07:04.
                    case 1:
                        {
                            DateTime Time1 = DateTime.Parse(Utility.GetTimeFromNumbers(Utility.IsNullStr((startBandArray[i].ToString()), "000000")));
                            DateTime Time2 = DateTime.Parse(Utility.GetTimeFromNumbers(Utility.IsNullStr((endBandArray[i].ToString()), "000000")));

                            for (DateTime dt = Time1; dt <= Time2; dt = dt.AddMinutes(1))
                            {
                                dvfor = dv;
                                //For filtering in dataview
                                Int32 filttime1 = Convert.ToInt32((dt.ToString("HH:mm:ss")).TrimStart('0').Replace(":", ""));
                                // Slice end is one minute after its start; the label is built from
                                // the same two times.
                                Int32 filttime2 = Convert.ToInt32((dt.AddMinutes(1).ToString("HH:mm:ss")).TrimStart('0').Replace(":", ""));

                                dvfor.RowFilter = "TimeStart>='" + filttime1 + "' and TimeEnd <='" + filttime2 + "'";
                                foreach (DataRowView drow in dvfor)
                                {
                                    dtnew.Rows.Add(drow["Date"], drow["Media"], drow["Channel"],
                                        drow["Program"], drow["Sector"], drow["SubSector"], drow["Category"],
                                        drow["Agency"], drow["Advertiser"], drow["Product"],
                                        drow["Brand"], drow["Version"], drow["StartTime"], drow["TimeStart"], drow["TimeEnd"], drow["EndTime"], drow["Duration"],
                                        drow["PositionInBreak"], ((dt.ToString("HH:mm:ss")).TrimStart('0') + "-" + (dt.AddMinutes(1).ToString("HH:mm:ss")).TrimStart('0')), "00:01:00");
                                }
                            }
                        }
                        break;

                    // Fifteen-minute slices; the "<" test stops before the band end, so 07:00 to
                    // 08:00 gives 07:00, 07:15, 07:30 and 07:45.
                    case 2:
                        {
                            DateTime Time1 = DateTime.Parse(Utility.GetTimeFromNumbers(Utility.IsNullStr((startBandArray[i].ToString()), "000000")));
                            DateTime Time2 = DateTime.Parse(Utility.GetTimeFromNumbers(Utility.IsNullStr((endBandArray[i].ToString()), "000000")));

                            for (DateTime dt = Time1; dt < Time2; dt = dt.AddMinutes(15))
                            {
                                dvfor = dv;
                                //For filtering in dataview
                                Int32 filttime1 = Convert.ToInt32((dt.ToString("HH:mm:ss")).TrimStart('0').Replace(":", ""));
                                Int32 filttime2 = Convert.ToInt32((dt.AddMinutes(15).ToString("HH:mm:ss")).TrimStart('0').Replace(":", ""));

                                dvfor.RowFilter = "TimeStart>='" + filttime1 + "' and TimeEnd <='" + filttime2 + "'";
                                foreach (DataRowView drow in dvfor)
                                {
                                    dtnew.Rows.Add(drow["Date"], drow["Media"], drow["Channel"],
                                        drow["Program"], drow["Sector"], drow["SubSector"], drow["Category"],
                                        drow["Agency"], drow["Advertiser"], drow["Product"],
                                        drow["Brand"], drow["Version"], drow["StartTime"], drow["TimeStart"], drow["TimeEnd"], drow["EndTime"], drow["Duration"],
                                        drow["PositionInBreak"], ((dt.ToString("HH:mm:ss")).TrimStart('0') + "-" + (dt.AddMinutes(15).ToString("HH:mm:ss")).TrimStart('0')), "00:15:00");
                                }
                            }
                        }
                        break;

                    // Thirty-minute slices, built like the fifteen-minute case; 07:00 to 09:00
                    // gives four slices.
                    case 3:
                        {
                            DateTime Time1 = DateTime.Parse(Utility.GetTimeFromNumbers(Utility.IsNullStr((startBandArray[i].ToString()), "000000")));
                            DateTime Time2 = DateTime.Parse(Utility.GetTimeFromNumbers(Utility.IsNullStr((endBandArray[i].ToString()), "000000")));

                            for (DateTime dt = Time1; dt < Time2; dt = dt.AddMinutes(30))
                            {
                                dvfor = dv;
                                //For filtering in dataview
                                Int32 filttime1 = Convert.ToInt32((dt.ToString("HH:mm:ss")).TrimStart('0').Replace(":", ""));
                                Int32 filttime2 = Convert.ToInt32((dt.AddMinutes(30).ToString("HH:mm:ss")).TrimStart('0').Replace(":", ""));

                                dvfor.RowFilter = "TimeStart>='" + filttime1 + "' and TimeEnd <='" + filttime2 + "'";
                                foreach (DataRowView drow in dvfor)
                                {
                                    dtnew.Rows.Add(drow["Date"], drow["Media"], drow["Channel"],
                                        drow["Program"], drow["Sector"], drow["SubSector"], drow["Category"],
                                        drow["Agency"], drow["Advertiser"], drow["Product"],
                                        drow["Brand"], drow["Version"], drow["StartTime"], drow["TimeStart"], drow["TimeEnd"], drow["EndTime"], drow["Duration"],
                                        drow["PositionInBreak"], ((dt.ToString("HH:mm:ss")).TrimStart('0') + "-" + (dt.AddMinutes(30).ToString("HH:mm:ss")).TrimStart('0')), "00:30:00");
                                }
                            }
                        }
                        break;

                    // Sixty-minute slices, built like the other stepped cases; 07:00 to 10:00
                    // gives three slices.
                    case 4:
                        {
                            DateTime Time1 = DateTime.Parse(Utility.GetTimeFromNumbers(Utility.IsNullStr((startBandArray[i].ToString()), "000000")));
                            DateTime Time2 = DateTime.Parse(Utility.GetTimeFromNumbers(Utility.IsNullStr((endBandArray[i].ToString()), "000000")));

                            for (DateTime dt = Time1; dt < Time2; dt = dt.AddMinutes(60))
                            {
                                dvfor = dv;
                                //For filtering in dataview
                                Int32 filttime1 = Convert.ToInt32((dt.ToString("HH:mm:ss")).TrimStart('0').Replace(":", ""));
                                Int32 filttime2 = Convert.ToInt32((dt.AddMinutes(60).ToString("HH:mm:ss")).TrimStart('0').Replace(":", ""));

                                dvfor.RowFilter = "TimeStart>='" + filttime1 + "' and TimeEnd <='" + filttime2 + "'";
                                foreach (DataRowView drow in dvfor)
                                {
                                    dtnew.Rows.Add(drow["Date"], drow["Media"], drow["Channel"],
                                        drow["Program"], drow["Sector"], drow["SubSector"], drow["Category"],
                                        drow["Agency"], drow["Advertiser"], drow["Product"],
                                        drow["Brand"], drow["Version"], drow["StartTime"], drow["TimeStart"], drow["TimeEnd"], drow["EndTime"], drow["Duration"],
                                        drow["PositionInBreak"], ((dt.ToString("HH:mm:ss")).TrimStart('0') + "-" + (dt.AddMinutes(60).ToString("HH:mm:ss")).TrimStart('0')), "00:60:00");
                                }
                            }
                        }
                        break;

                }

            }

            // The banded table is kept in ViewState under Count3 and then cut to the requested
            // columns.
            DataView dtView = new DataView(dtnew);
            this.ViewState["Count3"] = dtView;
            DataTable dtResult = (RemoveDataViewColumns(dtView, cols1)).ToTable();
            // Response.End inside DumpExcel ends the request once the file is written.
            DumpExcel(dtResult);
        }
        /// <summary>
        /// Maps a column count of 1 to 26 to the letter A to Z for Excel range addresses; any other
        /// value, 0 included, returns an empty string.
        /// </summary>
        private string ReturnCharacterByPassingInterger(int tblColumnCount)
        {
            string charValue = string.Empty;
            switch (tblColumnCount)
            {

                case 1:
                    {
                        charValue = "A";
                        break;
                    }
                case 2:
                    {
                        charValue = "B";
                        break;
                    }
                case 3:
                    {
                        charValue = "C";
                        break;
                    }
                case 4:
                    {
                        charValue = "D";
                        break;
                    }
                case 5:
                    {
                        charValue = "E";
                        break;
                    }
                case 6:
                    {
                        charValue = "F";
                        break;
                    }
                case 7:
                    {
                        charValue = "G";
                        break;
                    }
                case 8:
                    {
                        charValue = "H";
                        break;
                    }
                case 9:
                    {
                        charValue = "I";
                        break;
                    }
                case 10:
                    {
                        charValue = "J";
                        break;
                    }
                case 11:
                    {
                        charValue = "K";
                        break;
                    }
                case 12:
                    {
                        charValue = "L";
                        break;
                    }
                case 13:
                    {
                        charValue = "M";
                        break;
                    }
                case 14:
                    {
                        charValue = "N";
                        break;
                    }
                case 15:
                    {
                        charValue = "O";
                        break;
                    }
                case 16:
                    {
                        charValue = "P";
                        break;
                    }
                case 17:
                    {
                        charValue = "Q";
                        break;
                    }
                case 18:
                    {
                        charValue = "R";
                        break;
                    }
                case 19:
                    {
                        charValue = "S";
                        break;
                    }
                case 20:
                    {
                        charValue = "T";
                        break;
                    }
                case 21:
                    {
                        charValue = "U";
                        break;
                    }
                case 22:
                    {
                        charValue = "V";
                        break;
                    }
                case 23:
                    {
                        charValue = "W";
                        break;
                    }
                case 24:
                    {
                        charValue = "X";
                        break;
                    }
                case 25:
                    {
                        charValue = "Y";
                        break;
                    }
                case 26:
                    {
                        charValue = "Z";
                        break;
                    }
            }
            return charValue;
        }
        /// <summary>
        /// Writes the selection table, the summary and the detail rows onto one sheet at fixed
        /// anchors and sends it as an .xlsx download.
        /// </summary>
        private void DumpExcelSummary(DataTable tbl, DataTable tblSummary)
        {
            var tblColumnCount = tbl.Columns.Count;
            string alphabatCol = string.Empty;
            // The letter marks the last detail column, e.g. 15 columns give "O", so the header
            // range is "A13:O13".
            alphabatCol = ReturnCharacterByPassingInterger(tblColumnCount);
            // With zero columns nothing is sent and the page renders as usual.
            if (tblColumnCount > 0)
            {

                using (ExcelPackage excel = new ExcelPackage())
                {
                    try
                    {

                        var workSheet = excel.Workbook.Worksheets.Add("CytaRen-CommercialReport");
                        DataTable uTable = CreateDatatableofUserSelection();
                        // The selection table fills rows 1 to 8: a header plus seven rows.
                        workSheet.Cells["A1"].LoadFromDataTable(uTable, true);
                        // Summary header on row 10 with its rows below.
                        workSheet.Cells["A10"].LoadFromDataTable(tblSummary, true);
                        // Detail header on row 13, the row that gets the filter and bold style.
                        workSheet.Cells["A13"].LoadFromDataTable(tbl, true);
                        workSheet.DefaultColWidth = 20;
                        workSheet.Cells["A13:" + alphabatCol + "13"].AutoFilter = true;
                        using (OfficeOpenXml.ExcelRange rng = workSheet.Cells["A13:" + alphabatCol + "13"])
                        {
                            rng.Style.Font.Bold = true;

                        }
                        using (OfficeOpenXml.ExcelRange rng = workSheet.Cells["A10:C10"])
                        {
                            rng.Style.Font.Bold = true;

                        }
                        using (OfficeOpenXml.ExcelRange rng = workSheet.Cells["A1:B1"])
                        {
                            rng.Style.Font.Bold = true;

                        }
                    }
                    catch { }
                    // The workbook is sent even when the try block failed part-way, since its
                    // exceptions are swallowed.
                    Response.Clear();
                    Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                    Response.AddHeader("content-disposition", "attachment;  filename=" + "CytaRen-CommercialReport" + ".xlsx");
                    Response.BinaryWrite(excel.GetAsByteArray());
                    // Response.End stops any further page output after the file bytes.
                    Response.End();
                }
            }
        }
        /// <summary>
        /// Same as DumpExcelSummary without the summary block: selection table on rows 1 to 8,
        /// detail header on row 10.
        /// </summary>
        private void DumpExcel(DataTable tbl)
        {
            var tblColumnCount = tbl.Columns.Count;
            string alphabatCol = string.Empty;
            alphabatCol = ReturnCharacterByPassingInterger(tblColumnCount);
            if (tblColumnCount > 0)
            {

                using (ExcelPackage excel = new ExcelPackage())
                {
                    try
                    {

                        var workSheet = excel.Workbook.Worksheets.Add("CytaRen-CommercialReport");
                        DataTable uTable = CreateDatatableofUserSelection();
                        workSheet.Cells["A1"].LoadFromDataTable(uTable, true);
                        workSheet.Cells["A10"].LoadFromDataTable(tbl, true);
                        workSheet.DefaultColWidth = 20;
                        // AutoFilter and bold cover the detail header from A to the last column's
                        // letter.
                        workSheet.Cells["A10:" + alphabatCol + "10"].AutoFilter = true;
                        using (OfficeOpenXml.ExcelRange rng = workSheet.Cells["A10:" + alphabatCol + "10"])
                        {
                            rng.Style.Font.Bold = true;

                        }
                        using (OfficeOpenXml.ExcelRange rng = workSheet.Cells["A1:B1"])
                        {
                            rng.Style.Font.Bold = true;

                        }
                    }
                    catch { }
                    Response.Clear();
                    Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                    Response.AddHeader("content-disposition", "attachment;  filename=" + "CytaRen-CommercialReport" + ".xlsx");
                    Response.BinaryWrite(excel.GetAsByteArray());
                    Response.End();
                }
            }
        }
        /// <summary>
        /// Loads the same filters as Inngrid into objDSExport; it sets no time-band parameters and
        /// no grid visibility, and its normal-mode cols do not add TimeBand or Split.
        /// </summary>
        private void InngridExport()
        {
            String sDate = Utility.GetRequestedVal("sd", "01_01_2000").Replace("_", "/");
            String eDate = Utility.GetRequestedVal("ed", "01_01_2000").Replace("_", "/");

            mediaTypeCode = Utility.ToInt(Utility.GetRequestedVal("mtc", "0"));
            bool mediaCodeAll = Utility.ToBool(Utility.GetRequestedVal("mc", "false"));
            // Uses the same session key and "mc" rule as Inngrid.
            mediaCodes = mediaCodeAll ? "" : Convert.ToString(Session["SearchMediaCodes_TVRC"]);

            programCode = Utility.ToInt(Utility.GetRequestedVal("prg", "0"));
            sectorCode = Utility.ToInt(Utility.GetRequestedVal("s", "0"));
            subSectorCode = Utility.ToInt(Utility.GetRequestedVal("ss", "0"));

            categoryCode = Utility.GetRequestedVal("cc", "");
            StartTimeBand = Utility.GetRequestedVal("StartTimeBand", "");
            EndTimeBand = Utility.GetRequestedVal("EndTimeBand", "");
            TimeBand1 = Utility.GetRequestedVal("TimeBand", "");
            advertiserCode = Utility.ToInt(Utility.GetRequestedVal("adv", "0"));
            brandCode = Utility.ToInt(Utility.GetRequestedVal("brnd", "0"));
            productCode = Utility.GetRequestedVal("prod", "");
            versionCode = Utility.ToInt(Utility.GetRequestedVal("ver", "0"));
            agencyCode = Utility.ToInt(Utility.GetRequestedVal("agn", "0"));

            sTime = Utility.GetRequestedVal("st", "0");
            eTime = Utility.GetRequestedVal("et", "0");
            sLength = Utility.ToInt(Utility.GetRequestedVal("sl", "0"));
            eLength = Utility.ToInt(Utility.GetRequestedVal("el", "0"));
            posInBreak = Utility.ToInt(Utility.GetRequestedVal("pos", "0"));

           
            sPrice = Utility.ToInt(Utility.GetRequestedVal("sp", "0"));
            ePrice = Utility.ToInt(Utility.GetRequestedVal("ep", "0"));
            firstAppearanceOnly = Utility.ToBool(Utility.GetRequestedVal("fa", "0"));

            days = Utility.GetRequestedVal("days", "");

            cols = Utility.GetRequestedVal("cols", "ProdVersionCode, ProductCode, ProdVersionName, ProductName, Price");
            cols = "MediaTypeCode, ProdVersionCode, ProductCode, " + cols;
            if (sDate != "1/1/2000" || eDate != "1/1/2000")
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
            // As in Inngrid, the query's end time becomes the last band's end.
            if (EndTimeBand!="")
            {
                string[] output = EndTimeBand.Split(',');
                eTime = output[output.Length - 1];
            }

            objDSExport.SelectParameters["userID"].DefaultValue = AppUser.CurrUserID.ToString();
            objDSExport.SelectParameters["sDate"].DefaultValue = sDate.ToString();
            objDSExport.SelectParameters["eDate"].DefaultValue = eDate.ToString();
            objDSExport.SelectParameters["mediaTypeCode"].DefaultValue = mediaTypeCode.ToString();
            objDSExport.SelectParameters["mediaCodes"].DefaultValue = mediaCodes;

            objDSExport.SelectParameters["programCode"].DefaultValue = programCode.ToString();
            objDSExport.SelectParameters["sectorCode"].DefaultValue = sectorCode.ToString();
            objDSExport.SelectParameters["subSectorCode"].DefaultValue = subSectorCode.ToString();
            objDSExport.SelectParameters["subSector2Code"].DefaultValue = subSectorCode.ToString();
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
            objDSExport.SelectParameters["days"].DefaultValue = days.ToString();
        
        }

        /// <summary>
        /// Opens the detail view for the clicked summary row's media type.
        /// </summary>
        protected void radGridAll_ItemCommand(object source, GridCommandEventArgs e)
        {
            if (e.CommandName == "GetDetail")
            {
                // MediaType and CountRecord must be in the summary grid's data key names.
                var MediaType = Utility.ToInt(e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["MediaType"].ToString());
                var recordCount = Utility.ToInt(e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["CountRecord"].ToString());
                // Rows with no records do nothing, so the summary stays on screen.
                if (recordCount != 0)
                {

                // Inngrid sets the request's media type first; the next two lines override it with
                // the row's type on both data sources.
                Inngrid();
                objDS.SelectParameters["MediaTypeCode"].DefaultValue = MediaType.ToString();
                objDSExport.SelectParameters["MediaTypeCode"].DefaultValue = MediaType.ToString();
                // Saved so btnExport_Clicked uses this row's media type on a later postback.
                Session["mtc"] = Convert.ToInt32(MediaType.ToString());
                radGrid.DataSourceID = "objDS";
                radGridAll.Visible = false;
                SummaryDIVTOP.Visible = false;
                InnerDIV.Style.Add("display", "block");
                InnerDIVTOP.Visible = true;
                }
             
            }

        }
        /// <summary>
        /// Telerik raises this when the summary grid needs data; it fills objDSAll from the
        /// request, binds the grid to it and caches the result for the summary export.
        /// </summary>
        protected void radGridAll_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            String sDate = Utility.GetRequestedVal("sd", "01_01_2000").Replace("_", "/");
            String eDate = Utility.GetRequestedVal("ed", "01_01_2000").Replace("_", "/");

            mediaTypeCode = Utility.ToInt(Utility.GetRequestedVal("mtc", "0"));
            bool mediaCodeAll = Utility.ToBool(Utility.GetRequestedVal("mc", "false"));
            mediaCodes = mediaCodeAll ? "" : Convert.ToString(Session["SearchMediaCodes_TVRC"]);

            programCode = Utility.ToInt(Utility.GetRequestedVal("prg", "0"));
            sectorCode = Utility.ToInt(Utility.GetRequestedVal("s", "0"));
            subSectorCode = Utility.ToInt(Utility.GetRequestedVal("ss", "0"));

            categoryCode = Utility.GetRequestedVal("cc", "");
            advertiserCode = Utility.ToInt(Utility.GetRequestedVal("adv", "0"));
            brandCode = Utility.ToInt(Utility.GetRequestedVal("brnd", "0"));
            productCode = Utility.GetRequestedVal("prod", "");
            versionCode = Utility.ToInt(Utility.GetRequestedVal("ver", "0"));
            agencyCode = Utility.ToInt(Utility.GetRequestedVal("agn", "0"));

            sTime = Utility.GetRequestedVal("st", "0");
            eTime = Utility.GetRequestedVal("et", "0");
            sLength = Utility.ToInt(Utility.GetRequestedVal("sl", "0"));
            eLength = Utility.ToInt(Utility.GetRequestedVal("el", "0"));
            posInBreak = Utility.ToInt(Utility.GetRequestedVal("pos", "0"));
           
            sPrice = Utility.ToInt(Utility.GetRequestedVal("sp", "0"));
            ePrice = Utility.ToInt(Utility.GetRequestedVal("ep", "0"));
            firstAppearanceOnly = Utility.ToBool(Utility.GetRequestedVal("fa", "0"));

            days = Utility.GetRequestedVal("days", "");

            cols = Utility.GetRequestedVal("cols", "ProdVersionCode, ProductCode, ProdVersionName, ProductName, Price");
            cols = "MediaTypeCode, ProdVersionCode, ProductCode, " + cols;
            if (sDate != "1/1/2000" || eDate != "1/1/2000")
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

            // objDSAll gets no time-band lists, so the summary counts cover the plain time range.
            objDSAll.SelectParameters["userID"].DefaultValue = AppUser.CurrUserID.ToString();
            objDSAll.SelectParameters["sDate"].DefaultValue = sDate.ToString();
            objDSAll.SelectParameters["eDate"].DefaultValue = eDate.ToString();
            objDSAll.SelectParameters["mediaTypeCode"].DefaultValue = mediaTypeCode.ToString();
            objDSAll.SelectParameters["mediaCodes"].DefaultValue = mediaCodes;
           
            objDSAll.SelectParameters["programCode"].DefaultValue = programCode.ToString();
            objDSAll.SelectParameters["sectorCode"].DefaultValue = sectorCode.ToString();
            objDSAll.SelectParameters["subSectorCode"].DefaultValue = subSectorCode.ToString();
            objDSAll.SelectParameters["subSector2Code"].DefaultValue = subSectorCode.ToString();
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
            objDSAll.SelectParameters["days"].DefaultValue = days.ToString();
          
            // Binding by ID lets the grid run objDSAll itself when it binds.
            radGridAll.DataSourceID = "objDSAll";
            SummaryDIVTOP.Visible = true;
            DataView dv = new DataView();
            // This extra Select keeps a DataView in ViewState under dvSummaryTVCR for
            // btnExportSummary_Clicked.
            dv = (DataView)objDSAll.Select();
            this.ViewState["dvSummaryTVCR"] = dv;
        }
        /// <summary>
        /// Selecting handler that sets MaximumRows to 1 for the row query and passes the args to
        /// the select method as "e"; the count query is left alone.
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
        /// Builds the two-column block at the top of each workbook from the display values in the
        /// z-prefixed query keys.
        /// </summary>
        private DataTable CreateDatatableofUserSelection()
        {
            string SectorValue = string.Empty;
            string SubSectorValue = string.Empty;
            string CategoryValue = string.Empty;
            string AgencyValue = string.Empty;
            string AdvertiserValue = string.Empty;
            string ProductValue = string.Empty;
            string Version = string.Empty;

            // Missing keys give empty text, so every label row is written even with no value.
            SectorValue = Utility.GetRequestedVal("zs", "");
            SubSectorValue = Utility.GetRequestedVal("zss", "");
            CategoryValue = Utility.GetRequestedVal("zc", "");
            AdvertiserValue = Utility.GetRequestedVal("zad", "");
            ProductValue = Utility.GetRequestedVal("zp", "");
            AgencyValue = Utility.GetRequestedVal("zag", "");
            Version = Utility.GetRequestedVal("zve", ""); 

            DataTable dtabl = new DataTable();
            dtabl.Columns.Add("Products", typeof(string));
            dtabl.Columns.Add("User Selection", typeof(string));
            // Rows keep this fixed order; with the header they fill sheet rows 1 to 8.
            dtabl.Rows.Add("Sector", SectorValue);            
            dtabl.Rows.Add("Sub Sector", SubSectorValue);
            dtabl.Rows.Add("Category", CategoryValue);
            dtabl.Rows.Add("Advertiser", AdvertiserValue);
            dtabl.Rows.Add("Agency", AgencyValue);
            dtabl.Rows.Add("Product", ProductValue);
            dtabl.Rows.Add("Version", Version);
            return dtabl;
        }

        /// <summary>
        /// Detail and summary panel buttons share each download routine.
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
        /// Like CommonDownloadAll but fetches files by brand only, with no date range, and names
        /// the archive and its folders from BrandName.
        /// </summary>
        private void CommonDownloadAllProduct()
        {
            int mediaTypeCode = 0;
            int brand = 0;
            String watfilePath = string.Empty;
            mediaTypeCode = Utility.ToInt(Utility.GetRequestedVal("mtc", "0"));
            // Read from the "brnd" key; a missing key gives 0.
            brand = Utility.ToInt(Utility.GetRequestedVal("brnd", "0"));
            var dt = Calletor.RfController.GetVideosAudiosProduct(mediaTypeCode, brand);

            if (dt.Rows.Count > 0)
            {
                Response.Clear();
                Response.BufferOutput = false;
                string filename = string.Empty;
                string subCategory = string.Empty;
                string CategoryName = (dt.Rows[0]["BrandName"].ToString()).Replace("/", "") + ".zip";
                CategoryName = CategoryName.Replace(" ", "_");
                Response.ContentType = "application/zip";
                Response.AddHeader("content-disposition", "filename=" + CategoryName);
                using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile())
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        filename = string.Empty;
                        subCategory = string.Empty;
                        filename = row["DFile"].ToString();
                        subCategory = (row["BrandName"].ToString()).Replace("/", "");
                        subCategory = subCategory.Replace(" ", "_");
                        // Same folder choice as CommonDownloadAll: type 1 uses videos, types 3 and
                        // 5 use radio, others add no files.
                        if (mediaTypeCode.ToString() == "1")
                        {
                            watfilePath = Server.MapPath("../videos/" + filename);
                        }
                        else if (mediaTypeCode.ToString() == "3" || mediaTypeCode.ToString() == "5")
                        {
                            watfilePath = Server.MapPath("../radio/" + filename);
                        }
                        if (filename != "")
                        {
                            if (System.IO.File.Exists(watfilePath))
                            {
                                try
                                {
                                    zip.AddFile(watfilePath, subCategory);
                                }
                                catch
                                {
                                }
                            }
                        }

                    }
                    zip.Save(Response.OutputStream);
                }
                Response.Close();
                Response.End();
            }
            else
            {
                AjaxFuncs.MsgBox(Page, "No record exists!");
            }

        }
        /// <summary>
        /// Like CommonDownloadAllProduct but selects files by advertiser from the "adv" key and
        /// names the archive and its folders from AdvertiserName.
        /// </summary>
        private void CommonDownloadAllAdvertiser()
        {
            int mediaTypeCode = 0;
            int adv = 0;
            String watfilePath = string.Empty;
            mediaTypeCode = Utility.ToInt(Utility.GetRequestedVal("mtc", "0"));
            adv = Utility.ToInt(Utility.GetRequestedVal("adv", "0"));
            var dt = Calletor.RfController.GetVideosAudiosAdvertiser(mediaTypeCode, adv);

            if (dt.Rows.Count > 0)
            {
                Response.Clear();
                Response.BufferOutput = false;
                string filename = string.Empty;
                string subCategory = string.Empty;
                // The first row's advertiser names the archive, with "/" removed and spaces turned
                // into "_".
                string CategoryName = (dt.Rows[0]["AdvertiserName"].ToString()).Replace("/", "") + ".zip";
                CategoryName = CategoryName.Replace(" ", "_");
                Response.ContentType = "application/zip";
                Response.AddHeader("content-disposition", "filename=" + CategoryName);
                using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile())
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        filename = string.Empty;
                        subCategory = string.Empty;
                        filename = row["DFile"].ToString();
                        subCategory = (row["AdvertiserName"].ToString()).Replace("/", "");
                        subCategory = subCategory.Replace(" ", "_");
                        if (mediaTypeCode.ToString() == "1")
                        {
                            watfilePath = Server.MapPath("../videos/" + filename);
                        }
                        else if (mediaTypeCode.ToString() == "3" || mediaTypeCode.ToString() == "5")
                        {
                            watfilePath = Server.MapPath("../radio/" + filename);
                        }
                        if (filename != "")
                        {
                            if (System.IO.File.Exists(watfilePath))
                            {
                                try
                                {
                                    zip.AddFile(watfilePath, subCategory);
                                }
                                catch
                                {
                                }
                            }
                        }

                    }
                    zip.Save(Response.OutputStream);
                }
                Response.Close();
                Response.End();
            }
            else
            {
                AjaxFuncs.MsgBox(Page, "No record exists!");
            }

        }
    }
}
