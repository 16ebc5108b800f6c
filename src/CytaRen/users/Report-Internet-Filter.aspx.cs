/*
 * Builds a search form for an internet report and turns the user's choices into a redirect to
 * report-internet.aspx. On first load it marks the calendars and fills the media, classification,
 * colour and size lists from a lookup DataSet that GetLookupDataSet caches per user for an hour,
 * and it clears four session keys. Change events on the drop-downs refill the lists that depend on
 * them. Static page methods serve brand, product and version autocomplete and store a single exact
 * typed match in session. btnSearch_Click falls back on that session value when no suggestion was
 * picked, then checks, collects and URL-encodes the criteria.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Drawing;
using System.Web.Script.Serialization;
using System.Web.Services;

using Calletor;
using SubSonic;
using AjaxControlToolkit;
using Telerik.Web.UI;
using CytaRen.Common;

namespace CytaRen.Users
{
    /// <summary>
    /// Code-behind for the filter page. The control fields are bound from the markup, and the
    /// criteria fields below are filled only inside btnSearch_Click.
    /// </summary>
    public class Report_Internet_Filter : Calletor.BasePage
    {
        #region [ Controls ]
        protected RadCodeBlock RadCodeBlock1;
        protected Panel pnlSearch;
        protected RadCalendar calS;
        protected RadCalendar calE;
        protected DropDownList lstMediaType;
        protected CheckBox chkAllMedia;
        protected CheckBoxList lstMedia;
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
        protected DropDownList lstColorCode;
        protected DropDownList lstColumnsS;
        protected DropDownList lstColumnsE;
        protected DropDownList lstInchesS;
        protected DropDownList lstInchesE;
        protected TextBox tbPageNumber;
        protected RangeValidator rvPageNumber;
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

        #region [ Local Variables ]
        /// <summary>
        /// Search criteria gathered by btnSearch_Click and written into the redirect query string.
        /// ASP.NET builds a new page object for each request, so these fields start from the values
        /// shown here on every postback.
        /// </summary>
        DateTime sDate = DateTime.MinValue;
        DateTime eDate = DateTime.MinValue;

        int mediaTypeCode = 0;
        /// <summary>
        /// Comma-joined values of the ticked media items. It starts empty, so the appending loop in
        /// btnSearch_Click needs no reset.
        /// </summary>
        string mediaCodes = "";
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
        /// <summary>
        /// Inch bounds stay strings because they are copied straight from the list values into the
        /// query string.
        /// </summary>
        string sInch = "0";
        string eInch = "";
        int colorCode = 0;
        int pageNumber = 0;
        int sPrice = 0;
        int ePrice = 0;
        bool firstAppearanceOnly = false;
        bool DownloadOnly = false;
        bool DownloadOnlyProduct = false;
        bool DownloadOnlyAdvertiser = false;
        string sector = "";
        string subsector = "";
        string category = "";
        string advertiser = "";
        string agency = "";
        string product = "";
        string version = "";

        #endregion
        /// <summary>
        /// Everything runs only on the first GET. On postbacks the lists keep their items through
        /// view state, so rebuilding them here would discard the user's selections.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Utility.AddDateControlToPage(this.Page);
                SetCalendarDates();

                // Media types are bound first because FillSectors, FillAdvertisers, FillAgencies,
                // FillSubSectors and FillCategories all read lstMediaType.SelectedValue to build
                // their filters.
                FillMediaTypes();

                FillSectors();
                FillAdvertisers();
                FillAgencies();
                // Sub-sectors must follow FillSectors because their filter reads
                // lstSector.SelectedValue. Categories come after sub-sectors for the same reason.
                FillSubSectors();
                FillCategories();

                FillColorCodes();

                FillColumns();

                // Clears the brand and version values that the autocomplete page methods store, so
                // a match typed during an earlier visit is not picked up by btnSearch_Click.
                Session["INTERNETUserWriteProductName"] = 0;
                Session["INTERNETVerUserWriteProductName"] = 0;
                Session["INTERNETUserWriteProductNameText"] = "";
                Session["INTERNETVerUserWriteProductNameText"] = "";
            }
        }
        #region [ Control Events ]

        /// <summary>
        /// Highlights on both calendars every distinct RFDate found in InternetLog, so users can
        /// see which days have data.
        /// </summary>
        private void SetCalendarDates()
        {
            var dtDates = InternetLog.Query().DISTINCT().SetSelectList("RFDate").ExecuteDataSet().Tables[0];
            RadCalendarDay rcDaySpecial;

            foreach (DataRow dRow in dtDates.Rows)
            {
                // A separate RadCalendarDay is built for each calendar because each one is
                // constructed with its owning calendar.
                rcDaySpecial = new RadCalendarDay(calS);
                rcDaySpecial.Date = Utility.ToDateTime(dRow["RFDate"]);
                rcDaySpecial.IsDisabled = false;
                rcDaySpecial.IsSelectable = true;
                rcDaySpecial.ItemStyle.BackColor = Color.PowderBlue;
                rcDaySpecial.ItemStyle.ForeColor = Color.White;
                calS.SpecialDays.Add(rcDaySpecial);

                rcDaySpecial = new RadCalendarDay(calE);
                rcDaySpecial.Date = Utility.ToDateTime(dRow["RFDate"]);
                rcDaySpecial.IsDisabled = false;
                rcDaySpecial.IsSelectable = true;
                rcDaySpecial.ItemStyle.BackColor = Color.PowderBlue;
                rcDaySpecial.ItemStyle.ForeColor = Color.White;
                calE.SpecialDays.Add(rcDaySpecial);
            }
        }
        protected void calS_ViewChanged(object sender, EventArgs e)
        {
            DateTime currentDate = calS.CalendarView.ViewStartDate;
            while (currentDate <= calS.CalendarView.ViewEndDate)
            {
                currentDate = currentDate.AddDays(1);
            }
        }

        #endregion

        #region [ Fill Lists ]

        /// <summary>
        /// Returns the per-user lookup DataSet. The stored procedure runs only when the cache has
        /// no entry under the user's key, and the result is cached with an absolute 60-minute
        /// expiry and no sliding window. Because the cache is keyed by user ID, two users never
        /// share lists, but a user sees changes to lookup data only after the entry expires.
        /// </summary>
        private static DataSet GetLookupDataSet()
        {
            DataSet ds;

            // Uses HttpContext.Current rather than the page's own properties because the method is
            // static and is also called from the static autocomplete web methods.
            if (HttpContext.Current.Cache["dsLookUpByUser_IN_" + AppUser.CurrUserID.ToString()] == null)
            {
                ds = SPs.GetLookupTables(AppUser.CurrUserID, "IN").GetDataSet();
                // The tables are named by position. The rest of this class reads them both by
                // index (Tables[5] for Sector, Tables[9] for ProdVersion) and by name, so the
                // order returned by the procedure must stay as listed here.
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

                HttpContext.Current.Cache.Insert("dsLookUpByUser_IN_" + AppUser.CurrUserID.ToString(), ds, null, DateTime.Now.AddMinutes(60), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
            }
            else
            {
                ds = (DataSet)HttpContext.Current.Cache["dsLookUpByUser_IN_" + AppUser.CurrUserID.ToString()];
            }
            return ds;
        }

        /// <summary>
        /// Binds sectors from the lookup table, narrowed to the chosen media type. A "- ALL -"
        /// entry with value 0 is always inserted at the top, even when no rows match.
        /// </summary>
        private void FillSectors()
        {
            DataTable dt = GetLookupDataSet().Tables[5];
            string filter = "1=1";
            // Each known media-type value adds the matching MediaType code and flag column to the
            // filter. Any other value leaves "1=1", so every row passes.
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
                case "9":
                    // IN is bracketed because it is an operator in DataView filter syntax and
                    // would otherwise not parse as a column name.
                    filter += " AND MediaType = 'IN' AND [IN] = 1";
                    break;
            }
            string sort = "SectorName";
            // OriginalRows views the table as loaded. Sorting by name here fixes which row
            // RemoveDuplicateRows keeps for a repeated name.
            var vw = new DataView(dt, filter, sort, DataViewRowState.OriginalRows);
            // ToTable with distinct=true drops rows whose ID and name pair repeat. The same name
            // under different IDs still survives, and RemoveDuplicateRows handles those.
            var dt2 = vw.ToTable(true, new string[] { "SectorID", "SectorName" });
            if (dt2.Rows.Count > 0)
            {
                dt2 = RemoveDuplicateRows(dt2, "SectorName");
                lstSector.DataSource = dt2;
                lstSector.DataBind();
            }
            lstSector.Items.Insert(0, new ListItem("- ALL -", "0"));
        }

        /// <summary>
        /// Keeps the first row it meets for each value of colName and removes every later row with
        /// the same value, changing and returning the table it was given. For example, rows
        /// (3,"Food"),(7,"Food"),(4,"Toys") become (3,"Food"),(4,"Toys"). The hashtable uses the
        /// raw cell value as its key, so matching is exact and case-sensitive.
        /// </summary>
        public DataTable RemoveDuplicateRows(DataTable dTable, string colName)
        {
            Hashtable hTable = new Hashtable();
            ArrayList duplicateList = new ArrayList();

            //Add list of all the unique item value to hashtable, which stores combination of key, value pair.
            //And add duplicate item value in arraylist.
            foreach (DataRow drow in dTable.Rows)
            {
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
        /// Works like FillSectors but also narrows by the chosen sector. The same deduplicated
        /// table is bound to both sub-sector lists, and each list gets its own "- ALL -" entry.
        /// </summary>
        private void FillSubSectors()
        {
            DataTable dt = GetLookupDataSet().Tables[6];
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
                case "9":
                    filter += " AND MediaType = 'IN' AND [IN] = 1";
                    break;
            }
            // The sector value 0 stands for "- ALL -" and adds no condition. Any other value, such
            // as 12, appends " AND SectorID=12".
            filter += (lstSector.SelectedValue != "0") ? " AND SectorID=" + lstSector.SelectedValue : "";
            string sort = "SubSectorName";
            var vw = new DataView(dt, filter, sort, DataViewRowState.OriginalRows);
            var dt2 = vw.ToTable(true, new string[] { "SubSectorID", "SubSectorName" });
            if (dt2.Rows.Count > 0)
            {
                dt2 = RemoveDuplicateRows(dt2, "SubSectorName");
                lstSubSector.DataSource = dt2;
                lstSubSector.DataBind();
                lstSubSector2.DataSource = dt2;
                lstSubSector2.DataBind();
            }

            lstSubSector.Items.Insert(0, new ListItem("- ALL -", "0"));
            lstSubSector2.Items.Insert(0, new ListItem("- ALL -", "0"));
        }

        /// <summary>
        /// Same pattern as FillSubSectors, one level down. Categories are narrowed by media type
        /// and by the first sub-sector list only.
        /// </summary>
        private void FillCategories()
        {
            DataTable dt = GetLookupDataSet().Tables[7];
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
                case "9":
                    filter += " AND MediaType='IN' AND [IN] = 1";
                    break;
            }
            filter += (lstSubSector.SelectedValue != "0") ? " AND SubSectorID=" + lstSubSector.SelectedValue : "";
            string sort = "CategoryName";
            var vw = new DataView(dt, filter, sort, DataViewRowState.OriginalRows);
            var dt2 = vw.ToTable(true, new string[] { "CategoryID", "CategoryName" });
            if (dt2.Rows.Count > 0)
            {
                dt2 = RemoveDuplicateRows(dt2, "CategoryName");
                lstCategory.DataSource = dt2;
                lstCategory.DataBind();
            }
            lstCategory.Items.Insert(0, new ListItem("- ALL -", "0"));
        }
        /// <summary>
        /// Binds the DataView directly without ToTable or deduplication. Each advertiser row that
        /// passes the media-type filter becomes an item, sorted by name.
        /// </summary>
        private void FillAdvertisers()
        {
            DataTable dt = GetLookupDataSet().Tables[3];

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
                case "9":
                    filter += " AND MediaType='IN' AND [IN] = 1";
                    break;
            }
            string sort = "AdvertiserName";
            var vw = new DataView(dt, filter, sort, DataViewRowState.OriginalRows);
            lstAdvertiser.DataSource = vw;
            lstAdvertiser.DataBind();
            lstAdvertiser.Items.Insert(0, new ListItem("- ALL -", "0"));
        }

        /// <summary>
        /// Same pattern as FillSectors for agencies. It also leaves out agencies whose name is null
        /// or empty before the distinct ID and name pass.
        /// </summary>
        private void FillAgencies()
        {
            DataTable dt = GetLookupDataSet().Tables[2];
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
                case "9":
                    filter += " AND MediaType='IN' AND [IN] = 1";
                    break;
            }

            string sort = "AgencyName";
            var vw = new DataView(dt, filter, sort, DataViewRowState.OriginalRows); ;
            // The second condition drops nameless agencies, which would otherwise appear as blank
            // items in the list.
            vw.RowFilter = "AgencyName IS NOT NULL AND AgencyName <> ''";
            var dt2 = vw.ToTable(true, new string[] { "AgencyID", "AgencyName" });
            if (dt2.Rows.Count > 0)
            {
                dt2 = RemoveDuplicateRows(dt2, "AgencyName");
                lstAgency.DataSource = dt2;
                lstAgency.DataBind();
            }
            lstAgency.Items.Insert(0, new ListItem("- ALL -", "0"));
        }

        #endregion

        #region [ Change Events of DropDown Lists ]

        /// <summary>
        /// Categories are refilled after sub-sectors because FillCategories reads
        /// lstSubSector.SelectedValue, which FillSubSectors has just rebound.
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
        /// Binds media types by table name and then fills the media checkbox list for whichever
        /// type is selected after binding.
        /// </summary>
        private void FillMediaTypes()
        {
            lstMediaType.DataSource = GetLookupDataSet().Tables["MediaType"];
            lstMediaType.DataBind();

            FillMedia(Utility.ToInt(lstMediaType.SelectedValue));
        }

        /// <summary>
        /// A positive code shows only media of that type, sorted by name. Zero or a negative code
        /// shows the whole Media table in its stored order.
        /// </summary>
        private void FillMedia(int MediaTypeCode)
        {
            if (MediaTypeCode > 0)
                lstMedia.DataSource = new DataView(GetLookupDataSet().Tables["Media"],
                    "MediaTypeCode=" + MediaTypeCode.ToString(), "MediaName", DataViewRowState.OriginalRows);
            else
                lstMedia.DataSource = GetLookupDataSet().Tables["Media"];

            lstMedia.DataBind();
        }

        /// <summary>
        /// Refills the media checkboxes, advertisers and agencies for the newly chosen media type.
        /// </summary>
        protected void lstMediaType_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillMedia(Utility.ToInt(lstMediaType.SelectedValue));
            FillAdvertisers();
            FillAgencies();
        }

        #endregion

        #region [ AutoComplete Methods ]

        /// <summary>
        /// Makes user text safe to place inside a quoted DataTable.Select literal. Single quotes
        /// are doubled. For LIKE patterns, the characters [ ] * % are wrapped in brackets so they
        /// match literally instead of acting as wildcards. For example, A'B* becomes A''B[*] with
        /// forLike and A''B* without it. Null becomes an empty string.
        /// </summary>
        private static string EscapeFilterValue(string value, bool forLike)
        {
            if (value == null) return "";
            var sb = new System.Text.StringBuilder();
            foreach (char c in value)
            {
                if (c == '\'')
                    sb.Append("''");
                else if (forLike && (c == '[' || c == ']' || c == '*' || c == '%'))
                    sb.Append('[').Append(c).Append(']');
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Auto Complete Functions - Brands
        /// </summary>
        [WebMethod]
        public static string[] AutoComplete_FillBrand(string prefixText, int count)
        {
            // A count of 0 falls back to ten suggestions.
            if (count == 0)
            {
                count = 10;
            }
            List<string> items = new List<string>(count);

            DataTable dt = GetLookupDataSet().Tables[4];
            string filter = "1=1 ";
            string filter2 = "1=1 ";
            // The LIKE filter ends with % so it matches names starting with the typed text, while
            // filter2 looks for a name equal to the whole typed text.
            filter += " AND MediaType='IN' AND BrandName LIKE '" + EscapeFilterValue(prefixText, true) + "%'";
            filter2 += " AND MediaType='IN' AND BrandName ='" + EscapeFilterValue(prefixText, false) + "'";

            DataRow[] foundMatch;
            foundMatch = dt.Select(filter2);

            try
            {
                // Exactly one exact match stores column 0 (the ID) and column 2 (the name) by
                // position. No match or several matches store 0, which btnSearch_Click reads as
                // no brand chosen. These session keys say product but hold the brand.
                if (foundMatch.Length == 1)
                {
                    HttpContext.Current.Session["INTERNETUserWriteProductName"] = foundMatch[0][0];
                    HttpContext.Current.Session["INTERNETUserWriteProductNameText"] = foundMatch[0][2];
                }
                else
                {
                    HttpContext.Current.Session["INTERNETUserWriteProductName"] = 0;
                    HttpContext.Current.Session["INTERNETUserWriteProductNameText"] = "";
                }
            }
            catch { }


            DataRow[] foundRows;
            // Prefix matches are returned in table order and capped at count. Each one is an
            // AutoCompleteExtender item pairing the visible BrandName with its BrandID as the
            // value.
            foundRows = dt.Select(filter);

            int i = 0;
            foreach (DataRow dr in foundRows)
            {
                items.Add(AutoCompleteExtender.CreateAutoCompleteItem(dr["BrandName"].ToString(), dr["BrandID"].ToString()));
                // The pre-increment stops the loop as soon as count items have been added. With
                // count 10, the eleventh match is never read.
                if (++i >= count) break;
            }

            return items.ToArray();
        }

        /// <summary>
        /// Auto Complete Functions - Products
        /// </summary>
        [WebMethod]
        public static string[] AutoComplete_FillProduct(string prefixText, int count, string contextKey)
        {
            // Product suggestions write nothing to session. btnSearch_Click reads the product only
            // from acProduct.SelectedValue.
            string filter = "1=1 ";

            filter += " AND MediaType='IN' AND ProductName LIKE '" + EscapeFilterValue(prefixText, true) + "%'";

            // contextKey carries the chosen brand. Null, empty or "0" leaves the brand
            // unrestricted, and any other value, such as "12", appends " AND BrandID = " followed
            // by Utility.ToInt of the key (12 here), so only products of that brand are suggested.
            if (contextKey != null && contextKey != "" && contextKey != "0")
            {
                filter += " AND BrandID = " + Utility.ToInt(contextKey);
            }
            if (count == 0)
            {
                count = 10;
            }

            List<string> items = new List<string>(count);
            DataTable dt = GetLookupDataSet().Tables[8];

            DataRow[] foundMatch;
            foundMatch = dt.Select(filter);

            int i = 0;
            foreach (DataRow dr in foundMatch)
            {
                items.Add(AutoCompleteExtender.CreateAutoCompleteItem(dr["ProductName"].ToString(), dr["ProductID"].ToString()));
                if (++i >= count) break;
            }

            return items.ToArray();
        }
        /// <summary>
        /// Auto Complete Functions - Versions
        /// </summary>
        [WebMethod]
        public static string[] AutoComplete_FillVersion(string prefixText, int count, string contextKey)
        {
            string filter = "1=1 ";
            string filter2 = "1=1 ";

            // Mirrors AutoComplete_FillBrand against the ProdVersion table: prefix matches feed
            // the suggestions, and a whole-text exact match drives the session value.
            filter += " AND MediaType='IN' AND ProdVersionName LIKE '" + EscapeFilterValue(prefixText, true) + "%'";
            filter2 += " AND MediaType='IN' AND ProdVersionName ='" + EscapeFilterValue(prefixText, false) + "'";

            if (count == 0)
            {
                count = 10;
            }

            List<string> items = new List<string>(count);
            DataTable dt = GetLookupDataSet().Tables[9];

            DataRow[] foundMatch;
            foundMatch = dt.Select(filter2);

            try
            {
                // A single exact version match puts its column 0 and column 2 in session, and
                // anything else puts -1.
                if (foundMatch.Length == 1)
                {
                    HttpContext.Current.Session["INTERNETVerUserWriteProductName"] = foundMatch[0][0];
                    HttpContext.Current.Session["INTERNETVerUserWriteProductNameText"] = foundMatch[0][2];
                }
                else
                {
                    HttpContext.Current.Session["INTERNETVerUserWriteProductName"] = -1;
                    HttpContext.Current.Session["INTERNETVerUserWriteProductNameText"] = "";
                }
            }
            catch { }


            DataRow[] foundRows;
            foundRows = dt.Select(filter);

            int i = 0;
            foreach (DataRow dr in foundRows)
            {
                items.Add(AutoCompleteExtender.CreateAutoCompleteItem(dr["ProdVersionName"].ToString(), dr["ProdVersionID"].ToString()));
                if (++i >= count) break;
            }

            return items.ToArray();
        }

        #endregion

        #region [ Color Codes, Columns Width ]

        protected void FillColorCodes()
        {
            // Fills the colour list with the distinct ColorCode values in PressLog, using each
            // code as both text and value.
            var dtColor = PressLog.Query().SetSelectList("ColorCode").DISTINCT().ExecuteDataSet().Tables[0];

            lstColorCode.DataSource = dtColor;
            lstColorCode.DataTextField = "ColorCode";
            lstColorCode.DataValueField = "ColorCode";
            lstColorCode.DataBind();
            // "Any" carries 0, which btnSearch_Click passes on unchanged as colorCode.
            lstColorCode.Items.Insert(0, new ListItem("Any", "0"));
        }

        /// <summary>
        /// Fills column bounds from 0 to 30 and inch bounds from 0 to 50 in a single loop. The end
        /// lists then default to their maximum, so the untouched form covers the whole range.
        /// </summary>
        protected void FillColumns()
        {
            lstColumnsS.Items.Clear();

            for (int i = 0; i <= 50; i++)
            {
                if (i <= 30)
                {
                    lstColumnsS.Items.Add(new ListItem(i.ToString(), i.ToString()));
                    lstColumnsE.Items.Add(new ListItem(i.ToString(), i.ToString()));
                }
                lstInchesS.Items.Add(new ListItem(i.ToString(), i.ToString()));
                lstInchesE.Items.Add(new ListItem(i.ToString(), i.ToString()));
            }

            Utility.SelectListItemByText(lstColumnsE, "30");
            Utility.SelectListItemByText(lstInchesE, "50");
        }

        #endregion

        #region "Search button click function"

        /// <summary>
        /// Runs three checks before building the search: a category download needs a category, an
        /// advertiser download needs an advertiser, and both dates must be chosen. A failed check
        /// shows a message and skips the redirect. Otherwise it reads every criterion into the
        /// fields and redirects with them in the query string.
        /// </summary>
        protected void btnSearch_Click(object sender, ImageClickEventArgs e)
        {
            DownloadOnly = chkDownload.Checked;

            // The check compares the displayed text with "- ALL -", so it depends on the
            // placeholder text inserted by the Fill methods.
            if (DownloadOnly && lstCategory.SelectedItem.Text == "- ALL -")
            {
                AjaxFuncs.MsgBox(Page, "To download all the videos, audios, or images related to your category, u must select the category.");
                return;
            }

            DownloadOnlyAdvertiser = chkDownloadAdvertiser.Checked;

            if (DownloadOnlyAdvertiser && lstAdvertiser.SelectedItem.Text == "- ALL -")
            {
                AjaxFuncs.MsgBox(Page, "To download all the videos, audios, or images related to your advertiser, u must select the advertiser.");
                return;
            }

            // Each date goes through its short-date string and is parsed back, so only the date
            // part reaches sDate and eDate.
            Boolean bdtS = DateTime.TryParse(calS.SelectedDate.ToShortDateString(), out sDate);
            Boolean bdtE = DateTime.TryParse(calE.SelectedDate.ToShortDateString(), out eDate);

            // Any date earlier than the fixed floor is raised to the floor, so the following
            // equality test treats an unset or too-early calendar the same as a missing date.
            if (sDate < Utility.ToDateTime("01/01/2000"))
                sDate = Utility.ToDateTime("01/01/2000");

            if (eDate < Utility.ToDateTime("01/01/2000"))
                eDate = Utility.ToDateTime("01/01/2000");

            if (sDate == Utility.ToDateTime("01/01/2000") || eDate == Utility.ToDateTime("01/01/2000"))
            {
                string scps = "alert(\"Please select date first!\");";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "ServerControlScript", scps, true);
            }
            else
            {
                mediaTypeCode = Utility.ToInt(lstMediaType.SelectedValue);

                // Joins the values of the ticked media items with commas. For example, items 2 and
                // 5 give "2,5," and TrimEnd turns that into "2,5".
                foreach (ListItem li in lstMedia.Items)
                {
                    if (li.Selected) mediaCodes += li.Value + ",";
                }
                mediaCodes = mediaCodes.TrimEnd(',');

                sectorCode = Utility.ToInt(lstSector.SelectedValue);
                subSectorCode = Utility.ToInt(lstSubSector.SelectedValue);
                categoryCode = Utility.ToInt(lstCategory.SelectedValue);
                advertiserCode = Utility.ToInt(lstAdvertiser.SelectedValue);
                agencyCode = Utility.ToInt(lstAgency.SelectedValue);

                sector = lstSector.SelectedItem.Text;
                subsector = lstSubSector.SelectedItem.Text;
                category = lstCategory.SelectedItem.Text;
                advertiser = lstAdvertiser.SelectedItem.Text;
                agency = lstAgency.SelectedItem.Text;

                // A SelectedValue of 0 means the user typed a brand without picking a suggestion.
                // In that case the brand comes from the exact match that AutoComplete_FillBrand
                // saved in session, and it stays 0 when that value is 0.
                if (Utility.ToInt(acBrand.SelectedValue) == 0)
                {
                    try
                    {
                        if (Convert.ToInt32(Session["INTERNETUserWriteProductName"].ToString()) != 0)
                        {
                            brandCode = Utility.ToInt(Session["INTERNETUserWriteProductName"].ToString());
                            product = Session["INTERNETUserWriteProductNameText"].ToString();
                        }
                    }
                    catch { }
                }
                else
                {
                    brandCode = Utility.ToInt(acBrand.SelectedValue);

                    // tbAutoComplete is the text box inside the autocomplete control. Its text is
                    // sent as the display name (the prod parameter), not the ID.
                    TextBox tb = (TextBox)this.acBrand.FindControl("tbAutoComplete");
                    product = tb.Text;
                }

                DownloadOnlyProduct = chkDownloadProduct.Checked;

                // This check sits here because brandCode is only known after the branch above.
                if (DownloadOnlyProduct && brandCode == 0)
                {
                    AjaxFuncs.MsgBox(Page, "To download all the videos, audios, or images related to your product, u must select the product.");
                    return;
                }

                productCode = Utility.ToInt(acProduct.SelectedValue);

                // Uses the same fallback as the brand: with no picked suggestion, the version ID
                // and name come from the session values that AutoComplete_FillVersion wrote.
                if (Utility.ToInt(acVersion.SelectedValue) == 0)
                {
                    try
                    {
                        if (Convert.ToInt32(Session["INTERNETVerUserWriteProductName"].ToString()) != 0)
                        {
                            versionCode = Utility.ToInt(Session["INTERNETVerUserWriteProductName"].ToString());
                            version = Session["INTERNETVerUserWriteProductNameText"].ToString();
                        }
                    }
                    catch { }
                }
                else
                {
                    versionCode = Utility.ToInt(acVersion.SelectedValue);

                    TextBox tb = (TextBox)this.acVersion.FindControl("tbAutoComplete");
                    version = tb.Text;
                }

                sTime = Utility.ToInt(lstStartTime.SelectedValue);
                eTime = Utility.ToInt(lstEndTime.SelectedValue);
                sInch = lstInchesS.SelectedValue;
                eInch = lstInchesE.SelectedValue;
                colorCode = Utility.ToInt(lstColorCode.SelectedValue);
                pageNumber = Utility.ToInt(tbPageNumber.Text);
                // Column bounds are read from the item text. FillColumns gives each item the same
                // text and value, so this matches SelectedValue.
                sCol = Utility.ToInt(lstColumnsS.SelectedItem.Text);
                eCol = Utility.ToInt(lstColumnsE.SelectedItem.Text);

                // An empty price box becomes 0. Other text goes through Utility.ToInt after the
                // range validators on the page.
                sPrice = tbPriceFrom.Text != "" ? Utility.ToInt(tbPriceFrom.Text) : 0;
                ePrice = tbPriceTo.Text != "" ? Utility.ToInt(tbPriceTo.Text) : 0;
                firstAppearanceOnly = chkFirstAppearance.Checked;

                string strSelectedFields = "";
                // Joins the ticked field values with ", " and then cuts at the last comma. For
                // example, "Date, Media, " becomes "Date, Media". With nothing ticked, the string
                // stays empty.
                foreach (ListItem li in lstFields.Items)
                {
                    if (li.Selected)
                    {
                        strSelectedFields += li.Value + ", ";
                    }
                }

                if (strSelectedFields.Contains(","))
                    strSelectedFields = strSelectedFields.Substring(0, strSelectedFields.LastIndexOf(","));

                // The media codes go to report-internet.aspx through session, while the mc
                // parameter carries only the all-media checkbox state.
                Session["SearchMediaCodes_internet"] = mediaCodes;

                // Slashes in the dates become underscores so they are not taken as path
                // separators. Free-text names are URL-encoded one by one before the whole URL is
                // path-encoded, and the placeholder numbers from 0 to 33 must stay in step with
                // the argument order.
                Response.Redirect(Server.UrlPathEncode(string.Format("report-internet.aspx?sd={0}&ed={1}&mtc={2}&mc={3}&s={4}&ss={5}&cc={6}&adv={7}&brnd={8}&prod={9}&ver={10}&agn={11}&st={12}&et={13}&scol={14}&ecol={15}&ccode={16}&pn={17}&sin={18}&ein={19}&sp={20}&ep={21}&fa={22}&cols={23}&down={24}&zs={25}&zss={26}&zc={27}&zad={28}&zag={29}&zp={30}&zve={31}&downpro={32}&downadv={33}",
                sDate.ToShortDateString().Replace("/", "_"), eDate.ToShortDateString().Replace("/", "_"), mediaTypeCode, chkAllMedia.Checked, sectorCode,
                subSectorCode, categoryCode, advertiserCode, brandCode, productCode, versionCode, agencyCode,
                sTime, eTime, sCol, eCol, colorCode, pageNumber, sInch, eInch, sPrice, ePrice, firstAppearanceOnly, strSelectedFields, DownloadOnly,
                Server.UrlEncode(sector), Server.UrlEncode(subsector), Server.UrlEncode(category), Server.UrlEncode(advertiser), Server.UrlEncode(agency), Server.UrlEncode(product), Server.UrlEncode(version), DownloadOnlyProduct, DownloadOnlyAdvertiser)));
            }
        }

        #endregion
    }
}
