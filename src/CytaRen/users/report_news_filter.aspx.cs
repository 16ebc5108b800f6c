/*
 * Builds the filter form for a news report and passes the chosen filters on to report-news.aspx.
 * On first load it highlights calendar days that have data and fills the drop-downs from two
 * sources: distinct NewsLog and NewsSection values, and a per-user lookup DataSet cached for an
 * hour. Sector, sub-sector and category lists cascade, each narrowed by media type and by the
 * parent choice. A page method serves product suggestions from the same cache. The search button
 * copies the selections into fields, checks the download options, stores media codes in session
 * and redirects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Collections;
using System.Data.SqlClient;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Services;
using Telerik.Web.UI;
using AjaxControlToolkit;
using CytaRen.Common;
using Calletor;

// PDF
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;
using System.Xml.Linq;

using SubSonic;
using Calletor;

using ListItem = System.Web.UI.WebControls.ListItem;


namespace CytaRen.Users
{
    public partial class report_news_filter : System.Web.UI.Page
    {
        // SEARCH CONDITION
        private DateTime sDate = DateTime.MinValue;
        /// <summary>
        /// These search fields start at their defaults on each request and are set only in
        /// btnSearch_Click, just before being formatted into the redirect URL.
        /// </summary>
        private DateTime eDate = DateTime.MinValue;
        private int mediaTypeCode = 0;
        private string mediaCodes = "";
        private int programCode = 0;
        private int sectorCode = 0;
        private int subSectorCode = 0;
        private int categoryCode = 0;
        private int advertiserCode = 0;
        private int productCode = 0;
        private int sPrice = 0;
        private int ePrice = 0;

        private string newsMediaType = "";
        private int newsTypeCode = 0;
        private int sectionCode = 0;
        private bool firstAppearanceOnly = false;
        /// <summary>
        /// Both download flags come from checkboxes and travel as the down and downpro URL values.
        /// </summary>
        bool DownloadOnly = false;
        bool DownloadOnlyProduct = false;
        /// <summary>
        /// The PDF fonts are created only on postbacks (see Page_Load); on the first request they
        /// stay null.
        /// </summary>
        private Font PDF_FONT_DEFAULT;
        private Font PDF_FONT_BOLD;
        private Font PDF_FONT_GRAY;
        private Font PDF_FONT_HEADING;
        private Font PDF_FOONT_SMALL;
        private Font PDF_FONT_SMALL_BOLD;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Utility.AddDateControlToPage(Page);

                SetCalendarDates();

                // Media types are filled first because the sector, sub-sector, category and
                // advertiser fills read lstMediaType.SelectedValue. Sectors come before
                // sub-sectors, and sub-sectors before categories, because each reads its parent's
                // selection.
                FillMediaTypes();
                FillSectors();
                FillSubSectors();
                FillCategories();
                FillSections();
                FillNewsMediaTypes();
                FillNewsTypes();
                FillAdvertisers();
               
            }
            else
            {
                // Rebuilt on each postback because instance fields do not survive between
                // requests.
                PDF_FONT_DEFAULT = new Font(Font.HELVETICA, 12, Font.NORMAL, BaseColor.Black);
                PDF_FONT_BOLD = new Font(Font.HELVETICA, 12, Font.BOLD, BaseColor.Black);
                PDF_FONT_GRAY = new Font(Font.HELVETICA, 12, Font.NORMAL, BaseColor.Gray);
                PDF_FONT_HEADING = new Font(Font.HELVETICA, 14, Font.NORMAL, BaseColor.LightGray);
                PDF_FOONT_SMALL = new Font(Font.HELVETICA, 10, Font.NORMAL, BaseColor.Black);
                PDF_FONT_SMALL_BOLD = new Font(Font.HELVETICA, 10, Font.BOLD, BaseColor.Black);
            }
        }
        private void FillNewsTypes()
        {
            IDataReader lstReader = (IDataReader)Calletor.NewsLog.Query().DISTINCT().SetSelectList("NewsTypeCode, NewsTypeName").ExecuteReader();
            lstNewsType.DataSource = lstReader;
            lstNewsType.DataTextField = "NewsTypeName";
            lstNewsType.DataValueField = "NewsTypeCode";
            lstNewsType.DataBind();
            lstReader.Close();

            // Inserted after DataBind so the rebind does not drop it; "0" is the value that
            // reaches the ntc parameter when nothing is picked.
            lstNewsType.Items.Insert(0, new ListItem("- SELECT -", "0"));


        }
        private void FillNewsMediaTypes()
        {
            IDataReader lstReader = (IDataReader)Calletor.NewsLog.Query().DISTINCT().SetSelectList("NewsMediaType").ExecuteReader();
            lstNewsMediaType.DataSource = lstReader;
            lstNewsMediaType.DataTextField = "NewsMediaType";
            lstNewsMediaType.DataValueField = "NewsMediaType";
            lstNewsMediaType.DataBind();
            lstReader.Close();

            // The placeholder value here is an empty string rather than "0" because media types
            // are text; it reaches the nmt parameter as empty.
            lstNewsMediaType.Items.Insert(0, new ListItem("- SELECT -", ""));
        }
        private void FillSections()
        {
            IDataReader lstReader = (IDataReader)Calletor.NewsSection.Query().DISTINCT().ExecuteReader();
            lstSection.DataSource = lstReader;
            lstSection.DataTextField = "SectionName";
            lstSection.DataValueField = "SectionCode";
            lstSection.DataBind();
            lstReader.Close();

            lstSection.Items.Insert(0, new ListItem("- SELECT -", "0"));


        }

        /// <summary>
        /// Marks every distinct RFDate in NewsLog as a highlighted, selectable special day on both
        /// the start and end calendars. Each date is added twice, once as a day object constructed
        /// for calS and once as one for calE.
        /// </summary>
        private void SetCalendarDates()
        {
            DataTable dtRF = Calletor.NewsLog.Query().DISTINCT().SetSelectList("RFDate").ExecuteDataSet().Tables[0];
            RadCalendarDay rday = null;
  
            foreach (DataRow dr in dtRF.Rows)
            {
                // special days
                rday = new RadCalendarDay(calS);
                rday.Date = Utility.ToDateTime(dr["RFDate"]);
                rday.IsDisabled = false;
                rday.IsSelectable = true;
                rday.ItemStyle.BackColor = System.Drawing.Color.PowderBlue;
                rday.ItemStyle.ForeColor = System.Drawing.Color.White;
                calS.SpecialDays.Add(rday);

                rday = new RadCalendarDay(calE);
                rday.Date = Utility.ToDateTime(dr["RFDate"]);
                rday.IsDisabled = false;
                rday.IsSelectable = true;
                rday.ItemStyle.BackColor = System.Drawing.Color.PowderBlue;
                rday.ItemStyle.ForeColor = System.Drawing.Color.White;
                calE.SpecialDays.Add(rday);
            }
        }

        protected void calS_ViewChanged(object sender, EventArgs e)
        {
            DateTime dt = calS.CalendarView.ViewStartDate;
            while (dt <= calS.CalendarView.ViewEndDate)
            {
                dt = dt.AddDays(1);
            }
        }


        /// <summary>
        /// Returns the lookup tables for the current user, from the cache when present or else from
        /// GetLookupTables with "NS". The user ID is part of the cache key, so each user gets a
        /// separate entry, and entries expire an absolute 60 minutes after insertion. The tables
        /// are renamed by position, so the procedure must return them in this order. Callers use
        /// both the names (Tables["Media"]) and the indexes (Tables[5] for Sector). The method is
        /// static and reaches the cache through HttpContext.Current so the page method can use it.
        /// </summary>
        private static DataSet GetLookupDataSet()
        {
            if (HttpContext.Current.Cache["dsLookUpByUser_NS_" + AppUser.CurrUserID] == null)
            {
                DataSet ds = SPs.GetLookupTables(AppUser.CurrUserID, "NS").GetDataSet();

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

                // store lookup values in cache
                HttpContext.Current.Cache.Insert("dsLookUpByUser_NS_" + AppUser.CurrUserID, ds, null, DateTime.Now.AddMinutes(60), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);

                return ds;
            }
            else
            {
                return (DataSet)HttpContext.Current.Cache["dsLookUpByUser_NS_" + AppUser.CurrUserID];
            }


        }

        /// <summary>
        /// Fills lstSector from lookup table 5, filtered by the selected media type. Codes 1, 3 and
        /// 5 all select TVCR rows but differ in which flag column (TV, RD, CB) must be 1. Any other
        /// code leaves the filter at "1=1", so every sector is shown.
        /// </summary>
        private void FillSectors()
        {
            DataTable dtSector = GetLookupDataSet().Tables[5];

            string filterExp = "1=1";

            switch (lstMediaType.SelectedValue)
            {
                case "1":
                    filterExp += " AND MediaType = 'TVCR' AND  TV = 1";
                    break;
                case "3":
                    filterExp += " AND MediaType = 'TVCR'  AND RD = 1";
                    break;
                case "5":
                    filterExp += " AND MediaType = 'TVCR'  AND CB = 1";
                    break;
                case "6":
                    filterExp += " AND MediaType = 'PR' AND PR = 1";
                    break;

                case "7":
                    filterExp += " AND MediaType = 'OD' AND OD = 1";
                    break;
                case "8":
                    filterExp += " AND MediaType = 'NS' AND NS = 1";
                    break;

            }

            string sortExp = "SectorName";


            DataView dv = new DataView(dtSector, filterExp, sortExp, DataViewRowState.OriginalRows);
            // ToTable(true, ...) keeps distinct ID/name pairs, and RemoveDuplicateRows then drops
            // later rows that repeat a name under another ID. For example, (4,'Food') followed by
            // (9,'Food') becomes just (4,'Food').
            DataTable dtFiltered = dv.ToTable(true, new string[] { "SectorID", "SectorName" });

            if (dtFiltered.Rows.Count > 0)
            {
                dtFiltered = RemoveDuplicateRows(dtFiltered, "SectorName");

                lstSector.DataSource = dtFiltered;
                lstSector.DataBind();
            }

            // "0" is the value the sub-sector filter and btnSearch_Click treat as no sector
            // chosen.
            lstSector.Items.Insert(0, new ListItem("- ALL -", "0"));
        }

        /// <summary>
        /// Removes in place every row whose colName value already appeared earlier in the table,
        /// then returns that same table. Duplicates are collected during the scan and removed
        /// afterwards, because removing rows while enumerating Rows throws. Hashtable keys compare
        /// by Equals, so 'Food' and 'food' stay as separate rows.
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

        private void FillSubSectors()
        {
            DataTable dtSubSector = GetLookupDataSet().Tables[6];

            string filterExp = "1=1";

            switch (lstMediaType.SelectedValue)
            {
                case "1":
                    filterExp += " AND MediaType = 'TVCR'  AND TV = 1";
                    break;
                case "3":
                    filterExp += " AND MediaType = 'TVCR'  AND RD = 1";
                    break;
                case "5":
                    filterExp += " AND MediaType = 'TVCR'  AND CB = 1";
                    break;
                case "6":
                    filterExp += " AND MediaType = 'PR' AND PR = 1";
                    break;

                case "7":
                    filterExp += " AND MediaType = 'OD' AND OD = 1";
                    break;
                case "8":
                    filterExp += " AND MediaType = 'NS' AND NS = 1";
                    break;

            }

            // The chosen sector ID is appended directly into the filter; "0" (- ALL -) adds no
            // condition.
            filterExp += (lstSector.SelectedValue != "0") ? " AND SectorID=" + lstSector.SelectedValue : "";

            string sortExp = "SubSectorName";


            DataView dv = new DataView(dtSubSector, filterExp, sortExp, DataViewRowState.OriginalRows);
            DataTable dtFiltered = dv.ToTable(true, new string[] { "SubSectorID", "SubSectorName" });

            if (dtFiltered.Rows.Count > 0)
            {
                dtFiltered = RemoveDuplicateRows(dtFiltered, "SubSectorName");

                lstSubSector.DataSource = dtFiltered;
                lstSubSector.DataBind();
            }

            lstSubSector.Items.Insert(0, new ListItem("- ALL -", "0"));
        }

        private void FillCategories()
        {
            DataTable dtCategory = GetLookupDataSet().Tables[7];

            string filterExp = "1=1";

            switch (lstMediaType.SelectedValue)
            {
                case "1":
                    filterExp += " AND MediaType='TVCR' AND TV = 1";
                    break;
                case "3":
                    filterExp += " AND MediaType='TVCR' AND RD = 1";
                    break;
                case "5":
                    filterExp += " AND MediaType='TVCR' AND CB = 1";
                    break;
                case "6":
                    filterExp += " AND MediaType='PR' AND PR = 1";
                    break;

                case "7":
                    filterExp += " AND MediaType='OD' AND OD = 1";
                    break;
                case "8":
                    filterExp += " AND MediaType='NS' AND NS = 1";
                    break;


            }

            // Categories are narrowed only by sub-sector, not by sector, so with a sector picked
            // but sub-sector at - ALL -, every category for the media type is listed.
            filterExp += (lstSubSector.SelectedValue != "0") ? " AND SubSectorID=" + lstSubSector.SelectedValue : "";

            string sortExp = "CategoryName";

            DataView dv = new DataView(dtCategory, filterExp, sortExp, DataViewRowState.OriginalRows);
            DataTable dtFiltered = dv.ToTable(true, new string[] { "CategoryID", "CategoryName" });

            if (dtFiltered.Rows.Count > 0)
            {
                dtFiltered = RemoveDuplicateRows(dtFiltered, "CategoryName");

                lstCategory.DataSource = dtFiltered;
                lstCategory.DataBind();
            }

            lstCategory.Items.Insert(0, new ListItem("- ALL -", "0"));
        }

        /// <summary>
        /// Unlike the sector-family lists, advertisers bind the filtered DataView directly, with no
        /// distinct or duplicate-name step. They ignore the sector choice and are refilled only
        /// when the media type changes.
        /// </summary>
        private void FillAdvertisers()
        {
            DataTable dtAdvertiser = GetLookupDataSet().Tables[3];

            string filterExp = "1=1";

            switch (lstMediaType.SelectedValue)
            {
                case "1":
                    filterExp += " AND MediaType='TVCR' AND TV = 1";
                    break;
                case "3":
                    filterExp += " AND MediaType='TVCR' AND RD = 1";
                    break;
                case "5":
                    filterExp += " AND MediaType='TVCR' AND CB = 1";
                    break;
                case "6":
                    filterExp += " AND MediaType='PR' AND PR = 1";
                    break;

                case "7":
                    filterExp += " AND MediaType='OD' AND OD = 1";
                    break;

                case "8":
                    filterExp += " AND MediaType='NS' AND NS = 1";
                    break;

            }

            string sortExp = "AdvertiserName";

            DataView dv = new DataView(dtAdvertiser, filterExp, sortExp, DataViewRowState.OriginalRows);

            lstAdvertiser.DataSource = dv;
            lstAdvertiser.DataBind();

            lstAdvertiser.Items.Insert(0, new ListItem("- ALL -", "0"));

        }

        /// <summary>
        /// A new sector changes which sub-sectors apply, and that in turn changes the categories,
        /// so both are refilled in that order.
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
        /// After binding, SelectedValue is the first item's value, so the media list starts
        /// filtered to the default media type.
        /// </summary>
        private void FillMediaTypes()
        {
            lstMediaType.DataSource = GetLookupDataSet().Tables["MediaType"];
            lstMediaType.DataBind();

            FillMedia(Utility.ToInt(lstMediaType.SelectedValue));
        }

        /// <summary>
        /// A code above 0 filters media to that type, sorted by name; 0 or less shows the whole
        /// Media table in stored order.
        /// </summary>
        private void FillMedia(int MediaTypeCode)
        {
            if (MediaTypeCode > 0)
                lstMedia.DataSource = new DataView(GetLookupDataSet().Tables["Media"], "MediaTypeCode=" + MediaTypeCode, "MediaName", DataViewRowState.OriginalRows);
            else
                lstMedia.DataSource = GetLookupDataSet().Tables["Media"];

            lstMedia.DataBind();
        }

        /// <summary>
        /// Sectors, sub-sectors and categories also filter on media type but are not refilled here;
        /// only media and advertisers follow this change.
        /// </summary>
        protected void lstMediaType_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillMedia(Utility.ToInt(lstMediaType.SelectedValue));
            FillAdvertisers();
        }

        /// <summary>
        /// Page method behind the product autocomplete. It returns suggestions from lookup table 8
        /// whose ProductName starts with prefixText, restricted to NS rows and, when contextKey is
        /// non-empty and not "0", to that BrandID. Single quotes are doubled so a prefix like
        /// "d'or" stays inside the filter's string literal. Each item pairs name and ID so that
        /// acProduct.SelectedValue later yields the ID.
        /// </summary>
        [WebMethod()]
        public static string[] AutoComplete_FillProduct(string prefixText, int count, string contextKey)
        {
            string filterExp = "1=1 ";
            filterExp += " AND MediaType='NS' AND ProductName LIKE '" + (prefixText ?? "").Replace("'", "''") + "%'";
            filterExp += (contextKey != null && contextKey != "" && contextKey != "0") ? " AND BrandID = " + contextKey : "";

            // A count of 0 becomes 10; the count also sets the list's initial capacity.
            if (count == 0) count = 10;

            List<string> items = new List<string>(count);

            DataTable dtProduct = GetLookupDataSet().Tables[8];

            DataRow[] filteredRows = dtProduct.Select(filterExp);

            int i = 0;
            foreach (DataRow row in filteredRows)
            {
                items.Add(AjaxControlToolkit.AutoCompleteExtender.CreateAutoCompleteItem(row["ProductName"].ToString(), row["ProductID"].ToString()));
                // The pre-increment stops the loop once count items are added; with count 10, the
                // first 10 matches in table order are returned.
                if (++i >= count) break;
            }

            return items.ToArray();
        }


        /// <summary>
        /// Copies every filter control into the search fields and refuses download requests that
        /// lack a category or product. It then redirects to report-news.aspx with all values in the
        /// query string.
        /// </summary>
        protected void btnSearch_Click(object sender, ImageClickEventArgs e)
        {
            DownloadOnly = chkDownload.Checked;

            // The category check runs before any other field is read, so the message box returns
            // early without reading the rest of the form.
            if (DownloadOnly && lstCategory.SelectedItem.Text == "- ALL -")
            {
                AjaxFuncs.MsgBox(this.Page, "To download all the videos, audios, or images related to your category, u must select the category.");
                return;
            }      


            // The short-date round trip drops the time part; if parsing fails, the out value is
            // DateTime.MinValue, which the lines below raise to 1 January 2000.
            bool isValidS = DateTime.TryParse(calS.SelectedDate.ToShortDateString(), out sDate);
            bool isValidE = DateTime.TryParse(calE.SelectedDate.ToShortDateString(), out eDate);

            // The literal reads the same whether the culture puts the day or the month first.
            if (sDate < Utility.ToDateTime("01/01/2000")) sDate = Utility.ToDateTime("01/01/2000");
            if (eDate < Utility.ToDateTime("01/01/2000")) eDate = Utility.ToDateTime("01/01/2000");

            mediaTypeCode = Utility.ToInt(lstMediaType.SelectedValue);

            foreach (ListItem item in lstMedia.Items)
            {
                // Selected codes are joined as e.g. "12,15,", and TrimEnd turns that into "12,15",
                // or "" when none are checked.
                if (item.Selected) mediaCodes += item.Value + ",";
            }
            mediaCodes = mediaCodes.TrimEnd(',');

            programCode = 0;

            sectorCode = Utility.ToInt(lstSector.SelectedValue);
            subSectorCode = Utility.ToInt(lstSubSector.SelectedValue);
            categoryCode = Utility.ToInt(lstCategory.SelectedValue);
            advertiserCode = Utility.ToInt(lstAdvertiser.SelectedValue);


            productCode = Utility.ToInt(acProduct.SelectedValue);

            DownloadOnlyProduct = chkDownloadProduct.Checked;

            if (DownloadOnlyProduct && productCode == 0)
            {
                AjaxFuncs.MsgBox(this.Page, "To download all the videos, audios, or images related to your product, u must select the product.");
                return;
            }
            sectionCode = Utility.ToInt(lstSection.SelectedValue);
            newsTypeCode = Utility.ToInt(lstNewsType.SelectedValue);
            newsMediaType = lstNewsMediaType.SelectedValue;
            
            
            // An empty box gives 0 for that price bound.
            sPrice = tbPriceFrom.Text!=""? Utility.ToInt(tbPriceFrom.Text):0;
            ePrice = tbPriceTo.Text != "" ? Utility.ToInt(tbPriceTo.Text) : 0;

            firstAppearanceOnly = chkFirstAppearance.Checked;
            
            string extraURL = "";

            extraURL = "";


            // Media codes travel in session rather than the URL; the mc parameter carries only the
            // All Media checkbox.
            Session["SearchMediaCodes_News"] = mediaCodes;

            string redirectURL = "";


            redirectURL = "report-news.aspx";

            // Slashes in dates become underscores, so 01/01/2000 is sent as 01_01_2000, and the
            // boolean flags are formatted as True or False.
            Response.Redirect(Server.UrlPathEncode(string.Format(redirectURL +
    "?sd={0}&ed={1}&mtc={2}&mc={3}&s={4}&ss={5}&cc={6}&adv={7}&prod={8}&sc={9}&ntc={10}&nmt={11}&sp={12}&ep={13}&fa={14}&down={15}&downpro={16}" + extraURL, sDate.ToShortDateString().Replace("/", "_"), eDate.ToShortDateString().Replace("/", "_"), mediaTypeCode, chkAllMedia.Checked, sectorCode, subSectorCode, categoryCode, advertiserCode, productCode, sectionCode, newsTypeCode, newsMediaType, sPrice, ePrice, firstAppearanceOnly, DownloadOnly, DownloadOnlyProduct)));
        }
    }
}
