/*
 * Code-behind for a filter form that gathers TVCR report criteria and sends them to
 * report-tvcr.aspx in a query string. On first load it highlights every date that has log data on
 * both calendars, fills the dropdowns from a per-user lookup DataSet kept in the ASP.NET cache for
 * an hour, and resets the session keys used for typed brand and version names. Change handlers
 * refilter dependent lists by media type, sector and sub-sector. Static web methods return brand,
 * product and version suggestions from the same cached set, and the brand and version methods
 * store an exact-match ID in session. The search button validates the inputs, reads those session
 * values when nothing was picked from a suggestion list, and redirects.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Collections.Generic;
using CytaRen.Common;
using SubSonic;
using Ionic.Zip;
using CytaRen.Controls;
using Telerik.Web.UI;


namespace CytaRen.Users
{
    /// <summary>
    /// Across requests the page keeps state only in its controls, the ASP.NET cache and the session
    /// keys written by Page_Load, the autocomplete methods and btnSearch_Click.
    /// </summary>
    public class Report_TVCR_Filter : Calletor.BasePage
    {
        #region controls

            protected RadCodeBlock RadCodeBlock1;
            protected Panel pnlSearch;
            protected RadCalendar calS;
            protected RadCalendar calE;
            protected DropDownList lstMediaType;
            protected CheckBox chkAllMedia;
            protected UpdatePanel pnlUpdate_Media;
            protected CheckBoxList lstMedia;
            protected DropDownList lstProgram;
            protected UpdatePanel pnlUpdate_prod;
            protected DropDownList lstSector;
            protected DropDownList lstSubSector;
            protected DropDownList lstSubSector2;
            protected DropDownList lstCategory;
            protected DropDownList lstAdvertiser;
            protected DropDownList lstAgency;
            protected CytaRen.Controls.AutoCompleteExtender acBrand;
            protected CytaRen.Controls.AutoCompleteExtender acProduct;
            protected CytaRen.Controls.AutoCompleteExtender acVersion;
            protected DropDownList lstStartTime;
            protected DropDownList lstEndTime;
            protected CompareValidator cvTime;
            protected TextBox tbDurationFrom;
            protected RangeValidator rvDurationFrom;
            protected TextBox tbDurationTo;
            protected RangeValidator rvDurationTo;
            protected TextBox tbPositionInBreak;
            protected RangeValidator rvPositionInBreak;
            protected TextBox tbPriceFrom;
            protected RangeValidator rvPriceFrom;
            protected TextBox tbPriceTo;
            protected RangeValidator rvPriceTo;
            protected CheckBoxList lstFields;
            protected CheckBox chkFirstAppearance;
            protected CheckBox chkDownload;
            protected CheckBox chkDownloadProduct;
            protected CheckBox chkDownloadAdvertiser;
            protected ImageButton btnSearch;
            protected UpdatePanel pnlUpdate_Submit;
            protected Label lblErrorMsg;

            #endregion

        #region variable

            /// <summary>
            /// Each request gets a new page instance, so these fields start at their initializers
            /// and are filled only inside btnSearch_Click just before the redirect.
            /// </summary>
            DateTime sDate=DateTime.MinValue;
            DateTime eDate = DateTime.MinValue;
            int mediaTypeCode = 0;
            /// <summary>
            /// Built by appending selected values in btnSearch_Click; it starts empty on every
            /// request, so values from earlier clicks do not pile up.
            /// </summary>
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
            int sLength = 0;
            int eLength = 0;
            int posInBreak = 0;
            int sPrice = 0;
            int ePrice = 0;
            /// <summary>
            /// These flags become the fa, down, downpro and downadv query values, written as True
            /// or False by string.Format.
            /// </summary>
            bool firstAppearanceOnly = false;
            bool DownloadOnly = false;
            bool DownloadOnlyProduct = false;
            bool DownloadOnlyAdvertiser = false;

            /// <summary>
            /// Display texts of the chosen items, sent URL-encoded next to their codes. The field
            /// named product receives the brand's text, not a product's.
            /// </summary>
            string sector = ""; 
            string subsector = "";
            string category = "";
            string advertiser = "";
            string agency = "";
            string product = "";
            string version = "";

            #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            // Lists are filled only on the first request; on postbacks the handlers below refill
            // just the lists that depend on the changed selection.
            if (!IsPostBack)
            {
                Utility.AddDateControlToPage(this.Page);

                // The order of the fills matters: FillMediaTypes selects a media type that every
                // later fill reads. FillSubSectors reads the lstSector selection, and
                // FillCategories reads the lstSubSector selection.
                SetCalendarDates();
                
                FillMediaTypes();
                FillPrograms();
                FillSectors();               
                FillSubSectors();
                FillCategories();
                FillAdvertisers();
                FillAgencies();
                // Resetting these keys on first load clears IDs left from an earlier visit in the
                // same session, so btnSearch_Click does not reuse a brand or version typed on
                // another visit.
                Session["TVCRUserWriteProductName"]=0;
                Session["TVCRVerUserWriteProductName"]=0;
                Session["TVCRUserWriteProductNameText"]="";
                Session["TVCRVerUserWriteProductNameText"]="";
            }
        }

        /// <summary>
        /// Marks each distinct RFDate in the commercial log as a special day on both the start and
        /// end calendars, so users can see which days have data.
        /// </summary>
        private void SetCalendarDates()
        {

            DataTable tbDate = Calletor.CommercialLog.Query().DISTINCT().SetSelectList("RFDate").ExecuteDataSet().Tables[0];
            foreach (DataRow dr in tbDate.Rows)
            {
                // A separate day object is built for each calendar, because each RadCalendarDay is
                // constructed with its owning calendar.
                RadCalendarDay specialDay1 = new RadCalendarDay(calS);
                specialDay1.Date = Utility.ToDateTime(dr["RFDate"]);
                specialDay1.IsDisabled = false;
                specialDay1.IsSelectable = true;
                specialDay1.ItemStyle.BackColor = System.Drawing.Color.PowderBlue;
                specialDay1.ItemStyle.ForeColor = System.Drawing.Color.White;
                calS.SpecialDays.Add(specialDay1);

                RadCalendarDay specialDay2 = new RadCalendarDay(calE);
                specialDay2.Date = Utility.ToDateTime(dr["RFDate"]);
                specialDay2.IsDisabled = false;
                specialDay2.IsSelectable = true;
                specialDay2.ItemStyle.BackColor = System.Drawing.Color.PowderBlue;
                specialDay2.ItemStyle.ForeColor = System.Drawing.Color.White;
                calE.SpecialDays.Add(specialDay2);
            }
        }
        
        protected void calS_ViewChanged(object sender, EventArgs e)
        {
            
            DateTime viewDate = calS.CalendarView.ViewStartDate;

            while (viewDate <= calS.CalendarView.ViewEndDate) 
            {
                viewDate = viewDate.AddDays(1);
            }     
                       
        }
        #region Filling DropDowns

        /// <summary>
        /// Returns the eleven lookup tables for the current user. It is static and reads
        /// HttpContext.Current, so both page methods and the static autocomplete web methods can
        /// call it.
        /// </summary>
        private static DataSet GetLookupDataSet()
        {
            //this function fetch all the lookups for our report filter 
            DataSet dsLookUpByUser;
            // The cache key includes the user ID, so each user gets a separate copy of the lookups
            // filtered by the stored procedure for that user.
            if (HttpContext.Current.Cache["dsLookUpByUser_TVCR_" + AppUser.CurrUserID.ToString()] == null)
            {
                dsLookUpByUser = Calletor.SPs.GetLookupTables(AppUser.CurrUserID, "TVCR").GetDataSet();
                // Names are assigned by position, so the stored procedure must return its result
                // sets in exactly this order. The fill methods read some tables by these names and
                // others by index.
                dsLookUpByUser.Tables[0].TableName = "MediaType";
                dsLookUpByUser.Tables[1].TableName = "Media";
                dsLookUpByUser.Tables[2].TableName = "Agency";
                dsLookUpByUser.Tables[3].TableName = "Advertiser";
                dsLookUpByUser.Tables[4].TableName = "Brand";
                dsLookUpByUser.Tables[5].TableName = "Sector";
                dsLookUpByUser.Tables[6].TableName = "SubSector";
                dsLookUpByUser.Tables[7].TableName = "Category";
                dsLookUpByUser.Tables[8].TableName = "Product";
                dsLookUpByUser.Tables[9].TableName = "ProdVersion";
                dsLookUpByUser.Tables[10].TableName = "Program";

                // Absolute expiry with no sliding window: a cached set is served until 60 minutes
                // after it was stored, however often it is read, and then the next call reloads
                // it.
                HttpContext.Current.Cache.Insert("dsLookUpByUser_TVCR_" + AppUser.CurrUserID.ToString(), dsLookUpByUser, null,
                    DateTime.Now.AddMinutes((double)60),
                    System.Web.Caching.Cache.NoSlidingExpiration);
                return dsLookUpByUser;
            }
            else
            {
                dsLookUpByUser = (DataSet)HttpContext.Current.Cache["dsLookUpByUser_TVCR_" + AppUser.CurrUserID.ToString()];     
            }
            return dsLookUpByUser;
        }

        /// <summary>
        /// Fills lstSector with sectors for the selected media type, sorted by name, with one entry
        /// per name.
        /// </summary>
        private void FillSectors()
        {
            DataTable ds = GetLookupDataSet().Tables[5];
            // The "1=1" seed lets each later clause start with AND, so no clause needs to check
            // whether it is the first.
            string filter = "1=1";
            // Media type values outside these six add no media condition, so every sector in the
            // table is offered.
            switch (lstMediaType.SelectedValue)
            {
                case "1":
                    filter += " AND MediaType = 'TVCR' AND  TV = 1";
                    break;
                case "3":
                    filter += " AND MediaType = 'TVCR'  AND RD = 1";
                    break;
                case "5":
                    filter += " AND MediaType = 'TVCR'  AND CB = 1";
                    break;
                case "6":
                    filter += " AND MediaType = 'PR' AND PR = 1";
                    break;
                case "7":
                    filter += " AND MediaType = 'OD' AND OD = 1";
                    break;
                case "8":
                    filter += " AND MediaType = 'NS' AND NS = 1";
                    break;
            }
            string sort = "SectorName";
            // OriginalRows limits the view to rows as they were loaded, so edits to the cached
            // table are not seen.
            DataView dv = new DataView(ds, filter, sort, DataViewRowState.OriginalRows);
            // ToTable with distinct set to true drops rows whose ID and name pair repeats. Rows
            // with the same name and different IDs survive and are handled on the next line.
            DataTable dt = dv.ToTable(true, "SectorID", "SectorName");
            if (dt.Rows.Count > 0)
            {
                dt = RemoveDuplicateRows(dt, "SectorName");
                lstSector.DataSource = dt;
                lstSector.DataBind();
            
            }
            // The "- ALL -" entry with value "0" is added even when nothing matched. Later code
            // treats value "0" as no filter, and btnSearch_Click compares against this exact text.
            lstSector.Items.Insert(0, new ListItem("- ALL -", "0"));

        }

        /// <summary>
        /// Removes every row whose value in colName has already appeared, keeping the first row for
        /// each value. It changes dTable in place and returns that same table. Example: rows (3,
        /// "Banks"), (7, "Banks"), (9, "Cars") on column "Banks"/"Cars" leave (3, "Banks") and (9,
        /// "Cars"). Which ID survives depends on the row order of the input.
        /// </summary>
        public DataTable RemoveDuplicateRows(DataTable dTable, string colName)
        {
            Hashtable hTable = new Hashtable();
            ArrayList duplicateList = new ArrayList();

            //Add list of all the unique item value to hashtable, which stores combination of key, value pair.
            //And add duplicate item value in arraylist.
            foreach (DataRow drow in dTable.Rows)
            {
                // The column value itself is the Hashtable key; the stored value is unused.
                // Duplicates are collected first and removed after the loop, because removing rows
                // while enumerating the collection would throw.
                if (hTable.Contains(drow[colName]))
                    duplicateList.Add(drow);
                else
                    hTable.Add(drow[colName], string.Empty);
            }

            //Removing a list of duplicate items from datatable.
            foreach (DataRow dRow in duplicateList)
                dTable.Rows.Remove(dRow);

            //Datatable which contains unique records will be return as output.
            return dTable;
        }
        
        /// <summary>
        /// Like FillSectors, and in addition it limits rows to the sector currently selected in
        /// lstSector.
        /// </summary>
        private void FillSubSectors()
        {
            DataTable ds = GetLookupDataSet().Tables[6];
            string filter = "1=1";
            switch (lstMediaType.SelectedValue)
            {
                case "1":
                    filter += " AND MediaType = 'TVCR'  AND TV = 1";
                    break;
                case "3":
                    filter += " AND MediaType = 'TVCR'  AND RD = 1";
                    break;
                case "5":
                    filter += " AND MediaType = 'TVCR'  AND CB = 1";
                    break;
                case "6":
                    filter += " AND MediaType = 'PR' AND PR = 1";
                    break;
                case "7":
                    filter += " AND MediaType = 'OD' AND OD = 1";
                    break;
                case "8":
                    filter += " AND MediaType = 'NS' AND NS = 1";
                    break;
            }
            // For example, a selected sector of 12 adds " AND SectorID=12"; "- ALL -" (value "0")
            // adds nothing.
            filter += lstSector.SelectedValue != "0" ? " AND SectorID=" + lstSector.SelectedValue : "";
            string sort = "SubSectorName";
            DataView dv = new DataView(ds, filter, sort, DataViewRowState.OriginalRows);
            DataTable dt = dv.ToTable(true, "SubSectorID", "SubSectorName");
            if (dt.Rows.Count > 0)
            {

                dt = RemoveDuplicateRows(dt, "SubSectorName");

                lstSubSector.DataSource = dt;
                lstSubSector.DataBind();
                // Both sub-sector lists are bound to the same de-duplicated table, so they always
                // offer the same items.
                lstSubSector2.DataSource = dt;
                lstSubSector2.DataBind();
            }
            lstSubSector.Items.Insert(0, new ListItem("- ALL -", "0"));
            lstSubSector2.Items.Insert(0, new ListItem("- ALL -", "0"));
        }
        /// <summary>
        /// Like FillSectors, and in addition it limits categories to the sub-sector currently
        /// selected in lstSubSector.
        /// </summary>
        private void FillCategories()
        {
            DataTable ds = GetLookupDataSet().Tables[7];
            string filter = "1=1";
            switch (lstMediaType.SelectedValue)
            {
                case "1":
                    filter += " AND MediaType='TVCR' AND TV = 1";
                    break;
                case "3":
                    filter += " AND MediaType='TVCR' AND RD = 1";
                    break;
                case "5":
                    filter += " AND MediaType='TVCR' AND CB = 1";
                    break;
                case "6":
                    filter += " AND MediaType='PR' AND PR = 1";
                    break;
                case "7":
                    filter += " AND MediaType='OD' AND OD = 1";
                    break;
                case "8":
                    filter += " AND MediaType='NS' AND NS = 1";
                    break;
            }
            filter += lstSubSector.SelectedValue != "0" ? " AND SubSectorID=" + lstSubSector.SelectedValue : "";
            string sort = "CategoryName";
            DataView dv = new DataView(ds, filter, sort, DataViewRowState.OriginalRows);
            DataTable dt = dv.ToTable(true, "CategoryID", "CategoryName");
            if (dt.Rows.Count > 0)
            {
                dt = RemoveDuplicateRows(dt, "CategoryName");
                lstCategory.DataSource = dt;
                lstCategory.DataBind();
            }
            lstCategory.Items.Insert(0, new ListItem("- ALL -", "0"));
        }
        
        /// <summary>
        /// Advertisers are filtered only by media type, not by sector, sub-sector or category.
        /// </summary>
        private void FillAdvertisers()
        {
            DataTable ds = GetLookupDataSet().Tables[3];
            string filter = "1=1";
            switch (lstMediaType.SelectedValue)
            {
                case "1":
                    filter += " AND MediaType='TVCR' AND TV = 1";
                    break;
                case "3":
                    filter += " AND MediaType='TVCR' AND RD = 1";
                    break;
                case "5":
                    filter += " AND MediaType='TVCR' AND CB = 1";
                    break;
                case "6":
                    filter += " AND MediaType='PR' AND PR = 1";
                    break;
                case "7":
                    filter += " AND MediaType='OD' AND OD = 1";
                    break;
                case "8":
                    filter += " AND MediaType='NS' AND NS = 1";
                    break;
            }

            string sort = "AdvertiserName";
            DataView dv = new DataView(ds, filter, sort, DataViewRowState.OriginalRows);
            DataTable dt = dv.ToTable(true, "AdvertiserID", "AdvertiserName");
            if (dt.Rows.Count > 0)
            {
                dt = RemoveDuplicateRows(dt, "AdvertiserName");
                lstAdvertiser.DataSource = dt;
                lstAdvertiser.DataBind();
            }
            lstAdvertiser.Items.Insert(0, new ListItem("- ALL -", "0"));
        }

        /// <summary>
        /// Unlike the other fills, the view is bound directly without ToTable or
        /// RemoveDuplicateRows, so every matching row becomes an item, including repeated names.
        /// </summary>
        private void FillAgencies()
        {
            DataTable ds = GetLookupDataSet().Tables[2];
            string filter = "1=1";
            switch (lstMediaType.SelectedValue)
            {
                case "1":
                    filter+=" AND MediaType='TVCR' AND TV = 1";
                    break;
                case "3":
                    filter += " AND MediaType='TVCR' AND RD = 1";
                    break;
                case "5":
                    filter += " AND MediaType='TVCR' AND CB = 1";
                    break;
                case "6":
                    filter += " AND MediaType='PR' AND PR = 1";
                    break;
                case "7":
                    filter += " AND MediaType='OD' AND OD = 1";
                    break;
                case "8":
                    filter += " AND MediaType='NS' AND NS = 1";
                    break;
            }
            string sort="AgencyName";
            DataView dv = new DataView(ds, filter, sort, DataViewRowState.OriginalRows);
            lstAgency.DataSource = dv;
            lstAgency.DataBind();
            lstAgency.Items.Insert(0, new ListItem("- ALL -", "0"));
        }

        /// <summary>
        /// A new sector changes which sub-sectors exist, and the categories depend on the refilled
        /// sub-sector list, so both are rebuilt in this order.
        /// </summary>
        protected void lstSector_Changed(object sender, EventArgs e)
        {
            FillSubSectors();
            FillCategories();
        }

        protected void lstSubSector_Changed(object sender, EventArgs e)
        {
            FillCategories();
        }

        /// <summary>
        /// Binds all media types, preselects the one whose text is "TV", and fills the media
        /// checkboxes for that type. It must run before the other fills, which read
        /// lstMediaType.SelectedValue.
        /// </summary>
        private void FillMediaTypes()
        {
            lstMediaType.DataSource = GetLookupDataSet().Tables["MediaType"];
            lstMediaType.DataBind();
                       
            Utility.SelectListItemByText(lstMediaType, "TV");
            FillMedia(Utility.ToInt(lstMediaType.SelectedValue));
        }
        /// <summary>
        /// A positive code shows only media of that type, sorted by name. Zero or a non-numeric
        /// selection that converts to zero shows the whole Media table.
        /// </summary>
        private void FillMedia(int MediaTypeCode)
        {
            if (MediaTypeCode > 0)
                lstMedia.DataSource = (new DataView(GetLookupDataSet().Tables["Media"], "MediaTypeCode=" + MediaTypeCode.ToString(), "MediaName", DataViewRowState.OriginalRows));
            else
                lstMedia.DataSource = GetLookupDataSet().Tables["Media"];
            lstMedia.DataBind();
        }

        /// <summary>
        /// Sectors, sub-sectors and categories are not rebuilt here, so they keep the items from
        /// the earlier media type until a sector or sub-sector change refills them.
        /// </summary>
        protected void lstMediaType_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillMedia(Utility.ToInt(lstMediaType.SelectedValue));
            FillAdvertisers();
            FillAgencies();
            FillPrograms();
        }

        #endregion


        #region Auto Complete Search

        /// <summary>
        /// Page method for the brand autocomplete. It returns up to count brand names whose text
        /// starts with prefixText, each paired with its BrandID as the item value.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string[] AutoComplete_FillBrand(string prefixText, int count)
        {
            // A count of zero falls back to ten suggestions.
            if (count == 0)
            {
                count = 10;
            }
            List<string> ret = new List<string>(count);
            DataTable brandTable = GetLookupDataSet().Tables[4];
            // Doubling single quotes keeps a typed apostrophe inside the quoted literal of the
            // DataTable filter expression; a null prefix is treated as empty.
            string safePrefix = prefixText == null ? "" : prefixText.Replace("'", "''");
            string strFilter = "1=1 "; string strFilterMatch = "1=1 ";
            strFilter += " AND MediaType='TVCR' AND BrandName LIKE '" + safePrefix + "%'";
            strFilterMatch += " AND MediaType='TVCR' AND BrandName ='" + safePrefix + "'";
            // The exact-name lookup runs on every keystroke, so the session always reflects the
            // latest typed text, not the last picked suggestion.
            System.Data.DataRow[] dr = brandTable.Select(strFilterMatch);
            try
            {
                // An exact, unique name match stores column 0 and column 2 of the brand row in
                // session, for btnSearch_Click to use when the user typed a name without picking
                // it. Any other result stores 0.
                if (dr.Length == 1)
                {
                    HttpContext.Current.Session["TVCRUserWriteProductName"] = dr[0][0];
                    HttpContext.Current.Session["TVCRUserWriteProductNameText"] = dr[0][2];
                }
                else {
                    HttpContext.Current.Session["TVCRUserWriteProductName"] =0;
                    HttpContext.Current.Session["TVCRUserWriteProductNameText"] ="";
                }
            }
            catch
            { }
            // The LIKE pattern with a trailing % matches names that begin with the prefix.
            System.Data.DataRow[] brandRows = brandTable.Select(strFilter);
            int i = 0;
            foreach (System.Data.DataRow brandItem in brandRows)
            {
                ret.Add(AjaxControlToolkit.AutoCompleteExtender.CreateAutoCompleteItem(brandItem["BrandName"].ToString(), brandItem["BrandID"].ToString()));
                // The counter is incremented before the comparison, so the loop stops right after
                // the count-th item is added.
                if (++i >= count)
                    break;
            }
            return ret.ToArray();
        }

        /// <summary>
        /// Product suggestions by name prefix. contextKey can narrow them to one brand. No session
        /// value is stored here, so btnSearch_Click takes the product code only from a picked
        /// suggestion.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string[] AutoComplete_FillProduct(string prefixText, int count, string contextKey)
        {
            string safePrefix = prefixText == null ? "" : prefixText.Replace("'", "''");
            string strFilter = "1=1 ";
            strFilter += " AND MediaType='TVCR' AND ProductName LIKE '" + safePrefix + "%'";
            int brandId;
            // The brand filter is added only for a numeric, non-zero contextKey; null, empty, "0"
            // or non-numeric keys leave products from all brands.
            if (contextKey != null && contextKey != "" && contextKey != "0" && int.TryParse(contextKey, out brandId))
            {
                strFilter += " AND BrandID = " + brandId.ToString();
            }
            if (count == 0)
            {
                count = 10;
            }

            List<string> ret = new List<string>(count);
            DataTable productTable = GetLookupDataSet().Tables[8];
            System.Data.DataRow[] productRows = productTable.Select(strFilter);
            int i = 0;
            foreach (System.Data.DataRow productItem in productRows)
            {
                ret.Add(AjaxControlToolkit.AutoCompleteExtender.CreateAutoCompleteItem(productItem["ProductName"].ToString(), productItem["ProductID"].ToString()));
                if (++i >= count)
                    break;
            }
            return ret.ToArray();
        }

        /// <summary>
        /// Version suggestions by name prefix, with the same exact-match session handling as the
        /// brand method but under the version session keys.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string[] AutoComplete_FillVersion(string prefixText, int count, string contextKey)
        {
            string safePrefix = prefixText == null ? "" : prefixText.Replace("'", "''");
            string strFilter = "1=1 ";
            string strFilterMatch = "1=1 ";
            strFilter += " AND MediaType='TVCR' AND ProdVersionName LIKE '" + safePrefix + "%'";
            strFilterMatch += " AND MediaType='TVCR' AND ProdVersionName ='" + safePrefix + "'";
            if (count == 0)
            {
                count = 10;
            }
            List<string> ret = new List<string>(count);
            DataTable versionTable = GetLookupDataSet().Tables[9];
            System.Data.DataRow[] dr = versionTable.Select(strFilterMatch);
            try
            {
                if (dr.Length == 1)
                {
                    HttpContext.Current.Session["TVCRVerUserWriteProductName"] = dr[0][0];
                    HttpContext.Current.Session["TVCRVerUserWriteProductNameText"] = dr[0][2];
                }
                else
                {
                    // The no-match value here is -1, while the brand method stores 0.
                    // btnSearch_Click skips the stored version only when it equals 0.
                    HttpContext.Current.Session["TVCRVerUserWriteProductName"] = -1;
                    HttpContext.Current.Session["TVCRVerUserWriteProductNameText"] = "";
                }
            }
            catch
            { }
            System.Data.DataRow[] versionRows = versionTable.Select(strFilter);
            int i = 0;
            foreach (System.Data.DataRow productItem in versionRows)
            {
                ret.Add(AjaxControlToolkit.AutoCompleteExtender.CreateAutoCompleteItem(productItem["ProdVersionName"].ToString(), productItem["ProdVersionID"].ToString()));
                if (++i >= count)
                    break;
            }
            return ret.ToArray();
        }


        #endregion

        /// <summary>
        /// Programs are filtered by one column chosen from the media type; types other than 1, 3
        /// and 5 get every program. The trailing space in "1=1 " separates it from the appended AND
        /// clause.
        /// </summary>
        private void FillPrograms()
        {
            DataTable programTable=GetLookupDataSet().Tables[10];
            string strFilter = "1=1 ";
            string strSort = "ProgramName";
            switch (lstMediaType.SelectedValue)
            {
                case "1":
                    strFilter += "AND TV=1";
                    break;
                case "3":
                    strFilter += "AND RD=1";
                    break;
                case "5":
                    strFilter += "AND CB=1";
                    break;
            }

            DataView dv = new DataView(programTable, strFilter, strSort, DataViewRowState.OriginalRows);
            lstProgram.DataSource = dv;
            lstProgram.DataBind();
            lstProgram.Items.Insert(0, new ListItem("- ALL -", "0"));
        }
        /// <summary>
        /// Checks the download options and dates, copies every control value into the fields, and
        /// redirects to the report page with them in the query string. Any failed check shows a
        /// message and returns without redirecting.
        /// </summary>
        protected void btnSearch_Click(object sender, ImageClickEventArgs e)
        {
            DownloadOnly = chkDownload.Checked;
            // These checks run before the dates are read and rely on the exact "- ALL -" text
            // inserted by the fill methods.
            if (DownloadOnly && lstCategory.SelectedItem.Text == "- ALL -")
            {
                AjaxFuncs.MsgBox(this.Page, "To download all the videos, audios, or images related to your category, u must select the category.");
                return;
            }
            DownloadOnlyAdvertiser = chkDownloadAdvertiser.Checked;
            if (DownloadOnlyAdvertiser && lstAdvertiser.SelectedItem.Text == "- ALL -")
            {
                AjaxFuncs.MsgBox(this.Page,"To download all the videos, audios, or images related to your advertiser, u must select the advertiser.");
                return;
            }
            // TryParse leaves DateTime.MinValue on failure, and the clamp below raises that to 1
            // Jan 2000, which the following check treats as missing.
            Boolean vSDate = DateTime.TryParse(calS.SelectedDate.ToShortDateString(), out sDate);
            Boolean vEDate = DateTime.TryParse(calE.SelectedDate.ToShortDateString(), out eDate);
            if (sDate < Utility.ToDateTime("01/01/2000"))
                sDate = Utility.ToDateTime("01/01/2000");
            if (eDate < Utility.ToDateTime("01/01/2000"))
                eDate = Utility.ToDateTime("01/01/2000");
            
            // Both dates were clamped up to 1 Jan 2000 above, so a date equal to that value means
            // "no date chosen".
            if (sDate != new DateTime(2000, 1, 1) && eDate != new DateTime(2000, 1, 1))
            {
                mediaTypeCode = Utility.ToInt(lstMediaType.SelectedValue);
                // For example, selected media 4 and 9 give "4,9," and then "4,9" after TrimEnd.
                // With none selected the string stays empty.
                foreach (ListItem li in lstMedia.Items)
                {
                    if (li.Selected)
                        mediaCodes += li.Value + ",";
                }
                mediaCodes = mediaCodes.TrimEnd(',');

                programCode = Utility.ToInt(lstProgram.SelectedValue);

                sectorCode = Utility.ToInt(lstSector.SelectedValue);
                subSectorCode = Utility.ToInt(lstSubSector.SelectedValue);
                categoryCode = Utility.ToInt(lstCategory.SelectedValue);
                advertiserCode = Utility.ToInt(lstAdvertiser.SelectedValue);
                // The selected item texts are sent as well, so the report can show names without
                // looking them up again.
                sector = lstSector.SelectedItem.Text;
                subsector = lstSubSector.SelectedItem.Text;
                category = lstCategory.SelectedItem.Text;
                advertiser =lstAdvertiser.SelectedItem.Text;
                agency = lstAgency.SelectedItem.Text;

                // A zero value means no item was picked from the suggestion list. In that case the
                // brand falls back to the session value that AutoComplete_FillBrand stored when
                // the typed text matched exactly one brand. Typed text with no unique match
                // stored 0, so no brand is chosen.
                if (Utility.ToInt(acBrand.SelectedValue) == 0)
                {
                    try
                    {
                        if (Convert.ToInt32(Session["TVCRUserWriteProductName"].ToString()) != 0)
                        {
                            brandCode = Utility.ToInt(Session["TVCRUserWriteProductName"].ToString());
                            product = Session["TVCRUserWriteProductNameText"].ToString();
                        }
                    }
                    catch
                    { }
                }
                else
                {
                    brandCode = Utility.ToInt(acBrand.SelectedValue);
                    TextBox tb = (TextBox)acBrand.FindControl("tbAutoComplete");
                    product = tb.Text;
                }
                DownloadOnlyProduct = chkDownloadProduct.Checked;
                // The product download check comes after brandCode is resolved, so it accepts a
                // brand taken from the session fallback as well as one picked from the list.
                if (DownloadOnlyProduct && brandCode == 0)
                {
                    AjaxFuncs.MsgBox(this.Page, "To download all the videos, audios, or images related to your product, u must select the product.");
                    return;
                }
                // The product code comes only from a picked suggestion; typed product text with no
                // pick gives 0.
                productCode = Utility.ToInt(acProduct.SelectedValue);


                // Same fallback as the brand above, using the session keys written by
                // AutoComplete_FillVersion.
                if (Utility.ToInt(acVersion.SelectedValue) == 0)
                {
                    try
                    {
                        if (Convert.ToInt32(Session["TVCRVerUserWriteProductName"].ToString()) != 0)
                        {
                            versionCode = Utility.ToInt(Session["TVCRVerUserWriteProductName"].ToString());
                            version = Session["TVCRVerUserWriteProductNameText"].ToString();
                        }
                    }
                    catch
                    { }
                }
                else
                {
                    versionCode = Utility.ToInt(acVersion.SelectedValue);
                    TextBox tb = (TextBox)acVersion.FindControl("tbAutoComplete");
                    version = tb.Text;
                }
                agencyCode = Utility.ToInt(lstAgency.SelectedValue);


                sTime = Utility.ToInt(lstStartTime.SelectedValue);
                eTime = Utility.ToInt(lstEndTime.SelectedValue);

                // Empty boxes give 0, the same value the query string uses for no limit on
                // duration, position and price.
                sLength = tbDurationFrom.Text != "" ? Utility.ToInt(tbDurationFrom.Text) : 0;
                eLength = tbDurationTo.Text != "" ? Utility.ToInt(tbDurationTo.Text) : 0;
                posInBreak = tbPositionInBreak.Text != "" ? Utility.ToInt(tbPositionInBreak.Text) : 0;

                sPrice = tbPriceFrom.Text != "" ? Utility.ToInt(tbPriceFrom.Text) : 0;
                ePrice = tbPriceTo.Text != "" ? Utility.ToInt(tbPriceTo.Text) : 0;
                firstAppearanceOnly = chkFirstAppearance.Checked;

                // Builds a comma-separated list of the chosen report columns from the lstFields
                // values.
                string cols = "";

                foreach (ListItem li in lstFields.Items)
                {
                    if (li.Selected)
                    {
                        cols += li.Value + ", ";
                    }
                }

                // For example, "A, B, " is cut at its last comma to "A, B". With no fields
                // selected, cols stays empty and is sent that way.
                if (cols.Contains(","))
                    cols = cols.Substring(0, cols.LastIndexOf(","));
                // The selected media codes travel in session under this key, not in the URL; the
                // mc parameter carries only the state of chkAllMedia.
                Session["SearchMediaCodes_TVRC"] = mediaCodes;

                // Slashes in the short dates become underscores, and the free-text names are
                // URL-encoded one by one, before the whole URL is path-encoded.
                Response.Redirect(Server.UrlPathEncode(string.Format("report-tvcr.aspx?sd={0}&ed={1}&mtc={2}&mc={3}&prg={4}&s={5}&ss={6}&ss2={7}&cc={8}&adv={9}&brnd={10}&prod={11}&ver={12}&agn={13}&st={14}&et={15}&sl={16}&el={17}&pos={18}&sp={19}&ep={20}&fa={21}&cols={22}&down={23}&zs={24}&zss={25}&zc={26}&zad={27}&zag={28}&zp={29}&zve={30}&downpro={31}&downadv={32}",
                    sDate.ToShortDateString().Replace("/", "_"),
                    eDate.ToShortDateString().Replace("/", "_"),
                    mediaTypeCode,
                    chkAllMedia.Checked,
                    programCode,
                    sectorCode,
                    subSectorCode,
                    subSector2Code,
                    categoryCode,
                    advertiserCode,
                    brandCode,
                    productCode,
                    versionCode,
                    agencyCode,
                    sTime,
                    eTime,
                    sLength,
                    eLength,
                    posInBreak,
                    sPrice,
                    ePrice,
                    firstAppearanceOnly,
                    cols,
                    DownloadOnly,Server.UrlEncode(sector),Server.UrlEncode(subsector),Server.UrlEncode(category),Server.UrlEncode(advertiser),Server.UrlEncode(agency),Server.UrlEncode(product),Server.UrlEncode(version),DownloadOnlyProduct,DownloadOnlyAdvertiser
                    )));
            }
            else
            {
                // Shown when either date is still at the 1 Jan 2000 default, meaning no real date
                // was picked on that calendar.
                string script = "alert(\"Please select date first!\");";
                ScriptManager.RegisterStartupScript(this, GetType(),
                                        "ServerControlScript", script, true);
            } 
        }
    }
}
