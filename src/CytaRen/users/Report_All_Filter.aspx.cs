/*
 * Builds a filter form for advertising-monitoring reports and turns the user's choices into a
 * redirect to a report page. On first load it shows media rows by module permission, marks dates
 * that have log data in both calendars, fills the lookup lists and shows the latest available data
 * per medium. Cascading handlers refill sub-sectors and categories from the sector and sub-sector
 * choices, and static web methods answer autocomplete requests from the same per-user lookup
 * dataset. The search handler validates the form, joins the selected media codes into session keys
 * and redirects to the plain or the competition report with the rest of the filter in the query
 * string.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Services;
using AjaxControlToolkit;
using Calletor;
using SubSonic;
using System.Collections.Generic;
using Telerik.Web.UI;
using CytaRen.Common;

namespace CytaRen.Users
{
    public partial class Report_All_Filter : Calletor.BasePage
    {
        /// <summary>
        /// Per-request filter state: a new page instance is built for each request, so the string
        /// fields start empty and the comma-joined code lists in btnSearch_Click are not carried
        /// over from an earlier postback.
        /// </summary>
        DateTime sDate = DateTime.MinValue, eDate = DateTime.MinValue;
        int mediaTypeCode = 0;
        string mediaCodes_TV = "";
        string mediaCodes_Radio = "";
        string mediaCodes_Cable = "";
        string mediaCodes_Press = "";
        string mediaCodes_Outdoor = "";
        string mediaCodes_Internet = "";
        string mediaCodes_Competition = "";
        int programCode = 0;
        string sectorCode = "";
        string subSectorCode = "";
        string subSector2Code = "";
        string categoryCode = "";
        string advertiserCode = "";
        string brandCode = "";
        string productCode = "";
        string versionCode = "";
        string agencyCode = "";
        int sTime = 0;
        int eTime = 0;
        int sLength = 0;
        int eLength = 0;
        int posInBreak = 0;
        int sPrice = 0;
        int ePrice = 0;
        bool firstAppearanceOnly = false;
        bool DownloadOnly = false;
        bool DownloadOnlyProduct = false;
        bool DownloadOnlyAdvertiser = false;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Lists, calendars and session keys are set up only on the first GET; on postbacks the
            // controls keep their values through view state.
            if (!IsPostBack)
            {
                PremissionForModules();
                CytaRen.Common.Utility.AddDateControlToPage(this.Page);
                SetCalendarDates();

                FillMediaTypes();
                // FillSectors must run before FillSubSectors and FillCategories, because those two
                // read lstSector.SelectedValue; at this point that is the "- ALL -" entry with
                // value "", so both lists load unfiltered.
                FillSectors();
                FillSubSectors();
                FillCategories();
                FillAdvertisers();
                FillAgencies();

                // Resets the typed-brand text and the competition code list so values from an
                // earlier search in this session are not reused.
                Session["UserWriteProductName"] = "";
                Session["SearchMediaCodes_Competition"] = "";

                GetLatestRecords();
            }
        }

        private void GetLatestRecords()
        {
            // Each label takes the first column of one row: row 0 feeds TV, radio and cable alike,
            // row 1 press, row 2 internet and row 3 outdoor, so the row order of the returned
            // table decides what each label shows.
            System.Data.DataTable dtRecords = RfController.GetLastAvailable_All();
            if (dtRecords.Rows.Count > 0)
            {
                lblTVMax.Text = dtRecords.Rows[0][0].ToString();
                lblRadioMax.Text = dtRecords.Rows[0][0].ToString();
                lblCableMax.Text = dtRecords.Rows[0][0].ToString();
                lblPressMax.Text = dtRecords.Rows[1][0].ToString();
                lblOutdoorMax.Text = dtRecords.Rows[3][0].ToString();
                lblInternetMax.Text = dtRecords.Rows[2][0].ToString();
            }
        }

        /// <summary>
        /// Shows the media rows whose module number appears in the user's module status string and
        /// ticks their "all" box.
        /// </summary>
        private void PremissionForModules()
        {
            string UserMediaControl = String.Empty;
            string userKey = String.Empty;

            MembershipUser mUser = Membership.GetUser();
            if (mUser != null)
            {
                // With no logged-in user the key stays empty and is still passed to the module
                // lookup.
                userKey = mUser.ProviderUserKey.ToString();
            }

            UserMediaControl = RfController.GetSiteUsers_ModuleStatusAll(userKey);

            // Each check is a substring test of the module's integer value against the returned
            // status string.
            if (UserMediaControl.Contains(((int)Calletor.RfController.Modules.televisionMonitoring).ToString()))
            {
                trMedia_TV.Visible = true;
                chkAll_TV.Checked = true;
            }
            if (UserMediaControl.Contains(((int)Calletor.RfController.Modules.radioMonitoring).ToString()))
            {
                trMedia_Radio.Visible = true;
                chkAll_Radio.Checked = true;
            }
            if (UserMediaControl.Contains(((int)Calletor.RfController.Modules.cableMonitoring).ToString()))
            {
                trMedia_Cable.Visible = true;
                chkAll_Cable.Checked = true;
            }
            if (UserMediaControl.Contains(((int)Calletor.RfController.Modules.webNewspaperMonitoring).ToString()))
            {
                trMedia_Press.Visible = true;
                chkAll_Press.Checked = true;
            }
            if (UserMediaControl.Contains(((int)Calletor.RfController.Modules.outDOORAdvertisement).ToString()))
            {
                trMedia_OutDoor.Visible = true;
                chkAll_OutDoor.Checked = true;
                // The outdoor row stays visible only when the user's country is KSA; for any other
                // country it is hidden again even though the module is enabled.
                if (CytaRen.Common.AppUser.GetCountry() == ((int)CytaRen.Common.Enums.Countries.KSA))
                {

                }
                else
                {
                    trMedia_OutDoor.Visible = false;
                }
            }
            if (UserMediaControl.Contains(((int)Calletor.RfController.Modules.internetMonitoring).ToString()))
            {
                // tr1 is the row that holds the internet media controls.
                tr1.Visible = true;
                chkAll_Internet.Checked = true;
            }
        }

        /// <summary>
        /// Collects the distinct RFDate values from the commercial, press, outdoor and internet
        /// logs and highlights each one in both the start and end calendars.
        /// </summary>
        void SetCalendarDates()
        {
            DataTable dtTV = ReadOnlyRecord<Calletor.CommercialLog>.Query().DISTINCT().SetSelectList("RFDate").ExecuteDataSet().Tables[0];
            DataTable dtNews = ReadOnlyRecord<Calletor.PressLog>.Query().DISTINCT().SetSelectList("RFDate").ExecuteDataSet().Tables[0];
            DataTable dtOutDoor = ReadOnlyRecord<Calletor.OutdoorLog>.Query().DISTINCT().SetSelectList("RFDate").ExecuteDataSet().Tables[0];
            DataTable dtInternet = ReadOnlyRecord<Calletor.InternetLog>.Query().DISTINCT().SetSelectList("RFDate").ExecuteDataSet().Tables[0];

            // Dates are gathered per table without merging, so a date present in several logs is
            // added once per table and gets one special-day entry each time.
            List<DateTime> dates = new List<DateTime>();

            foreach (DataRow dr in dtTV.Rows)
            {
                dates.Add(CytaRen.Common.Utility.ToDateTime(dr["RFDate"]));
            }
            foreach (DataRow dr in dtNews.Rows)
            {
                dates.Add(CytaRen.Common.Utility.ToDateTime(dr["RFDate"]));
            }
            foreach (DataRow dr in dtOutDoor.Rows)
            {
                dates.Add(CytaRen.Common.Utility.ToDateTime(dr["RFDate"]));
            }
            foreach (DataRow dr in dtInternet.Rows)
            {
                dates.Add(CytaRen.Common.Utility.ToDateTime(dr["RFDate"]));
            }

            foreach (DateTime date in dates)
            {
                // Start and end calendars each need their own RadCalendarDay, since a day object
                // is built for one calendar owner.
                RadCalendarDay d = new RadCalendarDay(calS);
                d.Date = date;
                d.IsDisabled = false;
                d.IsSelectable = true;
                d.ItemStyle.BackColor = System.Drawing.Color.PowderBlue;
                d.ItemStyle.ForeColor = System.Drawing.Color.White;
                calS.SpecialDays.Add(d);

                RadCalendarDay d2 = new RadCalendarDay(calE);
                d2.Date = date;
                d2.IsDisabled = false;
                d2.IsSelectable = true;
                d2.ItemStyle.BackColor = System.Drawing.Color.PowderBlue;
                d2.ItemStyle.ForeColor = System.Drawing.Color.White;
                calE.SpecialDays.Add(d2);
            }
        }


        protected void calS_ViewChanged(object sender, EventArgs e)
        {
            DateTime date = calS.CalendarView.ViewStartDate;
            while (date <= calS.CalendarView.ViewEndDate)
            {
                date = date.AddDays(1);
            }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted DataColumn expression literal;
        /// for example O'Neil becomes O''Neil. Null stays null.
        /// </summary>
        static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Runs the lookup stored procedure for the current user with "ALL" and names its ten
        /// result tables by position, so later code can use either an index or a name such as
        /// "Media".
        /// </summary>
        static System.Data.DataSet GetLookupDataSet()
        {
            DataSet ds = Calletor.SPs.GetLookupTables(AppUser.CurrUserID, "ALL").GetDataSet();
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
            // Stores the dataset in the application cache under a per-user key with a 60-minute
            // absolute expiry and no sliding renewal; every call runs the procedure again and
            // replaces the entry.
            HttpRuntime.Cache.Insert("dsLookUpByUser_ALL_" + AppUser.CurrUserID.ToString(), ds, null, DateTime.Now.AddMinutes(60), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
            return ds;
        }

        void FillSectors()
        {
            DataTable dtLookUp = GetLookupDataSet().Tables[5];
            // ToTable(true, ...) keeps distinct SectorName values only, so a sector listed on
            // several lookup rows appears once.
            dtLookUp = dtLookUp.DefaultView.ToTable(true, "SectorName");

            lstSector.DataSource = dtLookUp;
            lstSector.DataBind();
            // The "- ALL -" entry has value "", which every filter and the search handler read as
            // "no restriction".
            lstSector.Items.Insert(0, new ListItem("- ALL -", ""));
        }
        void FillSubSectors()
        {
            DataTable dtLookUp = GetLookupDataSet().Tables[6];
            string rFilter = "";
            // With "- ALL -" selected the filter stays empty and every sub-sector is listed.
            rFilter += (lstSector.SelectedValue != "") ? "SectorName='" + EscapeFilterValue(lstSector.SelectedValue) + "'" : "";
            string Sort = "SubSectorName";
            // OriginalRows reads the rows as loaded, and the view sorts by SubSectorName before
            // the distinct copy is taken.
            DataView dv = new DataView(dtLookUp, rFilter, Sort, DataViewRowState.OriginalRows);
            dtLookUp = dv.ToTable(true, "SubSectorName");

            lstSubSector.DataSource = dtLookUp;
            lstSubSector.DataBind();
            // Both sub-sector lists are bound to the same distinct table, so they always offer the
            // same choices.
            lstSubSector2.DataSource = dtLookUp;
            lstSubSector2.DataBind();

            lstSubSector.Items.Insert(0, new ListItem("- ALL -", ""));
            lstSubSector2.Items.Insert(0, new ListItem("- ALL -", ""));
        }
        void FillCategories()
        {
            DataTable dtLookUp = GetLookupDataSet().Tables[7];

            // "1=1" gives a true base expression so each optional clause can start with AND; with
            // both lists on "- ALL -" the filter matches every category.
            string rFilter = "1=1 ";
            rFilter += (lstSector.SelectedValue != "") ? " AND SectorName='" + EscapeFilterValue(lstSector.SelectedValue) + "'" : "";
            rFilter += (lstSubSector.SelectedValue != "") ? " AND SubSectorName='" + EscapeFilterValue(lstSubSector.SelectedValue) + "'" : "";
            string Sort = "CategoryName";
            DataView dv = new DataView(dtLookUp, rFilter, Sort, DataViewRowState.OriginalRows);
            dtLookUp = dv.ToTable(true, "CategoryName");

            lstCategory.DataSource = dtLookUp;
            lstCategory.DataBind();
            lstCategory.Items.Insert(0, new ListItem("- ALL -", ""));
        }

        void FillAdvertisers()
        {
            DataTable dtLookUp = GetLookupDataSet().Tables[3];
            lstAdvertiser.DataSource = dtLookUp;
            lstAdvertiser.DataBind();
            lstAdvertiser.Items.Insert(0, new ListItem("- ALL -", ""));
        }

        void FillAgencies()
        {
            DataTable dtLookUp = GetLookupDataSet().Tables[2];
            DataView dv = dtLookUp.DefaultView;
            // Drops agencies with null or empty names before taking distinct names, so no blank
            // entry appears in the list.
            dv.RowFilter = "AgencyName IS NOT NULL AND AgencyName <> ''";
            dtLookUp = dv.ToTable(true, "AgencyName");
            lstAgency.DataSource = dtLookUp;
            lstAgency.DataBind();
            lstAgency.Items.Insert(0, new ListItem("- ALL -", ""));
        }

        /// <summary>
        /// A sector change invalidates both lower levels, so sub-sectors are rebuilt first and
        /// categories then read the new sub-sector selection.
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


        [WebMethod]
        public static string[] AutoComplete_FillSectors(string prefixText, int count)
        {
            // A count of 0 falls back to 10 suggestions; the loop below stops once the list
            // reaches count items.
            if (count == 0)
            {
                count = 10;
            }
            List<string> items = new List<string>(count);
            DataTable dtLookUp = GetLookupDataSet().Tables[5];
            DataRow[] dr;
            // LIKE with % on both sides matches the typed text anywhere in the name, not only at
            // the start.
            dr = dtLookUp.Select("SectorName LIKE '%" + EscapeFilterValue(prefixText) + "%'");
            int i = 0;
            foreach (DataRow row in dr)
            {
                items.Add(AjaxControlToolkit.AutoCompleteExtender.CreateAutoCompleteItem(row["SectorName"].ToString(), row["SectorName"].ToString()));
                // A negative count also stops after the first match, because ++i is then already
                // at least count.
                if (++i >= count)
                {
                    break;
                }
            }
            return items.ToArray();
        }

        [WebMethod]
        public static string[] AutoComplete_FillSubSector(string prefixText, int count)
        {
            if (count == 0)
            {
                count = 10;
            }
            List<string> items = new List<string>(count);
            DataTable dtLookUp = GetLookupDataSet().Tables[6];
            DataRow[] dr;
            dr = dtLookUp.Select("SubSectorName LIKE '%" + EscapeFilterValue(prefixText) + "%'");
            int i = 0;
            foreach (DataRow row in dr)
            {
                items.Add(AjaxControlToolkit.AutoCompleteExtender.CreateAutoCompleteItem(row["SubSectorName"].ToString(), row["SubSectorName"].ToString()));
                if (++i >= count)
                {
                    break;
                }
            }
            return items.ToArray();
        }

        [WebMethod]
        public static string[] AutoComplete_FillCategories(string prefixText, int count)
        {
            if (count == 0)
            {
                count = 10;
            }
            List<string> items = new List<string>(count);
            DataTable dtLookUp = GetLookupDataSet().Tables[7];
            DataRow[] dr;
            dr = dtLookUp.Select("CategoryName LIKE '%" + EscapeFilterValue(prefixText) + "%'");
            int i = 0;
            foreach (DataRow row in dr)
            {
                items.Add(AjaxControlToolkit.AutoCompleteExtender.CreateAutoCompleteItem(row["CategoryName"].ToString(), row["CategoryName"].ToString()));
                if (++i >= count)
                {
                    break;
                }
            }
            return items.ToArray();
        }

        [WebMethod]
        public static string[] AutoComplete_FillAdvertiser(string prefixText, int count)
        {
            if (count == 0)
            {
                count = 10;
            }
            List<string> items = new List<string>(count);
            DataTable dtLookUp = GetLookupDataSet().Tables[3];
            DataRow[] dr;
            dr = dtLookUp.Select("AdvertiserName LIKE '%" + EscapeFilterValue(prefixText) + "%'");
            int i = 0;
            foreach (DataRow row in dr)
            {
                items.Add(AjaxControlToolkit.AutoCompleteExtender.CreateAutoCompleteItem(row["AdvertiserName"].ToString(), row["AdvertiserName"].ToString()));
                if (++i >= count)
                {
                    break;
                }
            }
            return items.ToArray();
        }
        /// <summary>
        /// EnableSession is needed here because this static method writes to
        /// HttpContext.Current.Session, which the other autocomplete methods do not use.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static string[] AutoComplete_FillBrand(string prefixText, int count)
        {
            if (count == 0)
            {
                count = 10;
            }
            List<string> items = new List<string>(count);
            DataTable dtLookUp = GetLookupDataSet().Tables[4];
            DataRow[] dr = dtLookUp.Select("BrandName = '" + EscapeFilterValue(prefixText) + "'");
            if (dr.Length == 1)
            {
                // Stores whatever the user typed, matched or not; btnSearch_Click uses it as the
                // brand when the brand box has no selected value.
                HttpContext.Current.Session["UserWriteProductName"] = prefixText;
            }
            else
            {
                HttpContext.Current.Session["UserWriteProductName"] = prefixText;
            }
            dr = dtLookUp.Select("BrandName LIKE '%" + EscapeFilterValue(prefixText) + "%'");
            int i = 0;
            foreach (DataRow row in dr)
            {
                items.Add(AjaxControlToolkit.AutoCompleteExtender.CreateAutoCompleteItem(row["BrandName"].ToString(), row["BrandName"].ToString()));
                if (++i >= count)
                {
                    break;
                }
            }
            return items.ToArray();
        }

        [WebMethod]
        public static string[] AutoComplete_FillProduct(string prefixText, int count, string contextKey)
        {
            string filter = "ProductName LIKE '%" + EscapeFilterValue(prefixText) + "%'";
            // A context key of null, "" or "0" means no brand is chosen and the products are not
            // narrowed by BrandCode.
            if (contextKey != null && contextKey != "" && contextKey != "0")
            {
                filter += " AND BrandCode = " + contextKey;
            }
            if (count == 0)
            {
                count = 10;
            }
            List<string> items = new List<string>(count);
            DataTable dtLookUp = GetLookupDataSet().Tables[8];
            DataRow[] dr = dtLookUp.Select(filter);
            int i = 0;
            foreach (DataRow row in dr)
            {
                items.Add(AjaxControlToolkit.AutoCompleteExtender.CreateAutoCompleteItem(row["ProductName"].ToString(), row["ProductName"].ToString()));
                if (++i >= count)
                {
                    break;
                }
            }
            return items.ToArray();
        }
        [WebMethod]
        public static string[] AutoComplete_FillVersion(string prefixText, int count, string contextKey)
        {
            // The context key is not used here, so versions are matched by name only.
            string filter = "ProdVersionName LIKE '%" + EscapeFilterValue(prefixText) + "%'";
            if (count == 0)
            {
                count = 10;
            }
            List<string> items = new List<string>(count);
            DataTable dtLookUp = GetLookupDataSet().Tables[9];
            DataRow[] dr = dtLookUp.Select(filter);
            int i = 0;
            foreach (DataRow row in dr)
            {
                items.Add(AjaxControlToolkit.AutoCompleteExtender.CreateAutoCompleteItem(row["ProdVersionName"].ToString(), row["ProdVersionName"].ToString()));
                if (++i >= count)
                {
                    break;
                }
            }
            return items.ToArray();
        }
        [WebMethod]
        public static string[] AutoComplete_FillAgency(string prefixText, int count)
        {
            if (count == 0)
            {
                count = 10;
            }
            List<string> items = new List<string>(count);
            DataTable dtLookUp = GetLookupDataSet().Tables[2];
            DataRow[] dr;
            dr = dtLookUp.Select("AgencyName LIKE '%" + EscapeFilterValue(prefixText) + "%'");
            int i = 0;
            foreach (DataRow row in dr)
            {
                // Unlike the other autocomplete lists, the item value is AgencyCode while the
                // shown text is the agency name.
                items.Add(AjaxControlToolkit.AutoCompleteExtender.CreateAutoCompleteItem(row["AgencyName"].ToString(), row["AgencyCode"].ToString()));
                if (++i >= count)
                {
                    break;
                }
            }
            return items.ToArray();
        }
        void FillMediaTypes()
        {
            FillMedia();
        }
        /// <summary>
        /// Binds each medium's list to the "Media" table filtered by its MediaTypeCode and sorted
        /// by name; GetHashCode on an int-backed enum yields its integer value, so the filter
        /// compares against that number.
        /// </summary>
        void FillMedia()
        {
            // Each of these calls runs the lookup procedure again, so one FillMedia call triggers
            // six lookups.
            lstMedia_TV.DataSource = new DataView(GetLookupDataSet().Tables["Media"], "MediaTypeCode=" + CytaRen.Common.Enums.MediaType.TV.GetHashCode(), "MediaName", DataViewRowState.OriginalRows);
            lstMedia_TV.DataBind();
            lstMedia_Radio.DataSource = new DataView(GetLookupDataSet().Tables["Media"], "MediaTypeCode=" + CytaRen.Common.Enums.MediaType.RADIO.GetHashCode(), "MediaName", DataViewRowState.OriginalRows);
            lstMedia_Radio.DataBind();
            lstMedia_Cable.DataSource = new DataView(GetLookupDataSet().Tables["Media"], "MediaTypeCode=" + CytaRen.Common.Enums.MediaType.CABLE.GetHashCode(), "MediaName", DataViewRowState.OriginalRows);
            lstMedia_Cable.DataBind();
            lstMedia_Press.DataSource = new DataView(GetLookupDataSet().Tables["Media"], "MediaTypeCode=" + CytaRen.Common.Enums.MediaType.PRESS.GetHashCode(), "MediaName", DataViewRowState.OriginalRows);
            lstMedia_Press.DataBind();
            lstMedia_OutDoor.DataSource = new DataView(GetLookupDataSet().Tables["Media"], "MediaTypeCode=" + CytaRen.Common.Enums.MediaType.OUTDOOR.GetHashCode(), "MediaName", DataViewRowState.OriginalRows);
            lstMedia_OutDoor.DataBind();

            lstMedia_Internet.DataSource = new DataView(GetLookupDataSet().Tables["Media"], "MediaTypeCode=" + CytaRen.Common.Enums.MediaType.INTERNET.GetHashCode(), "MediaName", DataViewRowState.OriginalRows);
            lstMedia_Internet.DataBind();
        }

        /// <summary>
        /// Validation runs in a fixed order and returns at the first failure with a message box:
        /// category for TELEVISION, then category and advertiser when the download options are
        /// ticked for WEBNEWSPAPER.
        /// </summary>
        protected void btnSearch_Click(object sender, ImageClickEventArgs e)
        {
            if (lstMediaType.SelectedItem.Value == ((int)CytaRen.Common.Enums.MediaType.TELEVISION).ToString() && lstCategory.SelectedItem.Text == "- ALL -")
            {
                CytaRen.Common.AjaxFuncs.MsgBox(this.Page, "Please select the category.");
                return;
            }

            DownloadOnly = chkDownload.Checked;
            if (lstMediaType.SelectedItem.Value == ((int)CytaRen.Common.Enums.MediaType.WEBNEWSPAPER).ToString() && DownloadOnly && lstCategory.SelectedItem.Text == "- ALL -")
            {
                CytaRen.Common.AjaxFuncs.MsgBox(this.Page, "To download all the videos, audios, or images related to your category, u must select the category.");
                return;
            }

            DownloadOnlyAdvertiser = chkDownloadAdvertiser.Checked;
            if (lstMediaType.SelectedItem.Value == ((int)CytaRen.Common.Enums.MediaType.WEBNEWSPAPER).ToString() && DownloadOnlyAdvertiser && lstAdvertiser.SelectedItem.Text == "- ALL -")
            {
                CytaRen.Common.AjaxFuncs.MsgBox(this.Page, "To download all the videos, audios, or images related to your advertiser, u must select the advertiser.");
                return;
            }

            // SelectedDate is turned into a short date string and parsed back, which keeps only
            // the date part.
            bool isSDate = DateTime.TryParse(calS.SelectedDate.ToShortDateString(), out sDate);
            bool isEDate = DateTime.TryParse(calE.SelectedDate.ToShortDateString(), out eDate);

            // Any date before 1 Jan 2000, including DateTime.MinValue when no date is picked, is
            // raised to 1 Jan 2000, which the next check treats as "not set".
            if (sDate < CytaRen.Common.Utility.ToDateTime("01/01/2000")) sDate = CytaRen.Common.Utility.ToDateTime("01/01/2000");
            if (eDate < CytaRen.Common.Utility.ToDateTime("01/01/2000")) eDate = CytaRen.Common.Utility.ToDateTime("01/01/2000");

            // Both dates must be set, or the alert below is shown.
            if (sDate != new DateTime(2000, 1, 1) && eDate != new DateTime(2000, 1, 1))
            {
                // Each list is joined as comma-separated values of its selected items; for
                // example, items with values 3 and 7 give "3,7", and no selection gives "".
                mediaTypeCode = 0;

                foreach (ListItem li in lstMedia_TV.Items)
                {
                    if (li.Selected) mediaCodes_TV += li.Value + ",";
                }
                mediaCodes_TV = mediaCodes_TV.TrimEnd(',');
                foreach (ListItem li in lstMedia_Radio.Items)
                {
                    if (li.Selected) mediaCodes_Radio += li.Value + ",";
                }
                mediaCodes_Radio = mediaCodes_Radio.TrimEnd(',');
                foreach (ListItem li in lstMedia_Cable.Items)
                {
                    if (li.Selected) mediaCodes_Cable += li.Value + ",";
                }
                mediaCodes_Cable = mediaCodes_Cable.TrimEnd(',');
                foreach (ListItem li in lstMedia_Press.Items)
                {
                    if (li.Selected) mediaCodes_Press += li.Value + ",";
                }
                mediaCodes_Press = mediaCodes_Press.TrimEnd(',');
                foreach (ListItem li in lstMedia_Internet.Items)
                {
                    if (li.Selected) mediaCodes_Internet += li.Value + ",";
                }
                mediaCodes_Internet = mediaCodes_Internet.TrimEnd(',');
                foreach (ListItem li in lstMedia_OutDoor.Items)
                {
                    if (li.Selected) mediaCodes_Outdoor += li.Value + ",";
                }
                mediaCodes_Outdoor = mediaCodes_Outdoor.TrimEnd(',');

                // The report pages get the per-medium codes through these session keys, while the
                // query string carries only each medium's "all" flag.
                Session["SearchMediaCodes_TV"] = mediaCodes_TV;
                Session["SearchMediaCodes_RD"] = mediaCodes_Radio;
                Session["SearchMediaCodes_CB"] = mediaCodes_Cable;
                Session["SearchMediaCodes_PR"] = mediaCodes_Press;
                Session["SearchMediaCodes_IN"] = mediaCodes_Internet;
                Session["SearchMediaCodes_OD"] = mediaCodes_Outdoor;

                sectorCode = lstSector.SelectedValue;
                subSectorCode = lstSubSector.SelectedValue;
                categoryCode = lstCategory.SelectedValue;

                // WEBNEWSPAPER goes to the full report with the whole filter; every other media
                // type goes to the competition report, which gets only dates, media flags and
                // classification.
                if (lstMediaType.SelectedItem.Value == ((int)CytaRen.Common.Enums.MediaType.WEBNEWSPAPER).ToString())
                {
                    advertiserCode = lstAdvertiser.SelectedValue;
                    // With no brand picked ("0"), the brand falls back to the text last typed into
                    // the brand autocomplete, if there was any.
                    if (acBrand.SelectedValue == "0")
                    {
                        if (!string.IsNullOrEmpty(Session["UserWriteProductName"].ToString()))
                        {
                            brandCode = Session["UserWriteProductName"].ToString();
                        }
                    }
                    else
                    {
                        brandCode = (acBrand.SelectedValue == "0") ? "" : acBrand.SelectedValue;
                    }

                    DownloadOnlyProduct = chkDownloadProduct.Checked;
                    // This check runs after the brand is resolved, so text typed into the brand
                    // box counts as a chosen product.
                    if (DownloadOnlyProduct && brandCode == "")
                    {
                        CytaRen.Common.AjaxFuncs.MsgBox(this.Page, "To download all the videos, audios, or images related to your product, u must select the product.");
                        return;
                    }
                    productCode = (acProduct.SelectedValue == "0") ? "" : acProduct.SelectedValue;
                    versionCode = (acVersion.SelectedValue == "0") ? "" : acVersion.SelectedValue;
                    agencyCode = lstAgency.SelectedValue;
                    sTime = CytaRen.Common.Utility.ToInt(lstStartTime.SelectedValue);
                    eTime = CytaRen.Common.Utility.ToInt(lstEndTime.SelectedValue);
                    // An empty price box means 0; other text goes through Utility.ToInt.
                    sPrice = tbPriceFrom.Text != "" ? CytaRen.Common.Utility.ToInt(tbPriceFrom.Text) : 0;
                    ePrice = tbPriceTo.Text != "" ? CytaRen.Common.Utility.ToInt(tbPriceTo.Text) : 0;
                    firstAppearanceOnly = chkFirstAppearance.Checked;

                    // Free-text codes are URL-encoded one by one, and the slashes in the dates
                    // become underscores; argument positions must stay in step with the {n}
                    // placeholders, since mcIN and the download flags come after fa.
                    Response.Redirect(Server.UrlPathEncode(string.Format("report-all.aspx?sd={0}&ed={1}&mcTV={2}&mcRD={3}&mcCB={4}&mcPR={5}&mcOD={6}&s={7}&ss={8}&cc={9}&adv={10}&brnd={11}&prod={12}&ver={13}&agn={14}&st={15}&et={16}&sp={17}&ep={18}&fa={19}&mcIN={20}&down={21}&downpro={22}&downadv={23}",
                        sDate.ToShortDateString().Replace("/", "_"),
                        eDate.ToShortDateString().Replace("/", "_"),
                        chkAll_TV.Checked, chkAll_Radio.Checked, chkAll_Cable.Checked, chkAll_Press.Checked, chkAll_OutDoor.Checked,
                        HttpUtility.UrlEncode(sectorCode), HttpUtility.UrlEncode(subSectorCode), HttpUtility.UrlEncode(categoryCode),
                        HttpUtility.UrlEncode(advertiserCode), HttpUtility.UrlEncode(brandCode), HttpUtility.UrlEncode(productCode), HttpUtility.UrlEncode(versionCode), HttpUtility.UrlEncode(agencyCode),
                        sTime, eTime,
                        sPrice, ePrice,
                        firstAppearanceOnly,
                        chkAll_Internet.Checked, DownloadOnly, DownloadOnlyProduct, DownloadOnlyAdvertiser)));
                }
                else
                {

                    // With the "all competition" box ticked, every brand in the list is added
                    // whether selected or not; otherwise only selected items are.
                    if (chkCompetition.Checked)
                    {
                        foreach (ListItem li in chkLstCompetition.Items)
                        {
                            mediaCodes_Competition += li.Value + ",";
                        }
                    }
                    else
                    {
                        foreach (ListItem li in chkLstCompetition.Items)
                        {
                            if (li.Selected) mediaCodes_Competition += li.Value + ",";
                        }
                    }

                    // Advertiser codes go into the same comma list as the competition brands, so
                    // the session value can hold both kinds.
                    if (chkAdvertiser.Checked)
                    {
                        foreach (ListItem li in ChkAdvertiserList.Items)
                        {
                            mediaCodes_Competition += li.Value + ",";
                        }
                    }
                    else
                    {
                        foreach (ListItem li in ChkAdvertiserList.Items)
                        {
                            if (li.Selected) mediaCodes_Competition += li.Value + ",";
                        }
                    }

                    mediaCodes_Competition = mediaCodes_Competition.TrimEnd(',');
                    // The competition code list reaches the report only through session; the cComp
                    // flag in the URL tells whether all brands were taken.
                    Session["SearchMediaCodes_Competition"] = mediaCodes_Competition;

                    Response.Redirect(Server.UrlPathEncode(string.Format("report-competition.aspx?sd={0}&ed={1}&mcTV={2}&mcRD={3}&mcCB={4}&mcPR={5}&mcOD={6}&s={7}&ss={8}&cc={9}&mcIN={10}&cComp={11}",
                    sDate.ToShortDateString().Replace("/", "_"),
                    eDate.ToShortDateString().Replace("/", "_"),
                    chkAll_TV.Checked, chkAll_Radio.Checked, chkAll_Cable.Checked, chkAll_Press.Checked, chkAll_OutDoor.Checked,
                    HttpUtility.UrlEncode(sectorCode), HttpUtility.UrlEncode(subSectorCode), HttpUtility.UrlEncode(categoryCode),
                    chkAll_Internet.Checked, chkCompetition.Checked
                     )));
                }
            }
            else
            {
                // Shown when either date is missing or on or before 1 Jan 2000, because of the
                // clamping above.
                string s = "alert(\"Please select date first!\");";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "ServerControlScript", s, true);
            }
        }

        protected void lstMediaType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The multimedia download options apply only to WEBNEWSPAPER, the type that goes to
            // the full report.
            if (lstMediaType.SelectedItem.Value == ((int)CytaRen.Common.Enums.MediaType.WEBNEWSPAPER).ToString())
            {
                pnlforMultimedia.Visible = true;
            }
            else
            {
                pnlforMultimedia.Visible = false;
            }
        }

        protected void lstCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Competition brands and advertisers are loaded only for non-WEBNEWSPAPER types, whose
            // search goes to the competition report.
            if (lstMediaType.SelectedItem.Value != ((int)CytaRen.Common.Enums.MediaType.WEBNEWSPAPER).ToString())
            {
                if (!string.IsNullOrEmpty(lstCategory.SelectedItem.Value))
                {
                    BindBrandsAccordingtoCategories(lstCategory.SelectedItem.Value);
                }
                // Choosing "- ALL -" clears the brand list, since there is no category to load
                // competitors for.
                if (lstCategory.SelectedItem.Value == "")
                {
                    chkLstCompetition.Items.Clear();
                    chkLstCompetition.DataSource = null;
                    chkLstCompetition.DataBind();
                }
                PnlCompetitionBrands.Visible = true;
            }
            else
            {
                PnlCompetitionBrands.Visible = false;
            }
        }

        private void BindBrandsAccordingtoCategories(string SelectedCategory)
        {
            DataTable dt = Calletor.RfController.GetCompetitionBrands_CategoryName(SelectedCategory);
            // Lists are rebound only when the lookup returns rows; with no rows they keep the
            // items from an earlier category.
            if (dt.Rows.Count > 0)
            {
                chkLstCompetition.DataSource = dt;
                chkLstCompetition.DataBind();
            }

            DataTable dtAdvertisers = RfController.GetCompetitionAdvertisers_CategoryName(SelectedCategory);
            if (dtAdvertisers.Rows.Count > 0)
            {
                ChkAdvertiserList.DataSource = dtAdvertisers;
                ChkAdvertiserList.DataBind();
            }
        }

        /// <summary>
        /// Ticking "all competition" hides the advertiser list and clears its selection, so only
        /// one kind of competitor choice reaches the search.
        /// </summary>
        protected void chkCompetition_CheckedChanged(object sender, EventArgs e)
        {
            divAdvertisersList.Visible = false;
            for (int i = 0; i < ChkAdvertiserList.Items.Count; i++)
            {
                ChkAdvertiserList.Items[i].Selected = false;
            }

            // When the advertiser option was already on, it is switched off with a message instead
            // of toggling the competition list.
            if (chkAdvertiser.Checked)
            {
                lblErrorMsg.Visible = true;
                lblErrorMsg.Text = "Only one choice can be made at a time.";
                chkAdvertiser.Checked = false;
            }
            else
            {
                // The competition list stays hidden while "all competition" is ticked, since every
                // item is taken anyway.
                if (chkCompetition.Checked)
                    divCompetition.Visible = false;
                else
                    divCompetition.Visible = true;
            }
        }


        /// <summary>
        /// Mirrors chkCompetition_CheckedChanged for the advertiser option: it hides and clears the
        /// competition list and switches the other option off if it was on.
        /// </summary>
        protected void chkAdvertiser_CheckedChanged(object sender, EventArgs e)
        {
            divCompetition.Visible = false;
            divCompetition.Visible = false;
            for (int i = 0; i < chkLstCompetition.Items.Count; i++)
            {
                chkLstCompetition.Items[i].Selected = false;
            }

            if (chkCompetition.Checked)
            {
                lblErrorMsg.Visible = true;
                lblErrorMsg.Text = "Only one choice can be made at a time.";
                chkCompetition.Checked = false;
            }
            else
            {
                // Unlike the competition handler, this branch also hides an earlier "one choice"
                // message.
                lblErrorMsg.Visible = false;
                if (chkAdvertiser.Checked)
                    divAdvertisersList.Visible = false;
                else
                    divAdvertisersList.Visible = true;
            }
        }
    }
}
