/*
 * Draws a map of outdoor advertising results for the current user and controls which grouping
 * links it offers. On the first request BindMap reads the filters from the query string and
 * session and calls the outdoor map stored procedure. It binds the first result table to the map
 * control and shows only the group links whose column names appear in the requested column list.
 * Later postbacks only restyle those links or hide the purchase panel, without querying again.
 */
namespace CytaRen.Users {
    using System;
    using System.Data;
    using System.Linq;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using CytaRen.Common;

    public partial class Report_Outdoor_Map : Calletor.BasePage {
        /// <summary>
        /// BindMap fills these from query-string keys; the initial values shown hold only until
        /// then.
        /// </summary>
        private int mediaTypeCode = 0;
        private string mediaCodes = "";
        private int programCode = 0;
        private int sectorCode = 0;
        private int subSectorCode = 0;
        private int subSector2Code = 0;
        private int categoryCode = 0;
        private int advertiserCode = 0;
        private int brandCode = 0;
        private int productCode = 0;
        private int versionCode = 0;
        private int agencyCode = 0;
        private int sTime = 0;
        private int eTime = 0;
        private int size = 0;
        private string quality = "";
        private int typeofads = 0;
        private int sPrice = 0;
        private int ePrice = 0;
        private bool firstAppearanceOnly = false;
        private string cols = "";

        protected void Page_Init(object sender, EventArgs e) {
        }

        protected void Page_Load(object sender, EventArgs e) {
            // The map is built once per visit, so clicks on the group, clear and pop-up buttons do
            // not rerun the stored procedure.
            if (!IsPostBack) {
                BindMap();
            }
        }

        #region private functions

        /// <summary>
        /// Contains is a substring test on the comma-joined list. A link appears when its column
        /// name occurs anywhere in it, for example "AdvertiserName" in "MediaTypeCode,
        /// AdvertiserName, Price".
        /// </summary>
        private void PrepareGridColumns(string cols) {
            lnkGrp_Adv.Visible = cols.Contains("AdvertiserName");
            lnkGrp_Agnc.Visible = cols.Contains("AgencyName");
            lnkGrp_Brnd.Visible = cols.Contains("BrandName");
            lnkGrp_Prod.Visible = cols.Contains("ProductName");
            lnkGrp_Media.Visible = cols.Contains("MediaName");
        }

        private void BindMap() {
            string sDate = "", eDate = "";
            // Dates travel with underscores in the query string: the default "01_01_2000" becomes
            // "01/01/2000".
            sDate = Utility.GetRequestedVal("sd", "01_01_2000").Replace("_", "/");
            eDate = Utility.GetRequestedVal("ed", "01_01_2000").Replace("_", "/");
            mediaTypeCode = Utility.ToInt(Utility.GetRequestedVal("mtc", "0"));
            bool mediaChecked = Utility.ToBool(Utility.GetRequestedVal("mc", "false"));
            // Only when "mc" is false the saved outdoor media selection is read from session; a
            // missing session entry yields an empty string here.
            mediaCodes = !mediaChecked ? Convert.ToString(Session["SearchMediaCodes_outdoor"]) : "";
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
            size = Utility.ToInt(Utility.GetRequestedVal("size", "0"));
            quality = Utility.GetRequestedVal("quality", "");
            typeofads = Utility.ToInt(Utility.GetRequestedVal("typeofads", "0"));
            sPrice = Utility.ToInt(Utility.GetRequestedVal("sp", "0"));
            ePrice = Utility.ToInt(Utility.GetRequestedVal("ep", "0"));
            firstAppearanceOnly = Utility.ToBool(Utility.GetRequestedVal("fa", "0"));
            cols = Utility.GetRequestedVal("cols", "ProdVersionCode, ProductCode, ProdVersionName, ProductName, Price");
            // Key columns are always prepended. With cols=AdvertiserName this gives
            // "MediaTypeCode, ProdVersionCode, ProductCode, OutdoorFile, NewOutdoorFile,
            // AdvertiserName".
            cols = "MediaTypeCode, ProdVersionCode, ProductCode, OutdoorFile, NewOutdoorFile, " + cols;
            if (sDate != "1/1/2000" || eDate != "1/1/2000")
                cols = "RFDate, " + cols;

            if (!firstAppearanceOnly)
                cols += ", Price";
            else {
                // For first-appearance mode, RFDate is moved from the front to the end beside
                // Price. The Replace drops "RFDate," and leaves the following space in place.
                cols = cols.Replace("RFDate,", "");
                cols += ", RFDate, Price";
            }
            cols += ", NewOutDoorFile";
            // The built column list is not passed to the procedure; it is used only by
            // PrepareGridColumns. Only the first result set is read.
            DataTable dt = Calletor.SPs.GetReportOutDoorMap(AppUser.CurrUserID, Utility.ToDateTime(sDate), Utility.ToDateTime(eDate),
                mediaTypeCode, mediaCodes, sectorCode, subSectorCode, categoryCode, advertiserCode, brandCode, productCode, versionCode, agencyCode,
                sPrice, ePrice, size, quality, typeofads, firstAppearanceOnly).GetDataSet().Tables[0];

            if (dt.Rows.Count == 0) {
                lblMsg.Text = "No Record Found...";
                odMap.Visible = false;
            } else {
                // The data source is assigned before LoadMap, the order this code keeps when
                // building the map.
                odMap.DataSource = dt;
                odMap.LoadMap("GMap", 900, 550, 7);
                odMap.Visible = true;
                PrepareGridColumns(cols);
            }
        }
        #endregion


        protected void lnkGrp_Clicked(Object sender, EventArgs e) {
            LinkButton lnk = (LinkButton)sender;
            string cType = lnk.CommandArgument;
            // Only links whose text starts with "Group" are highlighted, and highlighting any link
            // reveals the clear button.
            if (lnk.Text.StartsWith("Group"))
            {
                lnk.ForeColor = System.Drawing.Color.Red;
                lnk.Font.Bold = true;
                lnkClearGroup.Visible = true;
            }
        }

        protected void lnkClearGroup_Clicked(Object sender, EventArgs e) {
            // Every group link returns to the same colour and stays bold, so colour alone marks
            // the active group.
            lnkGrp_Adv.ForeColor = lnkGrp_Agnc.ForeColor = lnkGrp_Brnd.ForeColor = lnkGrp_Media.ForeColor = lnkGrp_Prod.ForeColor = System.Drawing.Color.PowderBlue;
            lnkGrp_Adv.Font.Bold = lnkGrp_Agnc.Font.Bold = lnkGrp_Brnd.Font.Bold = lnkGrp_Media.Font.Bold = lnkGrp_Prod.Font.Bold = true;
            lnkClearGroup.Visible = false;
        }

        #region Pop up
        /// <summary>
        /// Looks up the "MPE" extender through Page.FindControl, which searches only the page's own
        /// naming container. A missing control returns quietly. Any exception, such as a control of
        /// another type failing the cast, is swallowed.
        /// </summary>
        public static void ShowPop(System.Web.UI.Page aspxPage, bool show) {
            try {
                AjaxControlToolkit.ModalPopupExtender mpe = (AjaxControlToolkit.ModalPopupExtender)aspxPage.FindControl("MPE");
                if (mpe == null) return;
                if (show) {
                    mpe.Show();
                } else {
                    mpe.Hide();
                }
            } catch {
            }
        }
        /// <summary>
        /// Cancelling and continuing both only hide the panel; neither button does anything else
        /// here.
        /// </summary>
        protected void btnCancelPurchase_Clicked(Object sender, EventArgs e) {
            pnl.Visible = false;
        }

        protected void btnContinuePurchase_Clicked(Object sender, EventArgs e) {
            pnl.Visible = false;
        }

        #endregion
    }
}
