/*
 * Drives a press-report search form. On the first request it marks the dates that have press-log
 * rows on both calendars and fills the lists from a lookup DataSet that is cached per user for 60
 * minutes. Selection handlers refill the lists that depend on a changed list. Static web methods
 * serve autocomplete suggestions from the same cached tables and store a single exact match in
 * session. The search click checks the download options and the dates, gathers every selection
 * into the page fields, puts the media IDs in session and redirects to report-press.aspx with the
 * rest in the query string.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Collections.Generic;
using SubSonic;

namespace CytaRen.Users
{
    public partial class Report_Press_Filter : Calletor.BasePage
    {
        #region class-level variables
        /// <summary>
        /// The page fields hold search values only while btnSearch_Click builds the redirect.
        /// ASP.NET creates a new page object for each request, so every request starts them at
        /// these defaults.
        /// </summary>
        private DateTime sDate = DateTime.MinValue;
        private DateTime eDate = DateTime.MinValue;
        /// <summary>
        /// Zero is the value sent when a field is not set. It matches the value of the inserted "-
        /// ALL -" and "Any" list entries.
        /// </summary>
        private int mediaTypeCode = 0, sectorCode = 0, subSectorCode = 0, subSector2Code = 0, categoryCode = 0;
        private int advertiserCode = 0, brandCode = 0, productCode = 0, versionCode = 0, agencyCode = 0;
        /// <summary>
        /// Comma-separated values of the checked media items, for example "4,9". It is sent through
        /// session rather than the query string.
        /// </summary>
        private string mediaCodes = "";
        private int sTime = 0, eTime = 0, sCol = 0, eCol = 0, colorCode = 0, pageNumber = 0, sPrice = 0, ePrice = 0;
        /// <summary>
        /// Inch bounds stay strings because they are copied straight from the list values.
        /// </summary>
        private string sInch = "0", eInch = "";
        private bool firstAppearanceOnly = false, DownloadOnly = false, DownloadOnlyProduct = false, DownloadOnlyAdvertiser = false;
        private string sector = "", subsector = "", category = "", advertiser = "", agency = "", product = "", version = "";
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            // The lists are filled only on the first request, so postbacks do not rebind them over
            // what the user selected.
            if (!IsPostBack)
            {
                Common.Utility.AddDateControlToPage(this.Page);

                // Order matters here. The sector, advertiser, agency, subsector and category fills
                // read lstMediaType.SelectedValue, so media types are bound first. Subsectors read
                // lstSector and categories read lstSubSector, so each parent list is bound before
                // its child.
                SetCalendarDates();
                FillMediaTypes();
                FillSectors();
                FillAdvertisers();
                FillAgencies();
                FillSubSectors();
                FillCategories();

                FillColorCodes();
                FillColumns();

                // Only KSA and UAE relabel the "Wide" field option. For any other country it keeps
                // the text from the markup.
                switch (CytaRen.Common.AppUser.GetCountry())
                {
                    case (int)Common.Enums.Countries.KSA:
                        lstFields.Items.FindByValue("Wide").Text = "Inches";
                        break;
                    case (int)Common.Enums.Countries.UAE:
                        lstFields.Items.FindByValue("Wide").Text = "Centimeters";
                        break;
                }

                // Zero means the user has typed no brand or version yet. The autocomplete methods
                // set these to 0 or -1 or to a matched ID, and btnSearch_Click reads them only when
                // nothing was picked from the suggestion list.
                Session["PRESSUserWriteProductName"] = 0;
                Session["PRESSVerUserWriteProductName"] = 0;
                Session["PRESSUserWriteProductNameText"] = "";
                Session["PRESSVerUserWriteProductNameText"] = "";
            }
        }

        #region calendar
        /// <summary>
        /// Reads each distinct RFDate from the press log and highlights it on both the start and
        /// end calendars, so users can see which days have data.
        /// </summary>
        private void SetCalendarDates()
        {
            DataTable dt = Calletor.PressLog.Query()
                            .DISTINCT().SetSelectList("RFDate")
                            .ExecuteDataSet().Tables[0];

            Telerik.Web.UI.RadCalendarDay newDate = null, newDateE = null;
            foreach (DataRow dr in dt.Rows)
            {
                // Each calendar gets its own RadCalendarDay, because each day object is
                // constructed with the calendar that owns it.
                newDate = new Telerik.Web.UI.RadCalendarDay(calS);
                newDate.Date = Common.Utility.ToDateTime(dr["RFDate"]);
                newDate.IsDisabled = false;
                newDate.IsSelectable = true;
                newDate.ItemStyle.BackColor = System.Drawing.Color.PowderBlue;
                newDate.ItemStyle.ForeColor = System.Drawing.Color.White;
                calS.SpecialDays.Add(newDate);

                newDateE = new Telerik.Web.UI.RadCalendarDay(calE);
                newDateE.Date = Common.Utility.ToDateTime(dr["RFDate"]);
                newDateE.IsDisabled = false;
                newDateE.IsSelectable = true;
                newDateE.ItemStyle.BackColor = System.Drawing.Color.PowderBlue;
                newDateE.ItemStyle.ForeColor = System.Drawing.Color.White;
                calE.SpecialDays.Add(newDateE);
            }
        }

        protected void calS_ViewChanged(object sender, EventArgs e)
        {
            DateTime fromDate = calS.CalendarView.ViewStartDate;
            while (fromDate <= calS.CalendarView.ViewEndDate)
            {
                fromDate = fromDate.AddDays(1);
            }
        }
        #endregion

        #region load-dropdowns
        /// <summary>
        /// Gets a dataset object containing all the lookups used throughout the application
        /// </summary>
        private static DataSet GetLookupDataSet()
        {
            // Returns the ten lookup tables for the current user. The result is kept in the
            // ASP.NET cache under a key that ends in the user ID, so users never share lists.
            DataSet ds;
            if (HttpContext.Current.Cache["dsLookUpByUser_PR_" + Common.AppUser.CurrUserID.ToString()] == null)
            {
                // The "PR" argument is passed with the user ID to the lookup procedure. The table
                // names below depend on the order of its result sets.
                ds = Calletor.SPs.GetLookupTables(Common.AppUser.CurrUserID, "PR").GetDataSet();
                // Tables are named by position. Other code reads them both by index (Tables[5] for
                // Sector) and by name (Tables["Media"]), so both forms break if the result-set
                // order changes.
                ds.Tables[0].TableName = "MediaType";
                ds.Tables[1].TableName = "Media";
                ds.Tables[2].TableName = "Agency";
                ds.Tables[3].TableName = "Advertiser";
                ds.Tables[4].TableName = "Brand";
                ds.Tables[5].TableName = "Sector";
                ds.Tables[6].TableName = "SubSector";
                ds.Tables[7].TableName = "Category";
                ds.Tables[8].TableName = "Product";
                ds.Tables[9].TableName = "ProdVersion";

                // The expiry is absolute, 60 minutes after insertion, with no sliding. Changes to
                // the lookup data reach a user only once their cached copy expires.
                HttpContext.Current.Cache.Insert("dsLookUpByUser_PR_" + Common.AppUser.CurrUserID.ToString()
                    , ds, null, DateTime.Now.AddMinutes(60), System.Web.Caching.Cache.NoSlidingExpiration
                    , System.Web.Caching.CacheItemPriority.Normal, null);

                return ds;
            }
            else
            {
                return (DataSet)(DataSet)HttpContext.Current.Cache["dsLookUpByUser_PR_" + Common.AppUser.CurrUserID.ToString()];
            }
        }

        /// <summary>
        /// Load sector dropdown
        /// </summary>
        private void FillSectors()
        {
            //get dataTable from dataSet object
            DataTable dt = GetLookupDataSet().Tables[5];

            // Starting from "1=1" lets each clause be appended with " AND" without checking
            // whether a clause already exists.
            string rowFilter = "1=1";

            //filter regarding media type radio selection
            switch (lstMediaType.SelectedValue)
            {
                // Values 1, 3 and 5 share the TVCR media type and differ only in the flag column:
                // TV, RD or CB. Any value not listed leaves the filter at "1=1", so every row is
                // shown. For example, "6" gives "1=1 AND MediaType = 'PR' AND  PR = 1".
                case "1":
                    rowFilter = rowFilter + " AND MediaType = 'TVCR' AND " + " TV = 1";
                    break;
                case "3":
                    rowFilter = rowFilter + " AND MediaType = 'TVCR'  AND " + " RD = 1";
                    break;
                case "5":
                    rowFilter = rowFilter + " AND MediaType = 'TVCR'  AND " + " CB = 1";
                    break;
                case "6":
                    rowFilter = rowFilter + " AND MediaType = 'PR' AND " + " PR = 1";
                    break;
                case "7":
                    rowFilter = rowFilter + " AND MediaType = 'OD' AND " + " OD = 1";
                    break;
                case "8":
                    rowFilter = rowFilter + " AND MediaType = 'NS' AND " + " NS = 1";
                    break;
            }

            //define row-filter/sort-string and filter requried records
            var rowSort = "SectorName";
            // OriginalRows shows the rows as they were loaded into the cached table.
            DataView dv = new DataView(dt, rowFilter, rowSort, DataViewRowState.OriginalRows);
            // ToTable(true, ...) removes rows only when both ID and name repeat. A name that
            // appears under two IDs survives, for example (3,"Banking") and (7,"Banking").
            dt = dv.ToTable(true, new string[] { "SectorID", "SectorName" });

            // The list is rebound only when rows remain. Either way, "- ALL -" with value 0 is
            // then put at position 0, and the other fills and the search treat 0 as "no filter".
            if (dt.Rows.Count > 0)
            {
                // Dedupes by name, so the list shows each sector name once, with the ID of the
                // first row met for that name.
                dt = RemoveDuplicateRows(dt, "SectorName");

                lstSector.DataSource = dt;
                lstSector.DataBind();
            }

            lstSector.Items.Insert(0, new ListItem("- ALL -", "0"));
        }

        /// <summary>
        /// Keeps the first row for each value of colName and drops later ones. It changes the
        /// passed table in place and returns that same table.
        /// </summary>
        public DataTable RemoveDuplicateRows(DataTable dTable, string colName)
        {
            Hashtable hTable = new Hashtable();
            ArrayList duplicateList = new ArrayList();

            foreach (DataRow drow in dTable.Rows)
            {
                // Each value is added to the hashtable on first sight, so a second row with that
                // value is seen as a duplicate.
                if (hTable.Contains(drow[colName]))
                    duplicateList.Add(drow);
                else
                    hTable.Add(drow[colName], string.Empty);
            }
            // Rows are removed only after the scan, because removing from dTable.Rows while
            // enumerating it would break the foreach.
            foreach (DataRow dRow in duplicateList)
                dTable.Rows.Remove(dRow);

            return dTable;
        }

        /// <summary>
        /// Load sub-sector dropdown
        /// </summary>
        private void FillSubSectors()
        {
            //get dataTable from dataSet object
            DataTable dt = GetLookupDataSet().Tables[6];
            // Same media-type filter as FillSectors, narrowed further by the chosen sector.
            string rowFilter = "1=1";

            //filter regarding media type radio selection
            switch (lstMediaType.SelectedValue)
            {
                case "1":
                    rowFilter = rowFilter + " AND MediaType = 'TVCR'  AND " + " TV = 1";
                    break;
                case "3":
                    rowFilter = rowFilter + " AND MediaType = 'TVCR'  AND " + " RD = 1";
                    break;
                case "5":
                    rowFilter = rowFilter + " AND MediaType = 'TVCR'  AND " + " CB = 1";
                    break;
                case "6":
                    rowFilter = rowFilter + " AND MediaType = 'PR' AND " + " PR = 1";
                    break;
                case "7":
                    rowFilter = rowFilter + " AND MediaType = 'OD' AND " + " OD = 1";
                    break;
                case "8":
                    rowFilter = rowFilter + " AND MediaType = 'NS' AND " + " NS = 1";
                    break;
            }

            // For example, sector value "12" appends " AND SectorID=12". "- ALL -" (value 0) adds
            // no clause.
            rowFilter = rowFilter + ((lstSector.SelectedValue != "0") ? " AND SectorID=" + lstSector.SelectedValue : "");

            //define row-filter/sort-string and filter requried records
            var rowSort = "SubSectorName";
            DataView dv = new DataView(dt, rowFilter, rowSort, DataViewRowState.OriginalRows);
            dt = dv.ToTable(true, new string[] { "SubSectorID", "SubSectorName" });

            if (dt.Rows.Count > 0)
            {
                dt = RemoveDuplicateRows(dt, "SubSectorName");

                // Both subsector lists are bound to the same deduped table, so they offer the same
                // entries.
                lstSubSector.DataSource = dt;
                lstSubSector.DataBind();

                lstSubSector2.DataSource = dt;
                lstSubSector2.DataBind();
            }

            // Each list gets its own "- ALL -" entry because the insert happens after binding.
            lstSubSector.Items.Insert(0, new ListItem("- ALL -", "0"));
            lstSubSector2.Items.Insert(0, new ListItem("- ALL -", "0"));
        }

        /// <summary>
        /// Load category dropdown
        /// </summary>
        private void FillCategories()
        {
            //get dataTable from dataSet object
            DataTable dt = GetLookupDataSet().Tables[7];
            string rowFilter = "1=1";

            //filter regarding media type radio selection
            switch (lstMediaType.SelectedValue)
            {
                case "1":
                    rowFilter = rowFilter + " AND MediaType='TVCR' AND " + " TV = 1";
                    break;
                case "3":
                    rowFilter = rowFilter + " AND MediaType='TVCR' AND " + " RD = 1";
                    break;
                case "5":
                    rowFilter = rowFilter + " AND MediaType='TVCR' AND " + " CB = 1";
                    break;
                case "6":
                    rowFilter = rowFilter + " AND MediaType='PR' AND " + " PR = 1";
                    break;
                case "7":
                    rowFilter = rowFilter + " AND MediaType='OD' AND " + " OD = 1";
                    break;
                case "8":
                    rowFilter = rowFilter + " AND MediaType='NS' AND " + " NS = 1";
                    break;
            }

            // Categories are narrowed by the first subsector list only. lstSubSector2 plays no
            // part in this filter.
            rowFilter = rowFilter + ((lstSubSector.SelectedValue != "0") ? " AND SubSectorID=" + lstSubSector.SelectedValue : "");

            //define row-filter/sort-string and filter requried records
            var rowSort = "CategoryName";
            DataView dv = new DataView(dt, rowFilter, rowSort, DataViewRowState.OriginalRows);
            dt = dv.ToTable(true, new string[] { "CategoryID", "CategoryName" });

            if (dt.Rows.Count > 0)
            {
                dt = RemoveDuplicateRows(dt, "CategoryName");

                lstCategory.DataSource = dt;
                lstCategory.DataBind();
            }

            lstCategory.Items.Insert(0, new ListItem("- ALL -", "0"));
        }

        /// <summary>
        /// Load advertiser dropdown
        /// </summary>
        private void FillAdvertisers()
        {
            // Same media-type filter as the other fills. Here the DataView is bound directly, with
            // no ToTable or dedupe step, so repeated advertiser rows stay in the list.
            DataTable dt = GetLookupDataSet().Tables[3];
            string rowFilter = "1=1";
            switch (lstMediaType.SelectedValue)
            {
                case "1":
                    rowFilter = rowFilter + " AND MediaType='TVCR' AND " + " TV = 1";
                    break;
                case "3":
                    rowFilter = rowFilter + " AND MediaType='TVCR' AND " + " RD = 1";
                    break;
                case "5":
                    rowFilter = rowFilter + " AND MediaType='TVCR' AND " + " CB = 1";
                    break;
                case "6":
                    rowFilter = rowFilter + " AND MediaType='PR' AND " + " PR = 1";
                    break;
                case "7":
                    rowFilter = rowFilter + " AND MediaType='OD' AND " + " OD = 1";
                    break;
                case "8":
                    rowFilter = rowFilter + " AND MediaType='NS' AND " + " NS = 1";
                    break;
            }
            var rowSort = "AdvertiserName";
            // The view is sorted by AdvertiserName, so the list appears in name order.
            DataView dv = new DataView(dt, rowFilter, rowSort, DataViewRowState.OriginalRows);
            lstAdvertiser.DataSource = dv;
            lstAdvertiser.DataBind();
            lstAdvertiser.Items.Insert(0, new ListItem("- ALL -", "0"));
        }

        /// <summary>
        /// Load agency dropdown
        /// </summary>
        private void FillAgencies()
        {
            // Same pattern as FillAdvertisers, using the Agency table. Rows are bound without
            // dedupe.
            DataTable dt = GetLookupDataSet().Tables[2];
            string rowFilter = "1=1";
            switch (lstMediaType.SelectedValue)
            {
                case "1":
                    rowFilter = rowFilter + " AND MediaType='TVCR' AND " + " TV = 1";
                    break;
                case "3":
                    rowFilter = rowFilter + " AND MediaType='TVCR' AND " + " RD = 1";
                    break;
                case "5":
                    rowFilter = rowFilter + " AND MediaType='TVCR' AND " + " CB = 1";
                    break;
                case "6":
                    rowFilter = rowFilter + " AND MediaType='PR' AND " + " PR = 1";
                    break;
                case "7":
                    rowFilter = rowFilter + " AND MediaType='OD' AND " + " OD = 1";
                    break;
                case "8":
                    rowFilter = rowFilter + " AND MediaType='NS' AND " + " NS = 1";
                    break;
            }
            var rowSort = "AgencyName";
            DataView dv = new DataView(dt, rowFilter, rowSort, DataViewRowState.OriginalRows);
            lstAgency.DataSource = dv;
            lstAgency.DataBind();
            lstAgency.Items.Insert(0, new ListItem("- ALL -", "0"));
        }
        #endregion

        #region dropdowns OnSelectionChanged
        /// <summary>
        /// Triggered when user selects Sector change event to bind subsector and category drop down
        /// </summary>
        protected void lstSector_Changed(object sender, EventArgs e)
        {
            // Subsectors are refilled first, because FillCategories reads lstSubSector's
            // selection.
            FillSubSectors();
            FillCategories();
        }

        /// <summary>
        /// Triggered when user selects SubSector change event to bind category drop down
        /// </summary>
        protected void lstSubSector_Changed(object sender, EventArgs e)
        {
            // Only categories depend on the subsector, so nothing else is refilled here.
            FillCategories();
        }

        /// <summary>
        /// Load media types dropdown
        /// </summary>
        private void FillMediaTypes()
        {
            // After binding, the selected value is that of the list's first item unless another
            // item is selected. That value decides the first media list.
            lstMediaType.DataSource = GetLookupDataSet().Tables["MediaType"];
            lstMediaType.DataBind();

            //trigger fillMedia
            FillMedia(Common.Utility.ToInt(lstMediaType.SelectedValue));
        }

        /// <summary>
        /// A positive code narrows the media list to that type, sorted by MediaName. Zero or less
        /// binds the whole Media table in its stored order.
        /// </summary>
        private void FillMedia(int MediaTypeCode)
        {
            if (MediaTypeCode > 0)
            {
                lstMedia.DataSource = new DataView(GetLookupDataSet().Tables["Media"], "MediaTypeCode=" + MediaTypeCode.ToString(), "MediaName", DataViewRowState.OriginalRows);
            }
            else
            {
                lstMedia.DataSource = GetLookupDataSet().Tables["Media"];
            }
            lstMedia.DataBind();
        }

        /// <summary>
        /// Refills media, advertisers and agencies for the new type. The sector, subsector and
        /// category lists keep their current entries.
        /// </summary>
        protected void lstMediaType_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillMedia(Common.Utility.ToInt(lstMediaType.SelectedValue));
            FillAdvertisers();
            FillAgencies();
        }
        #endregion

        #region AjaxControlFunction
        /// <summary>
        /// Page method called by the autocomplete extender. It returns brand suggestions and
        /// records in session whether the typed text names exactly one brand.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string[] AutoComplete_FillBrand(string prefixText, int count)
        {
            // A count of 0 falls back to 10 suggestions.
            if (count == 0)
            {
                count = 10;
            }

            List<string> items = new List<string>(count);
            DataTable dtBrand = GetLookupDataSet().Tables[4];

            string whereClause = "1=1 ";
            string whereClause_Equal = "1=1 ";
            // Single quotes are doubled for DataTable.Select string literals, so "O'Neil" becomes
            // 'O''Neil'.
            string safePrefix = (prefixText ?? "").Replace("'", "''");

            // The trailing "%" makes LIKE a prefix match. For example, "Ab" matches every press
            // brand whose name starts with "Ab".
            whereClause = whereClause + " AND MediaType='PR'" + " AND " + "BrandName LIKE '" + safePrefix + "%'";
            whereClause_Equal = whereClause_Equal + " AND MediaType='PR'" + " AND " + "BrandName ='" + safePrefix + "'";
            // The exact-match query uses the same escaped text with "=" instead of LIKE.
            DataRow[] dr_e = dtBrand.Select(whereClause_Equal);
            try
            {
                // Only a single exact match is stored: its column 0 as the brand code and column 2
                // as its text, so the choice holds even when the user types a name without picking
                // a suggestion. Zero or several matches store 0.
                if (dr_e.Length == 1)
                {
                    System.Web.HttpContext.Current.Session["PRESSUserWriteProductName"] = dr_e[0][0];
                    System.Web.HttpContext.Current.Session["PRESSUserWriteProductNameText"] = dr_e[0][2];
                }
                else
                {
                    System.Web.HttpContext.Current.Session["PRESSUserWriteProductName"] = 0;
                    System.Web.HttpContext.Current.Session["PRESSUserWriteProductNameText"] = "";
                }
            }
            catch
            {
            }

            // The suggestions are the prefix matches, in the order Select returns them.
            DataRow[] dr = dtBrand.Select(whereClause);

            int i = 0;
            foreach (DataRow dritem in dr)
            {
                // Each suggestion pairs the brand name shown to the user with the brand ID. That
                // ID is what acBrand.SelectedValue later returns.
                items.Add(AjaxControlToolkit.AutoCompleteExtender.CreateAutoCompleteItem(dritem["BrandName"].ToString(), dritem["BrandID"].ToString()));

                // The pre-increment counts this item before the test, so a count of 10 returns at
                // most 10 items.
                if (++i >= count)
                {
                    break;
                }
            }

            return items.ToArray();
        }

        /// <summary>
        /// Returns press product suggestions. Unlike the brand method it writes nothing to session.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string[] AutoComplete_FillProduct(string prefixText, int count, string contextKey)
        {
            string whereClause = "1=1 ";
            whereClause = whereClause + " AND MediaType='PR'" + " AND " + "ProductName LIKE '" + (prefixText ?? "").Replace("'", "''") + "%'";

            // A null, empty or "0" context key adds no brand clause, so products of every brand
            // are offered.
            if (contextKey != null && contextKey != "" && contextKey != "0")
            {
                long brandId;
                // The brand ID is parsed as an invariant-culture integer. Text that does not parse
                // returns no suggestions instead of reaching the filter.
                if (!long.TryParse(contextKey, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out brandId))
                {
                    return new string[0];
                }
                // For example, context key "42" appends " AND BrandID = 42".
                whereClause = whereClause + " AND BrandID = " + brandId.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            if (count == 0)
            {
                count = 10;
            }

            // Capacity uses count after the 0-to-10 fallback above.
            List<string> items = new List<string>(count);
            DataTable dtProduct = GetLookupDataSet().Tables[8];

            DataRow[] dr = dtProduct.Select(whereClause);

            int i = 0;
            foreach (DataRow dritem in dr)
            {
                items.Add(AjaxControlToolkit.AutoCompleteExtender.CreateAutoCompleteItem(dritem["ProductName"].ToString(), dritem["ProductID"].ToString()));

                if (++i >= count)
                {
                    break;
                }
            }

            return items.ToArray();
        }

        /// <summary>
        /// Works like AutoComplete_FillBrand but for product versions.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string[] AutoComplete_FillVersion(string prefixText, int count, string contextKey)
        {
            string whereClause = "1=1 ";
            string whereClause_Equal = "1=1 ";
            string safePrefix = (prefixText ?? "").Replace("'", "''");
            whereClause = whereClause + " AND MediaType='PR'" + " AND " + "ProdVersionName LIKE '" + safePrefix + "%'";
            whereClause_Equal = whereClause_Equal + " AND MediaType='PR'" + " AND " + "ProdVersionName ='" + safePrefix + "'";


            if (count == 0)
            {
                count = 10;
            }

            List<string> items = new List<string>(count);
            DataTable dtVersion = GetLookupDataSet().Tables[9];
            DataRow[] dr_e = dtVersion.Select(whereClause_Equal);
            try
            {
                // A single exact match stores column 0 as the version code and column 2 as its
                // text, just as the brand method does.
                if (dr_e.Length == 1)
                {
                    System.Web.HttpContext.Current.Session["PRESSVerUserWriteProductName"] = dr_e[0][0];
                    System.Web.HttpContext.Current.Session["PRESSVerUserWriteProductNameText"] = dr_e[0][2];
                }
                else
                {
                    // Here no single match stores -1 rather than 0. btnSearch_Click only skips a
                    // stored 0, so typed text with no single match and no picked suggestion gives
                    // versionCode -1 and "ver=-1" in the redirect.
                    System.Web.HttpContext.Current.Session["PRESSVerUserWriteProductName"] = -1;
                    System.Web.HttpContext.Current.Session["PRESSVerUserWriteProductNameText"] = "";
                }
            }
            catch
            {
            }
            // The suggestion list is built the same way as for brands, capped at count items.
            DataRow[] dr = dtVersion.Select(whereClause);

            int i = 0;
            foreach (DataRow dritem in dr)
            {
                items.Add(AjaxControlToolkit.AutoCompleteExtender.CreateAutoCompleteItem(dritem["ProdVersionName"].ToString(), dritem["ProdVersionID"].ToString()));

                if (++i >= count)
                {
                    break;
                }
            }

            return items.ToArray();
        }
        #endregion

        #region Fill dropdowns & lists
        /// <summary>
        /// Binds the distinct Color Codes to the dropdown list
        /// </summary>
        protected void FillColorCodes()
        {
            //using subsonic
            DataTable dt = Calletor.PressLog.Query()
                .SetSelectList("ColorCode")
                .DISTINCT().ExecuteDataSet().Tables[0];

            // Color codes use the same value for text and value, so the selected value is the code
            // itself.
            lstColorCode.DataSource = dt;
            lstColorCode.DataTextField = "ColorCode";
            lstColorCode.DataValueField = "ColorCode";
            lstColorCode.DataBind();

            // "Any" is value 0, which is the colorCode sent when no color is chosen.
            lstColorCode.Items.Insert(0, new ListItem("Any", "0"));
        }

        /// <summary>
        /// Fills the Columns and Inches dropdown lists
        /// </summary>
        protected void FillColumns()
        {
            // Only the start-columns list is cleared. The method runs only on the first request,
            // so the other three lists start empty.
            lstColumnsS.Items.Clear();

            // One loop fills both ranges. Columns get 0 to 30 (31 items) and inches get 0 to 50
            // (51 items).
            for (int i = 0; i <= 50; i++)
            {
                if (i <= 30)
                {
                    // Text and value are the same number, so btnSearch_Click can read columns from
                    // SelectedItem.Text.
                    lstColumnsS.Items.Add(new ListItem(i.ToString(), i.ToString()));
                    lstColumnsE.Items.Add(new ListItem(i.ToString(), i.ToString()));
                }
                lstInchesS.Items.Add(new ListItem(i.ToString(), i.ToString()));
                lstInchesE.Items.Add(new ListItem(i.ToString(), i.ToString()));

            }
            // The end lists default to their largest value and the start lists to their first
            // item, 0, so the default range covers every size.
            Common.Utility.SelectListItemByText(lstColumnsE, "30");
            Common.Utility.SelectListItemByText(lstInchesE, "50");
        }
        #endregion

        #region Search
        /// <summary>
        /// Reads the form, runs its checks in order (category download, advertiser download, dates,
        /// product download) and redirects to the report page. A failed check shows a message and
        /// stops there.
        /// </summary>
        protected void btnSearch_Click(object sender, ImageClickEventArgs e)
        {
            DownloadOnly = chkDownload.Checked;

            // The text is compared with "- ALL -", the entry inserted at position 0 by the fill
            // methods.
            if (DownloadOnly && lstCategory.SelectedItem.Text == "- ALL -")
            {
                Common.AjaxFuncs.MsgBox(this.Page, "To download all the videos, audios, or images related to your category, u must select the category.");
            }
            else
            {
                DownloadOnlyAdvertiser = chkDownloadAdvertiser.Checked;

                if (DownloadOnlyAdvertiser && lstAdvertiser.SelectedItem.Text == "- ALL -")
                {
                    Common.AjaxFuncs.MsgBox(this.Page, "To download all the videos, audios, or images related to your advertiser, u must select the advertiser.");
                }
                else
                {
                    bool converted;
                    // Formatting to a short date and parsing back keeps only the date part of each
                    // selection. The parse results are not checked.
                    converted = DateTime.TryParse(calS.SelectedDate.ToShortDateString(), out sDate);
                    converted = DateTime.TryParse(calE.SelectedDate.ToShortDateString(), out eDate);


                    // Any date before 1 January 2000 is raised to that date, which the next check
                    // then treats as unselected.
                    if (sDate < Common.Utility.ToDateTime("01/01/2000")) sDate = Common.Utility.ToDateTime("01/01/2000");
                    if (eDate < Common.Utility.ToDateTime("01/01/2000")) eDate = Common.Utility.ToDateTime("01/01/2000");

                    // After clamping, a date equal to 1 January 2000 counts as unselected, so that
                    // date itself can never be searched.
                    if (sDate != new DateTime(2000, 1, 1) && eDate != new DateTime(2000, 1, 1))
                    {
                        // When a media type is selected, its value becomes mediaTypeCode.
                        mediaTypeCode = Common.Utility.ToInt(lstMediaType.SelectedValue);

                        // Checked media values are joined with commas and the last comma is
                        // trimmed. Items 4 and 9 give "4,9,", then "4,9".
                        foreach (ListItem item in lstMedia.Items)
                        {
                            if (item.Selected) mediaCodes = mediaCodes + item.Value + ",";
                        }
                        mediaCodes = mediaCodes.TrimEnd(new char[] { ',' });

                        // Only the first subsector list feeds subSectorCode. subSector2Code keeps
                        // its default of 0.
                        sectorCode = Common.Utility.ToInt(lstSector.SelectedValue);
                        subSectorCode = Common.Utility.ToInt(lstSubSector.SelectedValue);

                        categoryCode = Common.Utility.ToInt(lstCategory.SelectedValue);
                        advertiserCode = Common.Utility.ToInt(lstAdvertiser.SelectedValue);

                        // Display names of the chosen items are kept alongside the codes and sent
                        // as the zs to zag parameters.
                        sector = lstSector.SelectedItem.Text;
                        subsector = lstSubSector.SelectedItem.Text;
                        category = lstCategory.SelectedItem.Text;
                        advertiser = lstAdvertiser.SelectedItem.Text;
                        agency = lstAgency.SelectedItem.Text;

                        // With no suggestion picked, the brand falls back to the exact match
                        // stored by AutoComplete_FillBrand, 0 when the typed text matched no single
                        // brand. The empty catch leaves the brand at
                        // 0 when the session value is missing or not a number.
                        if (Common.Utility.ToInt(acBrand.SelectedValue) == 0)
                        {
                            try
                            {
                                if (Convert.ToInt32(Session["PRESSUserWriteProductName"].ToString()) != 0)
                                {
                                    brandCode = Common.Utility.ToInt(Session["PRESSUserWriteProductName"].ToString());
                                    product = Session["PRESSUserWriteProductNameText"].ToString();
                                }
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            // When a suggestion was picked, the ID comes from the extender. The
                            // name comes from the extender's inner text box, "tbAutoComplete".
                            brandCode = Common.Utility.ToInt(acBrand.SelectedValue);
                            TextBox txt_acBrand;
                            txt_acBrand = (TextBox)acBrand.FindControl("tbAutoComplete");
                            product = txt_acBrand.Text;
                        }

                        // A product download is allowed only when a brand code was resolved,
                        // either from a picked suggestion or from the session fallback.
                        DownloadOnlyProduct = chkDownloadProduct.Checked;

                        if (DownloadOnlyProduct && brandCode == 0)
                        {
                            Common.AjaxFuncs.MsgBox(this.Page, "To download all the videos, audios, or images related to your product, u must select the product.");
                        }
                        else
                        {
                            // Product is taken only from a picked suggestion. There is no session
                            // fallback for products.
                            productCode = Common.Utility.ToInt(acProduct.SelectedValue);
                            // Mirrors the brand fallback using the version session keys. A stored
                            // -1 passes the "!= 0" test, and versionCode becomes -1.
                            if (Common.Utility.ToInt(acVersion.SelectedValue) == 0)
                            {
                                try
                                {
                                    if (Convert.ToInt32(Session["PRESSVerUserWriteProductName"].ToString()) != 0)
                                    {
                                        versionCode = Common.Utility.ToInt(Session["PRESSVerUserWriteProductName"].ToString());
                                        version = Session["PRESSVerUserWriteProductNameText"].ToString();
                                    }
                                }
                                catch
                                {
                                }
                            }
                            else
                            {
                                versionCode = Common.Utility.ToInt(acVersion.SelectedValue);
                                TextBox txt_acVer;
                                txt_acVer = (TextBox)acVersion.FindControl("tbAutoComplete");
                                version = txt_acVer.Text;
                            }

                            agencyCode = Common.Utility.ToInt(lstAgency.SelectedValue);

                            // Start and end times come from their lists as integers.
                            sTime = Common.Utility.ToInt(lstStartTime.SelectedValue);
                            eTime = Common.Utility.ToInt(lstEndTime.SelectedValue);

                            sInch = lstInchesS.SelectedValue;
                            eInch = lstInchesE.SelectedValue;

                            colorCode = Common.Utility.ToInt(lstColorCode.SelectedValue);

                            // The page number is read from the text box as an integer.
                            pageNumber = Common.Utility.ToInt(tbPageNumber.Text);

                            // Column bounds are read from the item text, which equals the value
                            // set in FillColumns.
                            sCol = Common.Utility.ToInt(lstColumnsS.SelectedItem.Text);
                            eCol = Common.Utility.ToInt(lstColumnsE.SelectedItem.Text);

                            // An empty price box is sent as 0.
                            sPrice = tbPriceFrom.Text != "" ? Common.Utility.ToInt(tbPriceFrom.Text) : 0;
                            ePrice = tbPriceTo.Text != "" ? Common.Utility.ToInt(tbPriceTo.Text) : 0;
                            firstAppearanceOnly = chkFirstAppearance.Checked;

                            // Selected field values are joined with ", ", and the part from the
                            // last comma on is cut off. "Wide, Name, " becomes "Wide, Name".
                            string chkLst = "";
                            foreach (ListItem item in lstFields.Items)
                            {
                                if (item.Selected)
                                {
                                    chkLst = chkLst + item.Value + ", ";
                                }
                            }
                            if (chkLst.Contains(","))
                                chkLst = chkLst.Substring(0, chkLst.LastIndexOf(","));


                            // The media IDs travel in session under this key. The query string
                            // carries only the all-media flag as mc, and that flag and the other
                            // booleans are formatted as "True" or "False".
                            Session.Add("SearchMediaCodes_press", mediaCodes);

                            // Slashes in the dates become underscores so the date stays a single
                            // query value. The names (zs to zve) are sent as plain text for
                            // display. UrlPathEncode does not escape '&' or '=', so the names
                            // are query-encoded one by one.
                            Response.Redirect(Server.UrlPathEncode(string.Format(
                                               "report-press.aspx?sd={0}&ed={1}&mtc={2}&mc={3}&s={4}&ss={5}&cc={6}&adv={7}&brnd={8}&prod={9}&ver={10}&agn={11}&st={12}&et={13}&scol={14}&ecol={15}&ccode={16}&pn={17}&sin={18}&ein={19}&sp={20}&ep={21}&fa={22}&cols={23}&down={24}&zs={25}&zss={26}&zc={27}&zad={28}&zag={29}&zp={30}&zve={31}&downpro={32}&downadv={33}",
                                               sDate.ToShortDateString().Replace("/", "_"),
                                               eDate.ToShortDateString().Replace("/", "_"),
                                               mediaTypeCode,
                                               (chkAllMedia.Checked),
                                               sectorCode, subSectorCode, categoryCode, advertiserCode, brandCode, productCode, versionCode, agencyCode,
                                               sTime, eTime,
                                               sCol, eCol,
                                               colorCode,
                                               pageNumber,
                                               sInch, eInch,
                                               sPrice, ePrice,
                                               firstAppearanceOnly,
                                               chkLst,
                                               DownloadOnly,
                                               Server.UrlEncode(sector), Server.UrlEncode(subsector), Server.UrlEncode(category), Server.UrlEncode(advertiser), Server.UrlEncode(agency), Server.UrlEncode(product), Server.UrlEncode(version),
                                               DownloadOnlyProduct,
                                               DownloadOnlyAdvertiser)));
                        }
                    }
                    else
                    {
                        // Shown when either date is unselected or still 1 January 2000 after
                        // clamping. The script is registered through ScriptManager so it also runs
                        // after a partial postback.
                        string strJavaScript;
                        strJavaScript = "alert(\"Please select date first!\");";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "ServerControlScript", strJavaScript, true);
                    }
                }
            }
        }
        #endregion
    }
}
