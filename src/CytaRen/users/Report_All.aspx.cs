/*
 * Serves a media-advertising report page whose filters arrive in the query string and whose
 * per-media code lists come from session keys SearchMediaCodes_*. radGridAll_NeedDataSource fills
 * objDSAll for the per-media summary grid and copies the cc, adv and brnd filters to session. A
 * GetDetail click on a summary row fills objDS for the detail grid through Inngrid and keeps the
 * chosen media type in Session["mtc"], which later downloads and the detail export read. The
 * download handlers stream zip archives of media files from site folders, and the export handlers
 * fill objDSExport through InngridExport and write an xlsx workbook with EPPlus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Data;

using Telerik.Web.UI;
using CytaRen.Common;

namespace CytaRen.Users
{
    public partial class Report_All : Calletor.BasePage
    {
        #region Fields
        int mediaTypeCode = 0;
        /// <summary>
        /// Comma-joined media code list rebuilt by each of the three filter methods. Like the other
        /// fields it lives for one request only, because ASP.NET creates a new page object for
        /// every request, so anything needed on a later postback is kept in Session or ViewState
        /// instead.
        /// </summary>
        string mediaCodes = "";
        string sectorCode = "";
        string subSectorCode = "";
        string categoryCode = "";
        string advertiserCode = "";
        string brandCode = "";
        string productCode = "";
        string versionCode = "";
        string agencyCode = "";
        int sTime = 0;
        int eTime = 0;
        int sPrice = 0;
        int ePrice = 0;
        bool firstAppearanceOnly = false;

        /// <summary>
        /// Query-string switches read in Page_Load; each one shows or hides a pair of panels, one
        /// shown with the detail view and one with the summary view, holding the matching download
        /// buttons.
        /// </summary>
        bool downloadOnly = false;
        bool downloadOnlyProduct = false;
        bool downloadOnlyAdv = false;

        int mtc = 0;
	    #endregion
        #region Event Handler
        protected void Page_Init(Object sender, EventArgs e)
        {
            
        }
        protected void Page_Load(Object sender, EventArgs e)
        {
            // Each switch defaults to "0" when absent, so a plain request shows none of the
            // download panels: down drives the category pair, downpro the product pair and downadv
            // the advertiser pair. This runs on postbacks too, and a postback goes back to the
            // same URL with its query string, so the panels keep their state.
            downloadOnly = Utility.ToBool(Utility.GetRequestedVal("down", "0"));
            downloadOnlyProduct = Utility.ToBool(Utility.GetRequestedVal("downpro", "0"));
            downloadOnlyAdv = Utility.ToBool(Utility.GetRequestedVal("downadv", "0"));
            if (downloadOnly)
            {
                pnlCategory.Visible=true;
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


            // Only on the first request: clears the saved summary view and the cc, adv and brnd
            // session filters, so the session-based downloads start from empty values instead of
            // ones left by an earlier report in the same session.
            if (!this.Page.IsPostBack)
            {
                this.ViewState["dvSummary"] = null;                
                Session["cc"]="";
                Session["adv"] = "";
                Session["brnd"] = "";
            }
        }
        /// <summary>
        /// Called when the detail grid is shown. It makes the grouping links visible and, for
        /// country codes 58 and 218 from AppUser.GetCountry, swaps the RealCost column format for a
        /// currency-prefixed one; any other code keeps the format from the markup. With {0:N2}, a
        /// cost of 1234.5 renders as RD$ &lt;b&gt;1,234.50&lt;/b&gt; under a culture with comma
        /// grouping and a period decimal point.
        /// </summary>
        private void PrepareGridColumns()
        {
            lnkGrp_Adv.Visible = true;
            lnkGrp_Brnd.Visible = true;
            lnkGrp_Media.Visible = true;
            GridBoundColumn column = radGrid.Columns.FindByUniqueName("RealCost") as GridBoundColumn;
            switch (AppUser.GetCountry())
            {
                case 58: column.DataFormatString = "<small>RD$ <b>{0:N2}</b><small>"; break;
                case 218: column.DataFormatString = "<small>TT$ <b>{0:N2}</b><small>"; break;
            }
        }
        /// <summary>
        /// Runs whenever the summary grid needs data, on its first bind and on any rebind. It
        /// rebuilds every filter from the query string and session on each call, fills objDSAll's
        /// select parameters, and then points the grid at objDSAll so the grid performs the select
        /// with those values.
        /// </summary>
        protected void radGridAll_NeedDataSource(Object source, GridNeedDataSourceEventArgs e)
        {
            // sd and ed default to 01_01_2000 when absent; underscores become slashes and the
            // result is passed on as text without being parsed here.
            string strsDate = Utility.GetRequestedVal("sd", "01_01_2000").Replace("_", "/");
            string streDate = Utility.GetRequestedVal("ed", "01_01_2000").Replace("_", "/");
            // The mcXX values are whole-media flags, one per media type, each defaulting to false
            // when absent.
            bool searchTV1 = Utility.ToBool(Utility.GetRequestedVal("mcTV", "false"));
            bool searchRD1 = Utility.ToBool(Utility.GetRequestedVal("mcRD", "false"));
            bool searchCB1 = Utility.ToBool(Utility.GetRequestedVal("mcCB", "false"));
            bool searchPR1 = Utility.ToBool(Utility.GetRequestedVal("mcPR", "false"));
            bool searchOD1 = Utility.ToBool(Utility.GetRequestedVal("mcOD", "false"));
            bool searchIN1 = Utility.ToBool(Utility.GetRequestedVal("mcIN", "false"));
        
            // A media type is searched when its whole-media flag is set or the session holds a
            // code list for it. Convert.ToString turns a missing session entry into an empty
            // string, so a missing list and an empty list are treated the same.
            bool searchTV = searchTV1 || Convert.ToString(Session["SearchMediaCodes_TV"]) != "";
            bool searchRD = searchRD1 || Convert.ToString(Session["SearchMediaCodes_RD"]) != "";
            bool searchCB = searchCB1 || Convert.ToString(Session["SearchMediaCodes_CB"]) != "";
            bool searchPR = searchPR1 || Convert.ToString(Session["SearchMediaCodes_PR"]) != "";
            bool searchOD = searchOD1 || Convert.ToString(Session["SearchMediaCodes_OD"]) != "";
            bool searchIN = searchIN1 || Convert.ToString(Session["SearchMediaCodes_IN"]) != "";

            // Code lists are only collected for media types whose whole-media flag is off. TV's
            // list starts the string and each later non-empty list is appended after a comma.
            // Example: all flags false, TV list "4,5", RD empty, CB "7" gives "4,5,7"; with
            // mcTV=true instead, TV is skipped and the result is ",7", leading comma included.
            mediaCodes = !searchTV1 ? Convert.ToString(Session["SearchMediaCodes_TV"]) : "";
            mediaCodes += !searchRD1 ? Convert.ToString(Session["SearchMediaCodes_RD"]) == "" ? "" : ("," + Convert.ToString(Session["SearchMediaCodes_RD"])) : "";
            mediaCodes += !searchCB1 ? Convert.ToString(Session["SearchMediaCodes_CB"]) == "" ? "" : ("," + Convert.ToString(Session["SearchMediaCodes_CB"])) : "";
            mediaCodes += !searchPR1 ? Convert.ToString(Session["SearchMediaCodes_PR"]) == "" ? "" : ("," + Convert.ToString(Session["SearchMediaCodes_PR"])) : "";
            mediaCodes += !searchOD1 ? Convert.ToString(Session["SearchMediaCodes_OD"]) == "" ? "" : ("," + Convert.ToString(Session["SearchMediaCodes_OD"])) : "";
            mediaCodes += !searchIN1 ? Convert.ToString(Session["SearchMediaCodes_IN"]) == "" ? "" : ("," + Convert.ToString(Session["SearchMediaCodes_IN"])) : "";
            
            // Text filters default to empty strings and are passed through to the parameters
            // unchanged.
            sectorCode = Utility.GetRequestedVal("s", "");
            subSectorCode = Utility.GetRequestedVal("ss", "");
            categoryCode = Utility.GetRequestedVal("cc", "");
            // cc, adv and brnd are also copied to session because btnDownloadAll,
            // btnDownloadAllAdv and btnDownloadAllProduct read them from there on later postbacks;
            // the summary download buttons read the same names straight from the query string
            // instead.
            Session["cc"] = Utility.GetRequestedVal("cc", "");
            advertiserCode = Utility.GetRequestedVal("adv", "");
            Session["adv"] = Utility.GetRequestedVal("adv", "");
            brandCode = Utility.GetRequestedVal("brnd", "");
            Session["brnd"] = Utility.GetRequestedVal("brnd", "");
            productCode = Utility.GetRequestedVal("prod", "");
            versionCode = Utility.GetRequestedVal("ver", "");
            agencyCode = Utility.GetRequestedVal("agn", "");
            sPrice = Utility.ToInt(Utility.GetRequestedVal("sp", "0"));
            ePrice = Utility.ToInt(Utility.GetRequestedVal("ep", "0"));
            firstAppearanceOnly = Utility.ToBool(Utility.GetRequestedVal("fa", "0"));

            // Values are set as DefaultValue strings, so booleans become "True" or "False" and
            // integers their decimal text. Each name used here must match a select parameter
            // declared on objDSAll in the markup, since the indexer finds parameters by name.
            objDSAll.SelectParameters["userID"].DefaultValue = AppUser.CurrUserID.ToString();
            objDSAll.SelectParameters["sDate"].DefaultValue = strsDate.ToString();
            objDSAll.SelectParameters["eDate"].DefaultValue = streDate.ToString();
            objDSAll.SelectParameters["searchTV"].DefaultValue = searchTV.ToString();
            objDSAll.SelectParameters["searchRD"].DefaultValue = searchRD.ToString();
            objDSAll.SelectParameters["searchCB"].DefaultValue = searchCB.ToString();
            objDSAll.SelectParameters["searchPR"].DefaultValue = searchPR.ToString();
            objDSAll.SelectParameters["searchOD"].DefaultValue = searchOD.ToString();
            objDSAll.SelectParameters["mediaCodes"].DefaultValue = mediaCodes;
            objDSAll.SelectParameters["sectorName"].DefaultValue = sectorCode;
            objDSAll.SelectParameters["subSectorName"].DefaultValue = subSectorCode;
            objDSAll.SelectParameters["categoryName"].DefaultValue = categoryCode;
            objDSAll.SelectParameters["advertiserName"].DefaultValue = advertiserCode;
            objDSAll.SelectParameters["brandName"].DefaultValue = brandCode; 
            objDSAll.SelectParameters["productName"].DefaultValue = productCode; 
            objDSAll.SelectParameters["agencyName"].DefaultValue = agencyCode; 
            objDSAll.SelectParameters["sPrice"].DefaultValue = sPrice.ToString(); 
            objDSAll.SelectParameters["ePrice"].DefaultValue = ePrice.ToString();
            objDSAll.SelectParameters["fa"].DefaultValue = firstAppearanceOnly.ToString();
            objDSAll.SelectParameters["searchIN"].DefaultValue = searchIN.ToString();
            // Assigning DataSourceID inside NeedDataSource makes the grid bind through objDSAll
            // with the parameters that were just set.
            radGridAll.DataSourceID = "objDSAll";
            SummaryDIVTOP.Visible = true;     
            // objDSAll.Select is also called directly so a copy of the summary rows is kept in
            // ViewState; btnExportSummary reads it back from there instead of querying again. The
            // cast expects the select result to be a DataView.
            DataView dvSummary = new DataView();            
            dvSummary = (DataView)objDSAll.Select();
            this.ViewState["dvSummary"] = dvSummary;
        }
        /// <summary>
        /// Same filter rebuild as radGridAll_NeedDataSource but for the detail source objDS,
        /// without writing session values or binding anything. It leaves MediaTypeCode untouched;
        /// radGridAll_ItemCommand sets that right after calling this and then assigns radGrid's
        /// DataSourceID.
        /// </summary>
        void Inngrid()
        {
            string strsDate = Utility.GetRequestedVal("sd", "01_01_2000").Replace("_", "/");
            string streDate = Utility.GetRequestedVal("ed", "01_01_2000").Replace("_", "/");

            bool searchTV1 = Utility.ToBool(Utility.GetRequestedVal("mcTV", "false"));
            bool searchRD1 = Utility.ToBool(Utility.GetRequestedVal("mcRD", "false"));
            bool searchCB1 = Utility.ToBool(Utility.GetRequestedVal("mcCB", "false"));
            bool searchPR1 = Utility.ToBool(Utility.GetRequestedVal("mcPR", "false"));
            bool searchOD1 = Utility.ToBool(Utility.GetRequestedVal("mcOD", "false"));
            bool searchIN1 = Utility.ToBool(Utility.GetRequestedVal("mcIN", "false"));

            bool searchTV = searchTV1 || Convert.ToString(Session["SearchMediaCodes_TV"]) != "";
            bool searchRD = searchRD1 || Convert.ToString(Session["SearchMediaCodes_RD"]) != "";
            bool searchCB = searchCB1 || Convert.ToString(Session["SearchMediaCodes_CB"]) != "";
            bool searchPR = searchPR1 || Convert.ToString(Session["SearchMediaCodes_PR"]) != "";
            bool searchOD = searchOD1 || Convert.ToString(Session["SearchMediaCodes_OD"]) != "";
            bool searchIN = searchIN1 || Convert.ToString(Session["SearchMediaCodes_IN"]) != "";

            // Built exactly as in radGridAll_NeedDataSource; the three copies of this logic have
            // to stay in step, or the summary grid, the detail grid and the export would filter on
            // different media codes.
            mediaCodes = !searchTV1 ? Convert.ToString(Session["SearchMediaCodes_TV"]) : "";
            mediaCodes += !searchRD1 ? Convert.ToString(Session["SearchMediaCodes_RD"]) == "" ? "" : ("," + Convert.ToString(Session["SearchMediaCodes_RD"])) : "";
            mediaCodes += !searchCB1 ? Convert.ToString(Session["SearchMediaCodes_CB"]) == "" ? "" : ("," + Convert.ToString(Session["SearchMediaCodes_CB"])) : "";
            mediaCodes += !searchPR1 ? Convert.ToString(Session["SearchMediaCodes_PR"]) == "" ? "" : ("," + Convert.ToString(Session["SearchMediaCodes_PR"])) : "";
            mediaCodes += !searchOD1 ? Convert.ToString(Session["SearchMediaCodes_OD"]) == "" ? "" : ("," + Convert.ToString(Session["SearchMediaCodes_OD"])) : "";
            mediaCodes += !searchIN1 ? Convert.ToString(Session["SearchMediaCodes_IN"]) == "" ? "" : ("," + Convert.ToString(Session["SearchMediaCodes_IN"])) : "";

            sectorCode = Utility.GetRequestedVal("s", "");
            subSectorCode = Utility.GetRequestedVal("ss", "");
            categoryCode = Utility.GetRequestedVal("cc", "");
            advertiserCode = Utility.GetRequestedVal("adv", "");
            brandCode = Utility.GetRequestedVal("brnd", "");
            productCode = Utility.GetRequestedVal("prod", "");
            versionCode = Utility.GetRequestedVal("ver", "");
            agencyCode = Utility.GetRequestedVal("agn", "");
            sPrice = Utility.ToInt(Utility.GetRequestedVal("sp", "0"));
            ePrice = Utility.ToInt(Utility.GetRequestedVal("ep", "0"));
            firstAppearanceOnly = Utility.ToBool(Utility.GetRequestedVal("fa", "0"));

            // Only staged here: objDS runs its select when radGrid binds, and ObjDS_Selecting adds
            // the paging arguments at that point.
            objDS.SelectParameters["userID"].DefaultValue = AppUser.CurrUserID.ToString();
            objDS.SelectParameters["sDate"].DefaultValue = strsDate.ToString();
            objDS.SelectParameters["eDate"].DefaultValue = streDate.ToString(); 
            objDS.SelectParameters["searchTV"].DefaultValue = searchTV.ToString(); 
            objDS.SelectParameters["searchRD"].DefaultValue = searchRD.ToString(); 
            objDS.SelectParameters["searchCB"].DefaultValue = searchCB.ToString(); 
            objDS.SelectParameters["searchPR"].DefaultValue = searchPR.ToString(); 
            objDS.SelectParameters["searchOD"].DefaultValue = searchOD.ToString(); 
            objDS.SelectParameters["mediaCodes"].DefaultValue = mediaCodes; 
            objDS.SelectParameters["sectorName"].DefaultValue = sectorCode; 
            objDS.SelectParameters["subSectorName"].DefaultValue = subSectorCode; 
            objDS.SelectParameters["categoryName"].DefaultValue = categoryCode; 
            objDS.SelectParameters["advertiserName"].DefaultValue = advertiserCode; 
            objDS.SelectParameters["brandName"].DefaultValue = brandCode; 
            objDS.SelectParameters["productName"].DefaultValue = productCode; 
            objDS.SelectParameters["agencyName"].DefaultValue = agencyCode; 
            objDS.SelectParameters["sPrice"].DefaultValue = sPrice.ToString(); 
            objDS.SelectParameters["ePrice"].DefaultValue = ePrice.ToString();
            objDS.SelectParameters["fa"].DefaultValue = firstAppearanceOnly.ToString();
            objDS.SelectParameters["searchIN"].DefaultValue = searchIN.ToString();
        }
        /// <summary>
        /// Third copy of the filter rebuild, feeding objDSExport for the Excel exports. Both export
        /// handlers call it first and then set MediaTypeCode themselves, from Session["mtc"] for
        /// the detail export or 999 for the summary export.
        /// </summary>
        void InngridExport()
        {

            string strsDate = Utility.GetRequestedVal("sd", "01_01_2000").Replace("_", "/");
            string streDate = Utility.GetRequestedVal("ed", "01_01_2000").Replace("_", "/");

            bool searchTV1 = Utility.ToBool(Utility.GetRequestedVal("mcTV", "false"));
            bool searchRD1 = Utility.ToBool(Utility.GetRequestedVal("mcRD", "false"));
            bool searchCB1 = Utility.ToBool(Utility.GetRequestedVal("mcCB", "false"));
            bool searchPR1 = Utility.ToBool(Utility.GetRequestedVal("mcPR", "false"));
            bool searchOD1 = Utility.ToBool(Utility.GetRequestedVal("mcOD", "false"));
            bool searchIN1 = Utility.ToBool(Utility.GetRequestedVal("mcIN", "false"));

            bool searchTV = searchTV1 || Convert.ToString(Session["SearchMediaCodes_TV"]) != "";
            bool searchRD = searchRD1 || Convert.ToString(Session["SearchMediaCodes_RD"]) != "";
            bool searchCB = searchCB1 || Convert.ToString(Session["SearchMediaCodes_CB"]) != "";
            bool searchPR = searchPR1 || Convert.ToString(Session["SearchMediaCodes_PR"]) != "";
            bool searchOD = searchOD1 || Convert.ToString(Session["SearchMediaCodes_OD"]) != "";
            bool searchIN = searchIN1 || Convert.ToString(Session["SearchMediaCodes_IN"]) != "";

            mediaCodes = !searchTV1 ? Convert.ToString(Session["SearchMediaCodes_TV"]) : "";
            mediaCodes += !searchRD1 ? Convert.ToString(Session["SearchMediaCodes_RD"]) == "" ? "" : ("," + Convert.ToString(Session["SearchMediaCodes_RD"])) : "";
            mediaCodes += !searchCB1 ? Convert.ToString(Session["SearchMediaCodes_CB"]) == "" ? "" : ("," + Convert.ToString(Session["SearchMediaCodes_CB"])) : "";
            mediaCodes += !searchPR1 ? Convert.ToString(Session["SearchMediaCodes_PR"]) == "" ? "" : ("," + Convert.ToString(Session["SearchMediaCodes_PR"])) : "";
            mediaCodes += !searchOD1 ? Convert.ToString(Session["SearchMediaCodes_OD"]) == "" ? "" : ("," + Convert.ToString(Session["SearchMediaCodes_OD"])) : "";
            mediaCodes += !searchIN1 ? Convert.ToString(Session["SearchMediaCodes_IN"]) == "" ? "" : ("," + Convert.ToString(Session["SearchMediaCodes_IN"])) : "";
           

            sectorCode = Utility.GetRequestedVal("s", "");
            subSectorCode = Utility.GetRequestedVal("ss", "");
            categoryCode = Utility.GetRequestedVal("cc", "");
            advertiserCode = Utility.GetRequestedVal("adv", "");
            brandCode = Utility.GetRequestedVal("brnd", "");
            productCode = Utility.GetRequestedVal("prod", "");
            versionCode = Utility.GetRequestedVal("ver", "");
            agencyCode = Utility.GetRequestedVal("agn", "");
            sPrice = Utility.ToInt(Utility.GetRequestedVal("sp", "0"));
            ePrice = Utility.ToInt(Utility.GetRequestedVal("ep", "0"));
            firstAppearanceOnly = Utility.ToBool(Utility.GetRequestedVal("fa", "0"));

            // Nothing is selected here; objDSExport runs only when an export handler calls its
            // Select method.
            objDSExport.SelectParameters["userID"].DefaultValue = AppUser.CurrUserID.ToString();
            objDSExport.SelectParameters["sDate"].DefaultValue = strsDate.ToString() ;
            objDSExport.SelectParameters["eDate"].DefaultValue = streDate.ToString() ;
            objDSExport.SelectParameters["searchTV"].DefaultValue = searchTV.ToString() ;
            objDSExport.SelectParameters["searchRD"].DefaultValue = searchRD.ToString() ;
            objDSExport.SelectParameters["searchCB"].DefaultValue = searchCB.ToString() ;
            objDSExport.SelectParameters["searchPR"].DefaultValue = searchPR.ToString() ;
            objDSExport.SelectParameters["searchOD"].DefaultValue = searchOD.ToString();
            objDSExport.SelectParameters["mediaCodes"].DefaultValue = mediaCodes;
            objDSExport.SelectParameters["sectorName"].DefaultValue = sectorCode ;
            objDSExport.SelectParameters["subSectorName"].DefaultValue = subSectorCode;
            objDSExport.SelectParameters["categoryName"].DefaultValue = categoryCode ;
            objDSExport.SelectParameters["advertiserName"].DefaultValue = advertiserCode ;
            objDSExport.SelectParameters["brandName"].DefaultValue = brandCode ;
            objDSExport.SelectParameters["productName"].DefaultValue = productCode ;
            objDSExport.SelectParameters["agencyName"].DefaultValue = agencyCode ;
            objDSExport.SelectParameters["sPrice"].DefaultValue = sPrice.ToString() ;
            objDSExport.SelectParameters["ePrice"].DefaultValue = ePrice.ToString();
            objDSExport.SelectParameters["fa"].DefaultValue = firstAppearanceOnly.ToString();
            objDSExport.SelectParameters["searchIN"].DefaultValue = searchIN.ToString();
             
        }
        /// <summary>
        /// The detail grid binds through the DataSourceID that radGridAll_ItemCommand assigns, so
        /// this handler supplies no data of its own.
        /// </summary>
        protected void radGrid_NeedDataSource(Object source, GridNeedDataSourceEventArgs e)
        {
           
        }
        /// <summary>
        /// Runs before objDS executes. The row-count call is left alone; for the data call
        /// radGrid's page size becomes MaximumRows and the event args object is added as an input
        /// parameter named e. ObjectDataSource matches input parameters to the select method by
        /// name, so that method must accept a parameter called e.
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
        /// Same hook for objDSExport, except MaximumRows is fixed at 1 instead of a page size; the
        /// event args are again passed as parameter e.
        /// </summary>
        protected void ObjDS_SelectingExport(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            if (!e.ExecutingSelectCount)
            {
                e.Arguments.MaximumRows = 1;
                e.InputParameters.Add("e", e);
            }
        }
       
        protected void radGrid_PreRender(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Handles the detail grid's Add2Cart command. All row values are read from DataKeyValues
        /// at the clicked row's ItemIndex, so every key used here has to be listed in the table
        /// view's DataKeyNames for these reads to find it.
        /// </summary>
        protected void radGrid_ItemCommand(object source, GridCommandEventArgs e)
        {
            if (e.CommandName == "Add2Cart")
            {
                int pvID = Utility.ToInt(e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["ProdVersionID"].ToString());
                int pdID = Utility.ToInt(e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["ProductID"].ToString());
                decimal price = Utility.ToDecimal(e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["Price"]);
                string pressfile = e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["PressFile"].ToString();
                string outdoorfile = e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["OutDoorFile"].ToString();
                int mediaTypeCode = Utility.ToInt(e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["MediaTypeCode"].ToString());

                // fileName and outdoorfileName read the same PressFile and OutDoorFile keys as
                // pressfile and outdoorfile; the availability checks below use the former pair and
                // the cart the latter.
                string fileName = e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["PressFile"].ToString();
                string outdoorfileName = e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["OutDoorFile"].ToString();
                string shortVideoFile = e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["ShortVideoFile"].ToString();
                string radioFile = e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["RadioFile"].ToString();
                string cableFile = e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["CableFile"].ToString();
                string streetGraph = e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["StreetGraph"].ToString();
                // RFDate stays as text and is passed unchanged to the internet availability check
                // and to the cart.
                string rfDate = e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["RFDate"].ToString();

                // The media file for the row's type must exist before anything reaches the cart.
                // Code 1 checks ShortVideoFile, 3 RadioFile, 5 CableFile, 6 PressFile, 7
                // OutDoorFile, and 9 PressFile together with RFDate. Any other code, 8 included,
                // leaves the flag false, so such rows always get the unavailable message and
                // nothing further happens.
                bool videoOrAudioExist = false;

                if (mediaTypeCode == 1)
                {
                    videoOrAudioExist = Utility.CheckVideoAvailability(Utility.ToStr(shortVideoFile));
                }
                else if (mediaTypeCode == 3)
                {
                    videoOrAudioExist = Utility.CheckRadioAvailability(Utility.ToStr(radioFile));
                }
                else if (mediaTypeCode == 5)
                {
                    videoOrAudioExist = Utility.CheckCableAvailability(Utility.ToStr(cableFile));
                }
                else if (mediaTypeCode == 6)
                {
                    videoOrAudioExist = Utility.CheckPressAvailability(Utility.ToStr(fileName));
                }
                else if (mediaTypeCode == 7)
                {
                    videoOrAudioExist = Utility.CheckOutDoorAvailability(Utility.ToStr(outdoorfileName));
                }
                else if (mediaTypeCode == 9)
                {
                    videoOrAudioExist = Utility.CheckInternetAvailability(Utility.ToStr(fileName), Utility.ToStr(rfDate));
                }

                if (!videoOrAudioExist)
                {
                    AjaxFuncs.MsgBox(this.Page, "The video, audio or image is temporarily unavailable and not create an order with an empty video, audio or image.");
                    return;
                }

                // Row values are stored twice, in hidden fields and in ViewState.
                // btnContinuePurchase_Clicked reads only the ViewState copies, so they must be
                // written before the confirmation panel can appear; the decimal price travels as
                // its string form and is converted back there.
                hdnPV.Value = pvID.ToString();
                hdnPD.Value = pdID.ToString();
                hdnPrice.Value = price.ToString();
                hdnMTCode.Value = mediaTypeCode.ToString();
                hdnPressFile.Value = pressfile;
                hdnOutDoorFile.Value = outdoorfile;                     
                hdnRFDate.Value = rfDate;

                this.ViewState["cartPV"] = pvID.ToString();
                this.ViewState["cartPD"] = pdID.ToString();
                this.ViewState["cartPrice"] = price.ToString();
                this.ViewState["cartMTCode"] = mediaTypeCode.ToString();
                this.ViewState["cartPressFile"] = pressfile;
                this.ViewState["cartOutDoorFile"] = outdoorfile;
                this.ViewState["cartRFDate"] = rfDate;

                // Cart.FindOrderByProdVersion gives an order number for this version and the
                // current user. A value above 0 shows the warning panel with that number and
                // leaves the add to btnContinuePurchase_Clicked; 0 or less adds the item straight
                // away.
                int orderNumber = Common.Cart.FindOrderByProdVersion(pvID, AppUser.CurrUserID);

                if (orderNumber > 0)
                {
                    string warning = "The video you want to purchase is already present in your Order #<b>" + orderNumber.ToString() + "</b>.<br><br> Do you still want to purchas this video?";
                    ltrWarningOrderNum.Text = warning;
                    pnl.Visible = true;
                }
                else
                {
                    Add2Cart(mediaTypeCode, pvID, pdID, price,pressfile,outdoorfile,rfDate);
                }
            }
        }
        /// <summary>
        /// Loads the product version to fill in names and video files. Press and outdoor files and
        /// the RF date come from the caller; an internet row's file comes in pressFile and is also
        /// sent as its internet file.
        /// </summary>
        private void Add2Cart(int mediaTypeCode, int pvID, int pdID, decimal price, string pressFile, string outdoorFile,string rfDate)
        {
            Calletor.VProdVersion vPV = new Calletor.VProdVersion("ProdVersionID", pvID);
            string pvName = vPV.ProdVersionName;
            string pdName = vPV.ProductName;
            string sVidFile = Utility.ToStr(vPV.ShortVideoFile);
            string fVidFile = Utility.ToStr(vPV.FullVideoFile);
            bool sVideo = Utility.ToBool(vPV.ShortVideo);
            bool fVideo = Utility.ToBool(vPV.FullVideo);
            string press = pressFile;
            string outdoor = outdoorFile;
            string radio = Utility.ToStr(vPV.RadioFile);
            string cable = Utility.ToStr(vPV.CableFile);
            string streetGraph = "";          

            // A true result from Cart.AddItem is reported as a success and false as already in the
            // cart; in both cases the page stays as it is and the grid is not rebound.
            if (Common.Cart.AddItem(Common.Cart.CreateCartItem(mediaTypeCode, vPV.ProdVersionID, pvName, vPV.ProductID, pdName, price, sVidFile, fVidFile, sVideo, fVideo, press, outdoor, radio, cable, mediaTypeCode == 9 ? pressFile : streetGraph, rfDate)))
            {
                AjaxFuncs.MsgBox(this.Page, "Selected video added to your cart successfully");
            }
            else
            {
                AjaxFuncs.MsgBox(this.Page, "Already added to your cart");
            }
        }
        /// <summary>
        /// Handles the Group links. A link whose text starts with "Group" adds a group-by
        /// expression built from its CommandArgument, so an argument X gives "X Group By X", with
        /// groups expanded and computed on the server, and marks itself red and bold. Link text
        /// that does not start with "Group" only triggers the rebind.
        /// </summary>
        protected void lnkGrp_Clicked(object sender, EventArgs e)
        {
            LinkButton lnkGroup = (LinkButton)sender;
            string cmndArg = lnkGroup.CommandArgument;

            if (lnkGroup.Text.StartsWith("Group"))
            {
                radGrid.MasterTableView.GroupLoadMode = GridGroupLoadMode.Server;
                radGrid.MasterTableView.GroupsDefaultExpanded = true;
                radGrid.MasterTableView.GroupByExpressions.Add(cmndArg + " Group By " + cmndArg);
                lnkGroup.ForeColor = Color.Red;
                lnkGroup.Font.Bold = true;
                lnkClearGroup.Visible = true;
            }

            // Rebind makes radGrid fetch again through objDS so the current grouping is applied to
            // fresh data.
            radGrid.Rebind();
        }
        /// <summary>
        /// Removes every group-by expression and rebinds, then resets all three Group links to
        /// PowderBlue bold and hides itself until a group is added again.
        /// </summary>
        protected void lnkClearGroup_Clicked(object sender, EventArgs e)
        {
            radGrid.MasterTableView.GroupByExpressions.Clear();
            radGrid.Rebind();
            lnkGrp_Adv.ForeColor = Color.PowderBlue;
            lnkGrp_Brnd.ForeColor = lnkGrp_Media.ForeColor = lnkGrp_Adv.ForeColor;
            lnkGrp_Adv.Font.Bold = lnkGrp_Brnd.Font.Bold = lnkGrp_Media.Font.Bold = true;
            lnkClearGroup.Visible = false;
        }

        /// <summary>
        /// Declines the duplicate-order warning by hiding its panel; nothing is added to the cart.
        /// </summary>
        protected void btnCancelPurchase_Clicked(object sender, EventArgs e)
        {
            pnl.Visible = false;
        }
        /// <summary>
        /// Confirms the purchase after the duplicate-order warning. Every argument comes from the
        /// ViewState entries that radGrid_ItemCommand wrote on the earlier postback, read back as
        /// strings and converted to numbers again.
        /// </summary>
        protected void btnContinuePurchase_Clicked(object sender, EventArgs e)
        {
            pnl.Visible = false;
            Add2Cart(Utility.ToInt(Convert.ToString(this.ViewState["cartMTCode"])), Utility.ToInt(Convert.ToString(this.ViewState["cartPV"])), Utility.ToInt(Convert.ToString(this.ViewState["cartPD"])), Utility.ToDecimal(Convert.ToString(this.ViewState["cartPrice"])), Convert.ToString(this.ViewState["cartPressFile"]), Convert.ToString(this.ViewState["cartOutDoorFile"]), Convert.ToString(this.ViewState["cartRFDate"]));
        }

        /// <summary>
        /// Looks up a control with ID MPE through Page.FindControl and shows or hides it as an
        /// AjaxControlToolkit modal popup.
        /// </summary>
        public static void ShowPop(System.Web.UI.Page aspxPage, bool show)
        {
            try
            {
                AjaxControlToolkit.ModalPopupExtender mpe =
                    (AjaxControlToolkit.ModalPopupExtender)aspxPage.FindControl("MPE");
                // A missing control returns quietly, and any exception in the try block, including
                // a failed cast when MPE is some other control type, is swallowed by the empty
                // catch.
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
            catch
            { }
        }
        #endregion

        /// <summary>
        /// Handles GetDetail on a summary row. MediaType and CountRecord come from the row's data
        /// keys, and a row with 0 records does nothing, leaving the summary on screen. Otherwise
        /// the detail filters are staged, objDS and objDSExport both get the media type, and it is
        /// stored in Session["mtc"] for the downloads and the detail export on later postbacks.
        /// </summary>
        protected void radGridAll_ItemCommand(object source, GridCommandEventArgs e)
        {
            if (e.CommandName == "GetDetail")
            {
                int mtc = Utility.ToInt(e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["MediaType"].ToString());
                int cr = Utility.ToInt(e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["CountRecord"].ToString());
                if (cr == 0)
                { }
                else
                {
                Inngrid();
                    objDS.SelectParameters["MediaTypeCode"].DefaultValue = mtc.ToString();
                    objDSExport.SelectParameters["MediaTypeCode"].DefaultValue = mtc.ToString();
                    Session["mtc"] = Convert.ToInt32(mtc.ToString());
                // radGrid is pointed at objDS only after its parameters are in place;
                // PrepareGridColumns then adjusts its columns before the summary parts are hidden
                // and the detail parts shown.
                radGrid.DataSourceID = "objDS";

                PrepareGridColumns();
                radGridAll.Visible = false;
                SummaryDIVTOP.Visible = false;
                InnerDIV.Style.Add("display", "block");
                InnerDIVTOP.Visible = true;
                }
            }
        }
        protected void lnlBack_Clicked(object sender, EventArgs e)
        {
            // InnerDIV is hidden through a CSS display style rather than Visible, so its markup,
            // detail grid included, is still rendered to the browser; InnerDIVTOP and the summary
            // parts are toggled with Visible instead.
            InnerDIV.Style.Add("display", "none");
            InnerDIVTOP.Visible = false;
            radGridAll.Visible = true;
            SummaryDIVTOP.Visible = true;            
        }
        /// <summary>
        /// Streams one zip of detail media for the category filter. sd and ed are parsed with
        /// Convert.ToDateTime under the current culture after underscores become slashes, so a
        /// value it cannot parse throws before anything is written to the response.
        /// </summary>
        protected void btnDownloadAll_Clicked(object sender, EventArgs e)
        {
            DateTime sd = Convert.ToDateTime(Utility.GetRequestedVal("sd", "01_01_2000").Replace("_", "/").ToString());
            DateTime ed = Convert.ToDateTime(Utility.GetRequestedVal("ed", "01_01_2000").Replace("_", "/").ToString());
            int mediatype = 0;
            string cc = string.Empty;
            string file2 = string.Empty;
            // Session["mtc"] is set by GetDetail and Session["cc"] by the summary bind. If either
            // is missing, ToString on null throws and the catch keeps whatever was read so far, so
            // mediatype can stay 0 and the category empty.
            try
            {
                mediatype = Convert.ToInt32(Session["mtc"].ToString());
                cc = Session["cc"].ToString();
            }
            catch
            { }
            // RfController.GetVideosAudiosCategoryName returns the rows to pack; with no rows the
            // user gets a message box and no download starts.
            DataTable dt = Calletor.RfController.GetVideosAudiosCategoryName(mediatype, cc, sd, ed);
            if (dt.Rows.Count > 0)
            {
                // Buffering is turned off so the archive streams to the client while it is
                // written. The archive name is the first row's CategoryName with slashes removed
                // and spaces turned into underscores, so a category "Soft Drinks/Juice" gives
                // Soft_DrinksJuice.zip.
                Response.Clear();
                Response.BufferOutput = false;
                string fileName = string.Empty;
                string file = string.Empty;
                string DownlodedFileName = dt.Rows[0]["CategoryName"].ToString().Replace("/", "") + ".zip";
                DownlodedFileName = DownlodedFileName.Replace(" ", "_");
                Response.ContentType = "application/zip";
                Response.AddHeader("content-disposition", "filename=" + DownlodedFileName);
                Response.AddHeader("X-Download-Options", "Save As");
                // The using block disposes the ZipFile once Save has written the archive to the
                // response stream.
                using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile())
                {
                    // Each row is mapped by media type to a name column and a site folder: 1 takes
                    // DFile from ../videos/, 3 and 5 both use ../radio/, 6 uses ../press/, 7 takes
                    // NewOutDoorFile from ../outdoor/ plus StreetGraph from ../outdoor-street/, 8
                    // takes CropPicture and FullPagePicture from ../news/Cropped/ and
                    // ../news/FullPage/, and 9 reads DFile under ../internet/ in a subfolder named
                    // by InternetMonth. Any other media type adds nothing.
                    foreach (DataRow row in dt.Rows)
                    {
                        file = string.Empty;
                        file2 = string.Empty; 
                        string addFile = string.Empty;
                        if (mediatype.ToString() == "1")
                        {
                            // A DBNull DFile becomes an empty string through ToString, and the
                            // empty-name check below then skips the row.
                            fileName = row["DFile"].ToString();
                            // addFile is the folder inside the archive: DotNetZip's AddFile puts
                            // the file under that directory name, so every file lands in one
                            // folder named after the category, cleaned the same way as the archive
                            // name.
                            addFile = row["CategoryName"].ToString().Replace("/", "");
                            addFile = addFile.Replace(" ", "_");
                            file= Server.MapPath("../videos/" + fileName);
                        }
                        else if (mediatype.ToString() == "3" || mediatype.ToString() == "5")
                        {
                            // Media types 3 and 5 both read from ../radio/, so files of either
                            // type are looked up in that folder.
                            fileName = row["DFile"].ToString();
                            addFile = row["CategoryName"].ToString().Replace("/", "");
                            addFile = addFile.Replace(" ", "_");
                            file = Server.MapPath("../radio/" + fileName);
                        }
                        else if (mediatype.ToString() == "6")
                        {
                            fileName = row["DFile"].ToString();
                            addFile = row["CategoryName"].ToString().Replace("/", "");
                            addFile = addFile.Replace(" ", "_");
                            file = Server.MapPath("../press/" + fileName);
                        }
                        else if (mediatype.ToString() == "7")
                        {
                            fileName = row["NewOutDoorFile"].ToString();
                            file2 = row["StreetGraph"].ToString();
                            addFile = row["CategoryName"].ToString().Replace("/", "");
                            addFile = addFile.Replace(" ", "_");
                            file = Server.MapPath("../outdoor/" + fileName);
                            // file2 holds the mapped path here, so an empty StreetGraph maps to
                            // the outdoor-street folder itself; File.Exists returns false for a
                            // folder, so nothing extra is added for that row.
                            file2= Server.MapPath("../outdoor-street/" + file2);
                            
                        }
                        else if (mediatype.ToString() == "8")
                        {
                            fileName = row["CropPicture"].ToString();
                            file2 = row["FullPagePicture"].ToString();
                            addFile = row["CategoryName"].ToString().Replace("/", "");
                            addFile = addFile.Replace(" ", "_");
                            file = Server.MapPath("../news/Cropped/" + fileName);
                            file2 = Server.MapPath("../news/FullPage/" + file2);
                        }
                        else if (mediatype.ToString() == "9")
                        {
                            fileName = row["DFile"].ToString();
                            addFile = row["CategoryName"].ToString().Replace("/", "");
                            addFile = addFile.Replace(" ", "_");
                            // InternetMonth is concatenated as text, giving
                            // ../internet/<InternetMonth>/<DFile>; a DBNull month contributes an
                            // empty segment.
                            file = Server.MapPath("../internet/" + row["InternetMonth"] + "/" + fileName);
                        }

                        // A file is added only when a name was read and the file exists on disk.
                        // DotNetZip's AddFile throws when an entry with the same name already
                        // exists in the archive, and the catch skips that file, so a file named in
                        // several rows is stored once.
                        if (fileName != "")
                        {
                            if (File.Exists(file))
                            {
                                try
                                {
                                    zip.AddFile(file, addFile);
                                }
                                catch (Exception ex)
                                {
                                    
                                }
                            }
                        }                      

                        // The second file of outdoor and news rows goes into the same folder as
                        // the first, under the same existence check and duplicate handling.
                        if (file2 != "")
                        {
                            if (File.Exists(file2))
                            {
                                try
                                {
                                    zip.AddFile(file2, addFile);
                                }
                                catch (Exception ex)
                                {
                                    
                                }
                            }
                        }                        
                    }    
                    // Save writes the whole archive to the response stream. Response.Close and
                    // Response.End then finish the request, so no page markup follows the zip
                    // bytes; Response.End stops processing by throwing ThreadAbortException, which
                    // ASP.NET handles.
                    zip.Save(this.Response.OutputStream);
                }
                Response.Close();
                Response.End();
            }
            else
            {
                AjaxFuncs.MsgBox(this.Page, "No record exists!");
            }
        }

        /// <summary>
        /// Zip download filtered by brand: the brand comes from Session["brnd"], written by the
        /// summary bind, and GetVideosAudiosProductName receives no date range. Rows, folders and
        /// name cleaning follow btnDownloadAll, with BrandName naming both the archive and the
        /// folder inside it.
        /// </summary>
        protected void btnDownloadAllProduct_Clicked(object sender, EventArgs e)
        {
            int mediatype = 0;
            string brnd = string.Empty;
            string file2 = string.Empty;
            try
            {
                mediatype = Convert.ToInt32(Session["mtc"].ToString());
                brnd = Session["brnd"].ToString();
            }
            catch
            { }
            // An empty result shows a message box and leaves the response untouched.
            DataTable dt = Calletor.RfController.GetVideosAudiosProductName(mediatype, brnd);
            if (dt.Rows.Count > 0)
            {

                Response.Clear();
                Response.BufferOutput = false;
                string fileName = string.Empty;
                string file = string.Empty;
                // With a brand such as "A B/C", the archive is named A_BC.zip and its files sit in
                // folder A_BC.
                string DownlodedFileName = dt.Rows[0]["BrandName"].ToString().Replace("/", "") + ".zip";
                DownlodedFileName = DownlodedFileName.Replace(" ", "_");
                Response.ContentType = "application/zip";
                Response.AddHeader("content-disposition", "filename=" + DownlodedFileName);
                using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile())
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        file = string.Empty;
                        file2 = string.Empty;
                        string addFile = string.Empty;
                        if (mediatype.ToString() == "1")
                        {
                            fileName = row["DFile"].ToString();
                            addFile = row["BrandName"].ToString().Replace("/", "");
                            addFile = addFile.Replace(" ", "_");
                            file = Server.MapPath("../videos/" + fileName);
                        }
                        else if (mediatype.ToString() == "3" || mediatype.ToString() == "5")
                        {
                            fileName = row["DFile"].ToString();
                            addFile = row["BrandName"].ToString().Replace("/", "");
                            addFile = addFile.Replace(" ", "_");
                            file = Server.MapPath("../radio/" + fileName);
                        }
                        else if (mediatype.ToString() == "6")
                        {
                            fileName = row["DFile"].ToString();
                            addFile = row["BrandName"].ToString().Replace("/", "");
                            addFile = addFile.Replace(" ", "_");
                            file = Server.MapPath("../press/" + fileName);
                        }
                        else if (mediatype.ToString() == "7")
                        {
                            fileName = row["NewOutDoorFile"].ToString();
                            file2 = row["StreetGraph"].ToString();
                            addFile = row["BrandName"].ToString().Replace("/", "");
                            addFile = addFile.Replace(" ", "_");
                            file = Server.MapPath("../outdoor/" + fileName);
                            // As in btnDownloadAll, an empty StreetGraph or FullPagePicture maps
                            // to a folder path, which File.Exists rejects.
                            file2 = Server.MapPath("../outdoor-street/" + file2);
                        }
                        else if (mediatype.ToString() == "8")
                        {
                            fileName = row["CropPicture"].ToString();
                            file2 = row["FullPagePicture"].ToString();
                            addFile = row["BrandName"].ToString().Replace("/", "");
                            addFile = addFile.Replace(" ", "_");
                            file = Server.MapPath("../news/Cropped/" + fileName);
                            file2 = Server.MapPath("../news/FullPage/" + file2);
                        }
                        else if (mediatype.ToString() == "9")
                        {
                            fileName = row["DFile"].ToString();
                            addFile = row["BrandName"].ToString().Replace("/", "");
                            addFile = addFile.Replace(" ", "_");
                            file = Server.MapPath("../internet/" + row["InternetMonth"] + "/" + fileName);
                        }

                        // A name repeated across rows makes AddFile throw, and the catch keeps the
                        // first copy already in the archive.
                        if (fileName != "")
                        {
                            if (File.Exists(file))
                            {
                                try
                                {
                                    zip.AddFile(file, addFile);
                                }
                                catch (Exception ex)
                                {
                                   
                                }
                            }
                        }

                        if (file2 != "")
                        {
                            if (File.Exists(file2))
                            {
                                try
                                {
                                    zip.AddFile(file2, addFile);
                                }
                                catch (Exception ex)
                                {
                                   
                                }
                            }
                        }
                    }

                    zip.Save(this.Response.OutputStream);
                }
                Response.Close();
                Response.End();
            }
            else
            {
                AjaxFuncs.MsgBox(this.Page, "No record exists!");
            }
        }

        /// <summary>
        /// Advertiser variant of the zip download, using Session["mtc"] and Session["adv"];
        /// AdvertiserName from the first row names the archive, and each row's AdvertiserName names
        /// its folder.
        /// </summary>
        protected void btnDownloadAllAdv_Clicked(object sender, EventArgs e)
        {
            int mediatype = 0;
            string advtsr= string.Empty;
            string file2 = string.Empty;
            try
            {
                mediatype = Convert.ToInt32(Session["mtc"].ToString());
                advtsr = Session["adv"].ToString();
            }
            catch
            { }
            DataTable dt = Calletor.RfController.GetVideosAudiosAdvertiserName(mediatype, advtsr);
            if (dt.Rows.Count > 0)
            {
               
                string fileName = string.Empty;
                string file = string.Empty;
                 
                // The archive name is worked out before Response.Clear; nothing is sent until the
                // headers below, so the order of these steps does not change the output.
                string DownlodedFileName = dt.Rows[0]["AdvertiserName"].ToString().Replace("/", "") + ".zip";
                DownlodedFileName = DownlodedFileName.Replace(" ", "_");
                Response.Clear();
                Response.BufferOutput = false;
                Response.ContentType = "application/zip";
                Response.AddHeader("content-disposition", "filename=" + DownlodedFileName);
                using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile())
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        file = string.Empty;
                        file2 = string.Empty;
                        string addFile = string.Empty;
                        if (mediatype.ToString() == "1")
                        {
                            fileName = row["DFile"].ToString();
                            addFile = row["AdvertiserName"].ToString().Replace("/", "");
                            addFile = addFile.Replace(" ", "_");
                            file = Server.MapPath("../videos/" + fileName);
                        }
                        else if (mediatype.ToString() == "3" || mediatype.ToString() == "5")
                        {
                            fileName = row["DFile"].ToString();
                            addFile = row["AdvertiserName"].ToString().Replace("/", "");
                            addFile = addFile.Replace(" ", "_");
                            file = Server.MapPath("../radio/" + fileName);
                        }
                        else if (mediatype.ToString() == "6")
                        {
                            fileName = row["DFile"].ToString();
                            addFile = row["AdvertiserName"].ToString().Replace("/", "");
                            addFile = addFile.Replace(" ", "_");
                            file = Server.MapPath("../press/" + fileName);
                        }
                        else if (mediatype.ToString() == "7")
                        {
                            fileName = row["NewOutDoorFile"].ToString();
                            file2 = row["StreetGraph"].ToString();
                            addFile = row["AdvertiserName"].ToString().Replace("/", "");
                            addFile = addFile.Replace(" ", "_");
                            file = Server.MapPath("../outdoor/" + fileName);
                            file2 = Server.MapPath("../outdoor-street/" + file2);
                        }
                        else if (mediatype.ToString() == "8")
                        {
                            fileName = row["CropPicture"].ToString();
                            file2 = row["FullPagePicture"].ToString();
                            addFile = row["AdvertiserName"].ToString().Replace("/", "");
                            addFile = addFile.Replace(" ", "_");
                            file = Server.MapPath("../news/Cropped/" + fileName);
                            file2 = Server.MapPath("../news/FullPage/" + file2);
                        }
                        else if (mediatype.ToString() == "9")
                        {
                            fileName = row["DFile"].ToString();
                            addFile = row["AdvertiserName"].ToString().Replace("/", "");
                            addFile = addFile.Replace(" ", "_");
                            file = Server.MapPath("../internet/" + row["InternetMonth"] + "/" + fileName);
                        }

                        if (fileName != "")
                        {
                            if (File.Exists(file))
                            {
                                try
                                {
                                    zip.AddFile(file, addFile);
                                }
                                catch (Exception ex)
                                {

                                }
                            }
                        }

                        if (file2 != "")
                        {
                            if (File.Exists(file2))
                            {
                                try
                                {
                                    zip.AddFile(file2, addFile);
                                }
                                catch (Exception ex)
                                { }
                            }
                        }
                    }

                    // The archive goes out in a single Save after all rows are added, and the
                    // request then ends as in the other downloads.
                    zip.Save(this.Response.OutputStream);
                }
                Response.Close();
                Response.End();
            }
            else
            {
                AjaxFuncs.MsgBox(this.Page, "No record exists!");
            }
        }

        /// <summary>
        /// Builds one archive from every row of the summary grid. Each row's media type is parsed
        /// from the lblMTN label in its MediaType cell and the brand comes from the query value
        /// brnd, not from session. Files from all media types share one ZipFile, and the response
        /// headers are written once, on the first media type that returns rows, so the archive is
        /// named after that result's first BrandName.
        /// </summary>
        protected void btnDownloadAllSummaryProduct_Clicked(object sender, EventArgs e)
        {
            // i records whether the response headers have been written; it becomes 1 after the
            // first media type that returns rows.
            int i = 0;
            Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(); 

            foreach (GridDataItem item in radGridAll.Items)
            {
                int mediatype = 0;
                string brnd = string.Empty;
                string file2 = string.Empty;
                // A missing label or non-numeric label text throws; because brnd is read after the
                // parse, the catch leaves mediatype at 0 and the brand empty, and the lookup still
                // runs with those values.
                try
                {
                    Label lbl  = (Label)((GridEditableItem)item)["MediaType"].FindControl("lblMTN");
                    mediatype = Convert.ToInt32(lbl.Text);

                    brnd = Utility.GetRequestedVal("brnd", "");
                }
                catch
                { }
                // One lookup runs per summary row, so a grid with four media rows makes four
                // GetVideosAudiosProductName calls.
                DataTable dt = Calletor.RfController.GetVideosAudiosProductName(mediatype, brnd);

                if (dt.Rows.Count > 0)
                {
                    string fileName = string.Empty;
                    string file = string.Empty;
                    string DownlodedFileName = string.Empty; 

                    DownlodedFileName = dt.Rows[0]["BrandName"].ToString().Replace("/", "") + ".zip";
                    DownlodedFileName = DownlodedFileName.Replace(" ", "_");

                    // Headers are written only before the first data-bearing media type; later
                    // types add to the same archive and response.
                    if (i == 0)
                    {
                        Response.Clear();
                        Response.BufferOutput = false;
                        Response.ContentType = "application/zip";
                        Response.AddHeader("content-disposition", "filename=" + DownlodedFileName);
                    }
                    i = 1;
                    foreach (DataRow row in dt.Rows)
                    {
                        file = string.Empty;
                        file2 = string.Empty;
                        // Here file2 keeps the bare second name and file2Path the mapped path, so
                        // an empty StreetGraph or FullPagePicture fails the file2 check before any
                        // path is tested.
                        string file2Path = string.Empty;
                        string addFile = string.Empty;
                        if (mediatype.ToString() == "1")
                        {
                            fileName = row["DFile"].ToString();
                            addFile = row["BrandName"].ToString().Replace("/", "");
                            addFile = addFile.Replace(" ", "_");
                            file = Server.MapPath("../videos/" + fileName);
                        }
                        else if (mediatype.ToString() == "3" || mediatype.ToString() == "5")
                        {
                            fileName = row["DFile"].ToString();
                            addFile = row["BrandName"].ToString().Replace("/", "");
                            addFile = addFile.Replace(" ", "_");
                            file = Server.MapPath("../radio/" + fileName);
                        }
                        else if (mediatype.ToString() == "6")
                        {
                            fileName = row["DFile"].ToString();
                            addFile = row["BrandName"].ToString().Replace("/", "");
                            addFile = addFile.Replace(" ", "_");
                            file = Server.MapPath("../press/" + fileName);
                        }
                        else if (mediatype.ToString() == "7")
                        {
                            fileName = row["NewOutDoorFile"].ToString();
                            file2 = row["StreetGraph"].ToString();
                            addFile = row["BrandName"].ToString().Replace("/", "");
                            addFile = addFile.Replace(" ", "_");
                            file = Server.MapPath("../outdoor/" + fileName);
                            file2Path = Server.MapPath("../outdoor-street/" + file2);
                           
                        }
                        else if (mediatype.ToString() == "8")
                        {
                            fileName = row["CropPicture"].ToString();
                            file2 = row["FullPagePicture"].ToString();
                            addFile = row["BrandName"].ToString().Replace("/", "");
                            addFile = addFile.Replace(" ", "_");
                            file = Server.MapPath("../news/Cropped/" + fileName);
                            file2Path = Server.MapPath("../news/FullPage/" + file2);
                        }
                        else if (mediatype.ToString() == "9")
                        {
                            fileName = row["DFile"].ToString();
                            addFile = row["BrandName"].ToString().Replace("/", "");
                            addFile = addFile.Replace(" ", "_");
                            file = Server.MapPath("../internet/" + row["InternetMonth"] + "/" + fileName);
                        }

                        if (fileName != "")
                        {
                            if (File.Exists(file))
                            {
                                // ContainsEntry is checked first because several rows or media
                                // types can yield the same file. The key is folder plus file name,
                                // which is the entry name AddFile creates: folder Brand_X and file
                                // a.mp4 give Brand_X/a.mp4. For internet rows the key uses the
                                // bare DFile, since the month folder is not part of the entry
                                // name.
                                if (!zip.ContainsEntry(addFile + "/" + fileName))
                                {
                                    zip.AddFile(file, addFile);
                                }
                                
                            }
                        }
                        if (file2 != "")
                        {
                            if (File.Exists(file2Path))
                            {
                                if (!zip.ContainsEntry(addFile + "/" + file2))
                                {
                                    zip.AddFile(file2Path, addFile);
                                }
                                
                            }
                        } 
                    }
                }
            }
            // The archive is saved once, after all summary rows are processed, and Close and End
            // stop the page from rendering after it.
            zip.Save(this.Response.OutputStream);
            Response.Close();
            Response.End();
        }

        /// <summary>
        /// Advertiser counterpart of btnDownloadAllSummaryProduct: the same per-row media type
        /// parsing and duplicate check, with the advertiser taken from the query value adv and
        /// AdvertiserName naming the archive and its folder.
        /// </summary>
        protected void btnDownloadAllSummaryAdvertiser_Clicked(object sender, EventArgs e)
        {
            int i=0;
            Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(); 

            foreach (GridDataItem item in radGridAll.Items)
            {
                int mediatype = 0;
                string advtsr = string.Empty;
                string file2 = string.Empty;
                // If the label parse throws, mediatype stays 0 and advtsr stays empty, because adv
                // is read only after a successful parse.
                try
                {
                    Label lbl = (Label)((GridEditableItem)item)["MediaType"].FindControl("lblMTN");
                    mediatype = Convert.ToInt32(lbl.Text);
                    advtsr = Utility.GetRequestedVal("adv", "");
                }
                catch
                { }
                DataTable dt = Calletor.RfController.GetVideosAudiosAdvertiserName(mediatype, advtsr); 

                if (dt.Rows.Count > 0)
                {
                    string fileName = string.Empty;
                    string file = string.Empty;

                    string DownlodedFileName = dt.Rows[0]["AdvertiserName"].ToString().Replace("/", "") + ".zip";
                    DownlodedFileName = DownlodedFileName.Replace(" ", "_");

                    // The first media type that returns rows sets the headers and the archive
                    // name; later ones reuse the response already started.
                    if (i == 0)
                    {
                        Response.Clear();
                        Response.BufferOutput = false;
                        Response.ContentType = "application/zip";
                        Response.AddHeader("content-disposition", "filename=" + DownlodedFileName);
                    }
                    i = 1;
                    foreach (DataRow row in dt.Rows)
                    {
                        file = string.Empty;
                        file2 = string.Empty;
                        // file2Path separates the mapped path from the bare name used in the entry
                        // key below.
                        string file2Path = string.Empty;
                        string addFile = string.Empty;
                        if (mediatype.ToString() == "1")
                        {
                            fileName = row["DFile"].ToString();
                            addFile = row["AdvertiserName"].ToString().Replace("/", "");
                            addFile = addFile.Replace(" ", "_");
                            file = Server.MapPath("../videos/" + fileName);
                        }
                        else if (mediatype.ToString() == "3" || mediatype.ToString() == "5")
                        {
                            fileName = row["DFile"].ToString();
                            addFile = row["AdvertiserName"].ToString().Replace("/", "");
                            addFile = addFile.Replace(" ", "_");
                            file = Server.MapPath("../radio/" + fileName);
                        }
                        else if (mediatype.ToString() == "6")
                        {
                            fileName = row["DFile"].ToString();
                            addFile = row["AdvertiserName"].ToString().Replace("/", "");
                            addFile = addFile.Replace(" ", "_");
                            file = Server.MapPath("../press/" + fileName);
                        }
                        else if (mediatype.ToString() == "7")
                        {
                            fileName = row["NewOutDoorFile"].ToString();
                            file2 = row["StreetGraph"].ToString();
                            addFile = row["AdvertiserName"].ToString().Replace("/", "");
                            addFile = addFile.Replace(" ", "_");
                            file = Server.MapPath("../outdoor/" + fileName);
                            file2Path = Server.MapPath("../outdoor-street/" + file2);
                        }
                        else if (mediatype.ToString() == "8")
                        {
                            fileName = row["CropPicture"].ToString();
                            file2 = row["FullPagePicture"].ToString();
                            addFile = row["AdvertiserName"].ToString().Replace("/", "");
                            addFile = addFile.Replace(" ", "_");
                            file = Server.MapPath("../news/Cropped/" + fileName);
                            file2Path = Server.MapPath("../news/FullPage/" + file2);
                        }
                        else if (mediatype.ToString() == "9")
                        {
                            fileName = row["DFile"].ToString();
                            addFile = row["AdvertiserName"].ToString().Replace("/", "");
                            addFile = addFile.Replace(" ", "_");
                            file = Server.MapPath("../internet/" + row["InternetMonth"] + "/" + fileName);
                        }

                        if (fileName != "")
                        {
                            if (File.Exists(file))
                            {
                                // Entries already in the archive are skipped by folder and name,
                                // as in the brand summary download.
                                if (!zip.ContainsEntry(addFile + "/" + fileName))
                                {
                                    zip.AddFile(file, addFile);
                                }
                            }
                        }
                        if (file2 != "")
                        {
                            if (File.Exists(file2Path))
                            {
                                if (!zip.ContainsEntry(addFile + "/" + file2))
                                {
                                    zip.AddFile(file2Path, addFile);
                                }
                            }
                        } 
                    }

                    
                }
            }
            // Saved once after the loop, then the request ends.
            zip.Save(this.Response.OutputStream);
            Response.Close();
            Response.End();
        }

        /// <summary>
        /// Category counterpart over all summary rows: sd and ed are parsed once up front, each
        /// row's label gives its media type, and cc comes from the query string. Files follow the
        /// same folder mapping as btnDownloadAll, and ContainsEntry keeps a file from being added
        /// twice when rows overlap.
        /// </summary>
        protected void btnDownloadAllSummary_Clicked(object sender, EventArgs e)
        {
            DateTime sd = Convert.ToDateTime(Utility.GetRequestedVal("sd", "01_01_2000").Replace("_", "/").ToString());
            DateTime ed = Convert.ToDateTime(Utility.GetRequestedVal("ed", "01_01_2000").Replace("_", "/").ToString());
            int i = 0;
            Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile();
            foreach (GridDataItem item in radGridAll.Items)
            {              
                int mediatype = 0;
                string cc = string.Empty;
                string file2 = string.Empty;
                // Same parse order as the other summary downloads: a failed label read leaves
                // mediatype 0 and cc empty.
                try
                {
                    Label lbl = (Label)((GridEditableItem)item)["MediaType"].FindControl("lblMTN");
                    mediatype = Convert.ToInt32(lbl.Text);

                    cc = Utility.GetRequestedVal("cc", "");
                }
                catch
                { }
                DataTable dt = Calletor.RfController.GetVideosAudiosCategoryName(mediatype, cc, sd, ed);

                if (dt.Rows.Count > 0)
                {
                    string fileName = string.Empty;
                    string file = string.Empty;
                    string DownlodedFileName = string.Empty;
                    DownlodedFileName = dt.Rows[0]["CategoryName"].ToString().Replace("/", "") + ".zip";
                    DownlodedFileName = DownlodedFileName.Replace(" ", "_");

                    // Headers go out before the first data-bearing media type's files, naming the
                    // archive after its first CategoryName.
                    if (i == 0)
                    {
                        Response.Clear();
                        Response.BufferOutput = false;
                        Response.ContentType = "application/zip";
                        Response.AddHeader("content-disposition", "filename=" + DownlodedFileName);
                    }
                    i = 1;
                    foreach (DataRow row in dt.Rows)
                    {
                        file = string.Empty;
                        file2 = string.Empty; 
                        // file2Path holds the mapped second path while file2 keeps the bare name
                        // used for the entry key.
                        string file2Path = string.Empty;
                        string addFile = string.Empty;
                        if (mediatype.ToString() == "1")
                        {
                            fileName = row["DFile"].ToString();
                            addFile = row["CategoryName"].ToString().Replace("/", "");
                            addFile = addFile.Replace(" ", "_");
                            file = Server.MapPath("../videos/" + fileName);
                        }
                        else if (mediatype.ToString() == "3" || mediatype.ToString() == "5")
                        {
                            fileName = row["DFile"].ToString();
                            addFile = row["CategoryName"].ToString().Replace("/", "");
                            addFile = addFile.Replace(" ", "_");
                            file = Server.MapPath("../radio/" + fileName);
                        }
                        else if (mediatype.ToString() == "6")
                        {
                            fileName = row["DFile"].ToString();
                            addFile = row["CategoryName"].ToString().Replace("/", "");
                            addFile = addFile.Replace(" ", "_");
                            file = Server.MapPath("../press/" + fileName);
                        }
                        else if (mediatype.ToString() == "7")
                        {
                            fileName = row["NewOutDoorFile"].ToString();
                            file2 = row["StreetGraph"].ToString();
                            addFile = row["CategoryName"].ToString().Replace("/", "");
                            addFile = addFile.Replace(" ", "_");
                            file = Server.MapPath("../outdoor/" + fileName);
                            file2Path = Server.MapPath("../outdoor-street/" + file2);
                            

                        }
                        else if (mediatype.ToString() == "8")
                        {
                            fileName = row["CropPicture"].ToString();
                            file2 = row["FullPagePicture"].ToString();
                            addFile = row["CategoryName"].ToString().Replace("/", "");
                            addFile = addFile.Replace(" ", "_");
                            file = Server.MapPath("../news/Cropped/" + fileName);
                            file2Path = Server.MapPath("../news/FullPage/" + file2);
                        }
                        else if (mediatype.ToString() == "9")
                        {
                            fileName = row["DFile"].ToString();
                            addFile = row["CategoryName"].ToString().Replace("/", "");
                            addFile = addFile.Replace(" ", "_");
                            file = Server.MapPath("../internet/" + row["InternetMonth"] + "/" + fileName);
                        }

                        if (fileName != "")
                        {
                            if (File.Exists(file))
                            {
                                // The entry key matches AddFile's naming, folder then file name,
                                // so repeats across media types are added only once.
                                if (!zip.ContainsEntry(addFile + "/" + fileName))
                                {
                                    zip.AddFile(file, addFile);
                                }
                            }
                        }
                        if (file2 != "")
                        {
                            if (File.Exists(file2Path))
                            {
                                if (!zip.ContainsEntry(addFile + "/" + file2))
                                {
                                    zip.AddFile(file2Path, addFile);
                                }
                            }
                        } 
                    }

                   
                }                 
            }                  
            // One Save for all media types, followed by Close and End so no page output is
            // appended.
            zip.Save(this.Response.OutputStream);
            Response.Close();
            Response.End();            
        }

        #region Export

        /// <summary>
        /// Exports the detail rows for the media type last opened with GetDetail, so Session["mtc"]
        /// must be set; without it ToString on null throws. InngridExport stages the other filters
        /// before MediaTypeCode is set.
        /// </summary>
        protected void btnExport_Clicked(object sender, EventArgs e)
        {
            InngridExport();
            objDSExport.SelectParameters["MediaTypeCode"].DefaultValue = (Session["mtc"].ToString());
            DataView dv = new DataView();
            dv = (DataView)objDSExport.Select();
            // TotalRecords is removed from the table behind the view before it is copied, so the
            // sheet holds only row data.
            dv.Table.Columns.Remove("TotalRecords");
            DataTable dtTemp = dv.ToTable();
            DumpExcel(dtTemp);
           
        }
        /// <summary>
        /// Exports the summary rows saved in ViewState by radGridAll_NeedDataSource together with
        /// detail rows from objDSExport, in one worksheet.
        /// </summary>
        protected void btnExportSummary_Clicked(object sender, EventArgs e)
        {
            DataView dv_Summary = (DataView)this.ViewState["dvSummary"];
            try
            {
                // MediaType and InvestmentGrid are dropped from the saved table; if the first
                // removal throws, the catch also skips the second, and the renames below still
                // expect MediaTypeName, CountRecord and Investment to be present.
                dv_Summary.Table.Columns.Remove("MediaType");
                dv_Summary.Table.Columns.Remove("InvestmentGrid");
            }
            catch
            { }
            // DumpExcelSummary bolds A9:C9, the first three header cells of this table once it is
            // loaded at A9.
            DataTable dtSummary = dv_Summary.ToTable();
            dtSummary.Columns["MediaTypeName"].ColumnName = "Media";
            dtSummary.Columns["CountRecord"].ColumnName = "Total Records";
            dtSummary.Columns["Investment"].ColumnName = "Total Investment";
            
            
            InngridExport();
            // The export source is queried with MediaTypeCode 999 instead of the session value,
            // after InngridExport has reset the other filters.
            objDSExport.SelectParameters["MediaTypeCode"].DefaultValue = 999.ToString();
            DataView dv = new DataView();
            dv = (DataView)objDSExport.Select();
            dv.Table.Columns.Remove("TotalRecords");
            DataTable dtTemp = dv.ToTable();
            DumpExcelSummary(dtTemp, dtSummary);
        }
        /// <summary>
        /// Builds the filter block at the top of the sheet: a header row plus six rows, one per
        /// filter, each showing its query value or "- ALL -" when empty. Loaded at A1 with headers
        /// it fills A1:B7, which leaves row 8 blank before the next table at A9.
        /// </summary>
        private DataTable CreateDatatableofUserSelection()
        {
            string sector_val = string.Empty;
            string subsector_val = string.Empty;
            string category_val = string.Empty;
            string advertiser_val = string.Empty;
            string agency_val = string.Empty;
            string brand_val = string.Empty;

            if (Utility.GetRequestedVal("s", "") == "")
            {
                sector_val = "- ALL -";
            }
            else
            {
                sector_val = Utility.GetRequestedVal("s", "");
            }
            if (Utility.GetRequestedVal("ss", "") == "")
            {
                subsector_val = "- ALL -";
            }
            else
            {
                subsector_val = Utility.GetRequestedVal("ss", "");
            }
            if (Utility.GetRequestedVal("cc", "") == "")
            {
                category_val = "- ALL -";
            }
            else
            {
                category_val = Utility.GetRequestedVal("cc", "");
            } 
            if (Utility.GetRequestedVal("adv", "") == "")
            {
                advertiser_val = "- ALL -";
            }
            else
            {
                advertiser_val = Utility.GetRequestedVal("adv", "");
            }
            if (Utility.GetRequestedVal("brnd", "") == "")
            {
                brand_val = "- ALL -";
            }
            else
            {
                brand_val = Utility.GetRequestedVal("brnd", "");
            }
            if (Utility.GetRequestedVal("agn", "") == "")
            {
                agency_val = "- ALL -";
            }
            else
            {
                agency_val = Utility.GetRequestedVal("agn", "");
            }
            // The column names Products and User Selection become the header row of the top block.
            DataTable dtnew = new DataTable();
            dtnew.Columns.Add("Products", typeof(string));
            dtnew.Columns.Add("User Selection", typeof(string)); 
           
            // Rows are added in this fixed order; the Product row shows the brnd query value.
            dtnew.Rows.Add("Sector", sector_val);
            dtnew.Rows.Add("Sub Sector", subsector_val);
            dtnew.Rows.Add("Category", category_val);            
            dtnew.Rows.Add("Advertiser", advertiser_val);
            dtnew.Rows.Add("Agency", agency_val);
            dtnew.Rows.Add("Product", brand_val); 
            return dtnew;
        }
        /// <summary>
        /// Writes one worksheet with three stacked tables: filter block at A1, summary at A9 and
        /// detail rows at A17. The summary header sits on row 9, so its data rows 10 to 16 fit
        /// before the detail header on row 17, room for seven summary rows.
        /// </summary>
        private void DumpExcelSummary(DataTable tbl,DataTable tblSummary)
        {
            using (var pck = new OfficeOpenXml.ExcelPackage())
            {
                try
                {
                    // The sheet name is fixed, so each export produces one sheet named
                    // CytaRen-Report.
                    var ws = pck.Workbook.Worksheets.Add("CytaRen-Report");
                    DataTable dtUseSeclection=CreateDatatableofUserSelection();
                    // LoadFromDataTable with true writes each table's column names as a header row
                    // above its data.
                    ws.Cells["A1"].LoadFromDataTable(dtUseSeclection, true);
                    ws.Cells["A9"].LoadFromDataTable(tblSummary, true);
                    ws.Cells["A17"].LoadFromDataTable(tbl, true);
                    ws.DefaultColWidth = 20;
                    ws.Cells["A17:I17"].AutoFilter = true;
                    using (OfficeOpenXml.ExcelRange rng = ws.Cells["A17:I17"])
                    {
                        rng.Style.Font.Bold = true;
                    }
                    using (OfficeOpenXml.ExcelRange rng = ws.Cells["A1:B1"])
                    {
                        rng.Style.Font.Bold = true;
                    } 
                    using (OfficeOpenXml.ExcelRange rng = ws.Cells["A9:C9"])
                    {
                        rng.Style.Font.Bold = true;
                    }
                }
                catch
                { }

                // Any exception while filling the sheet was swallowed above, so whatever was
                // written is still sent. Response.Clear drops buffered page output, the package
                // bytes go out as an xlsx attachment, and Response.End stops the request so
                // nothing follows the file.
                Response.Clear();
                Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                Response.AddHeader("content-disposition", "attachment;  filename=CytaRen-Report.xlsx");
                Response.BinaryWrite(pck.GetAsByteArray());
                Response.End();
            }
        }
        /// <summary>
        /// Single-table variant for the detail export: filter block at A1:B7, then the detail rows
        /// with their header on row 9.
        /// </summary>
        private void DumpExcel(DataTable tbl)
        {
            using (var pck = new OfficeOpenXml.ExcelPackage())
            {
                try
                {
                    var ws = pck.Workbook.Worksheets.Add("CytaRen-Report");
                    DataTable dtUseSeclection=CreateDatatableofUserSelection();
                    ws.Cells["A1"].LoadFromDataTable(dtUseSeclection, true);
                    ws.Cells["A9"].LoadFromDataTable(tbl, true);
                    ws.DefaultColWidth = 20;
                    // Row 9 is the detail header here, two rows after the filter block ends, so
                    // the autofilter and bold style apply to A9:I9.
                    ws.Cells["A9:I9"].AutoFilter = true;
                    using (OfficeOpenXml.ExcelRange rng = ws.Cells["A1:B1"])
                    {
                        rng.Style.Font.Bold = true; 
                    }
                    using (OfficeOpenXml.ExcelRange rng = ws.Cells["A9:I9"])
                    {
                        rng.Style.Font.Bold = true;
                    }
                }
                catch
                { }
                
                Response.Clear();
                Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                Response.AddHeader("content-disposition", "attachment;  filename=CytaRen-Report.xlsx");
                Response.BinaryWrite(pck.GetAsByteArray());
                Response.End();
            }
        }

        #endregion

        
    }
}
