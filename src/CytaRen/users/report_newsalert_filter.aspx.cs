/*
 * Drives a search form for news alerts. The first load checks the session, marks the dates that
 * have alerts on the start and end calendars, fills the media type and advertiser lists, and may
 * preselect a media type from the Code query value. Changing the media type refills the media
 * checklist and the advertisers, while the All Media checkbox shows or hides that checklist inside
 * its update panel. The search button collects the form values into page fields and redirects to
 * All-newsAlertSearch.aspx with them in the query string, and a static web method serves product
 * autocomplete from a per-user cached lookup data set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;
using AjaxControlToolkit;
using Telerik.Web.UI;
using Calletor;
using SubSonic;
using System.Web.Services;

namespace CytaRen.Users
{
    public partial class report_newsalert_filter : System.Web.UI.Page
    {
        /// <summary>
        /// These fields start fresh on every request, because a new page instance serves each one.
        /// btnSearch_Click fills and reads them in the same request, building AdvertiserName,
        /// AdvertiserMake and mediaCodes by appending to their empty starting values.
        /// </summary>
        DateTime sDate = DateTime.MinValue;
        DateTime eDate = DateTime.MinValue;
        int mediaTypeCode = 0;
        string mediaCodes = "";
        string mediaTypeName = "";
        string AdvertiserName = "";
        string AdvertiserMake = "";
        string NewsTitle = "";
        string Calification = "";
        string reportUrl = "";
        bool TitleNews, Summary, Text;
        protected void Page_Load(object sender, EventArgs e)
        {
            // All three session values must be present, since Session CompanyCode is later
            // converted to an int for the advertiser lookup. Response.Redirect with one argument
            // ends the response, so nothing below runs for a signed-out user.
            if (Session["UserID"] == null || Session["Company"] == null || Session["CompanyCode"] == null)
                Response.Redirect("../logout.aspx");

            // Lists and calendar days are built only on the first load; postbacks do not rebuild
            // them, so the user's selections are kept.
            if (!IsPostBack)
            {
                CytaRen.Common.Utility.AddDateControlToPage(Page);
                SetCalendarDates();
                FillMediaTypes();
                FillAdvertisers();
                // FillMediaTypes must have run first, because setting SelectedValue needs a
                // matching item. For example, Code=Radio selects value 3 and stores Radio in a
                // cookie named Code for one day. Code=All selects the - ALL - item and stores
                // media instead, and any other value leaves the list as bound and sets no cookie.
                if (!string.IsNullOrEmpty(Request.QueryString["Code"]))
                {
                    switch (Request.QueryString["Code"].ToString())
                    {
                        case "Tv":
                            lstNewsMediaType.SelectedValue = "1";
                            Response.Cookies["Code"].Value = Request.QueryString["Code"].ToString();
                            Response.Cookies["Code"].Expires = System.DateTime.Now.AddDays(1);
                            break;
                        case "Radio":
                            lstNewsMediaType.SelectedValue = "3";
                            Response.Cookies["Code"].Value = Request.QueryString["Code"].ToString();
                            Response.Cookies["Code"].Expires = System.DateTime.Now.AddDays(1);
                            break;
                        case "Press":
                            lstNewsMediaType.SelectedValue = "6";
                            Response.Cookies["Code"].Value = Request.QueryString["Code"].ToString();
                            Response.Cookies["Code"].Expires = System.DateTime.Now.AddDays(1);
                            break;
                        case "Internet":
                            lstNewsMediaType.SelectedValue = "9";
                            Response.Cookies["Code"].Value = Request.QueryString["Code"].ToString();
                            Response.Cookies["Code"].Expires = System.DateTime.Now.AddDays(1);
                            break;
                        case "All":
                            lstNewsMediaType.SelectedValue = "0";
                            Response.Cookies["Code"].Value = "media";
                            Response.Cookies["Code"].Expires = System.DateTime.Now.AddDays(1);
                            break;

                    }
                }
            }
        }

        /// <summary>
        /// Reads each distinct RFDate from the news alert table and adds it as a selectable
        /// powder-blue special day on both calendars, so the user can see which dates have alerts.
        /// Each calendar gets its own RadCalendarDay object for the same date.
        /// </summary>
        private void SetCalendarDates()
        {
            // Highlight the dates of the news alert
            DataTable news = ReadOnlyRecord<TblNewsAlert>.Query().DISTINCT().SetSelectList("RFDate").ExecuteDataSet().Tables[0];
            foreach (DataRow row in news.Rows)
            {
                RadCalendarDay dayS = new RadCalendarDay(calS);
                dayS.Date = CytaRen.Common.Utility.ToDateTime(row["RFDate"]);
                dayS.IsDisabled = false;
                dayS.IsSelectable = true;
                dayS.ItemStyle.BackColor = System.Drawing.Color.PowderBlue;
                dayS.ItemStyle.ForeColor = System.Drawing.Color.White;
                calS.SpecialDays.Add(dayS);
                RadCalendarDay dayE = new RadCalendarDay(calE);
                dayE.Date = CytaRen.Common.Utility.ToDateTime(row["RFDate"]);
                dayE.IsDisabled = false;
                dayE.IsSelectable = true;
                dayE.ItemStyle.BackColor = System.Drawing.Color.PowderBlue;
                dayE.ItemStyle.ForeColor = System.Drawing.Color.White;
                calE.SpecialDays.Add(dayE);
            }
        }

        #region - Lookups ---

        /// <summary>
        /// Returns the lookup tables for the current user, cached under dsLookUpByUser_NC_ followed
        /// by the user ID, so user 42 uses dsLookUpByUser_NC_42. A cached copy expires 60 minutes
        /// after it was stored, however often it is used. The stored procedure's results are
        /// renamed by position before caching, so the procedure must return at least ten tables in
        /// this order, and callers such as AutoComplete_FillProduct can then find them by name.
        /// </summary>
        private static DataSet GetLookupDataSet()
        {
            DataSet retValue;

            #region - Checking Cache
            if (HttpContext.Current.Cache["dsLookUpByUser_NC_" + CytaRen.Common.AppUser.CurrUserID.ToString()] == null)
            {
                //-- fetch the data 
                retValue = Calletor.SPs.GetLookupTables(CytaRen.Common.AppUser.CurrUserID, "NC").GetDataSet();
                retValue.Tables[0].TableName = "MediaType";
                retValue.Tables[1].TableName = "Media";
                retValue.Tables[2].TableName = "Agency";
                retValue.Tables[3].TableName = "Advertiser";
                retValue.Tables[4].TableName = "Brand";
                retValue.Tables[5].TableName = "Sector";
                retValue.Tables[6].TableName = "SubSector";
                retValue.Tables[7].TableName = "Category";
                retValue.Tables[8].TableName = "Product";
                retValue.Tables[9].TableName = "ProdVersion";

                //-- cache it 
                HttpContext.Current.Cache.Insert("dsLookUpByUser_NC_" + CytaRen.Common.AppUser.CurrUserID.ToString(), retValue, null, System.DateTime.Now.AddMinutes(60), System.Web.Caching.Cache.NoSlidingExpiration);
            }
            else
                retValue = (DataSet)HttpContext.Current.Cache["dsLookUpByUser_NC_" + CytaRen.Common.AppUser.CurrUserID.ToString()];
            #endregion

            return retValue;
        }
        #endregion

        #region - Fill Medias -
        /// <summary>
        /// Binds the media types, then puts - ALL - with value 0 at the top; Page_Load and
        /// btnSearch_Click both treat value 0 as every media type.
        /// </summary>
        private void FillMediaTypes()
        {
            CytaRen.Common.ReportFuncs objRpt = new CytaRen.Common.ReportFuncs();
            DataTable MediaTypeList = objRpt.GETMediaTypeNameFORNewsAlert();
            lstNewsMediaType.DataSource = MediaTypeList;
            lstNewsMediaType.DataBind();
            lstNewsMediaType.Items.Insert(0, new ListItem("- ALL -", "0"));
        }
        /// <summary>
        /// Replaces the media checklist with the media of the given type, so any checks made before
        /// are lost along with the old items.
        /// </summary>
        private void FillMedia(int MediaTypeCode)
        {
            CytaRen.Common.ReportFuncs objMedia = new CytaRen.Common.ReportFuncs();
            DataTable MediaList = objMedia.GETMediaNameFORNewsAlert(MediaTypeCode);
            lstMedia.DataSource = MediaList;
            lstMedia.DataBind();
        }

        #region - Media Types -
        /// <summary>
        /// For a chosen media type, refills the media checklist, turns All Media on and calls its
        /// handler directly, because setting Checked in code does not raise the changed event. It
        /// then rebinds the advertiser list.
        /// </summary>
        protected void lstNewsMediaType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstNewsMediaType.SelectedItem.Text != "-ALL-")
            {
                FillMedia(CytaRen.Common.Utility.ToInt(lstNewsMediaType.SelectedValue));

                if (!chkAllMedia.Checked)
                    chkAllMedia.Checked = true;

                chkAllMedia_Changed(sender, e);
                FillAdvertisers();
            }
        }

        /// <summary>
        /// The media checklist is shown only while All Media is unchecked; Update then refreshes
        /// that panel's area in the browser during a partial postback.
        /// </summary>
        protected void chkAllMedia_Changed(object sender, EventArgs e)
        {
            if (!chkAllMedia.Checked)
                panelMediaList.Visible = true;
            else
                panelMediaList.Visible = false;
            pnlUpdate_Media.Update();
        }

        /// <summary>
        /// Keeps the first row for each distinct value in colName and removes the later ones,
        /// changing and returning the same table; for values A, B, A the third row goes, and DBNull
        /// values count as one value. Rows are only collected inside the loop and removed after it,
        /// because removing from Rows while enumerating it would throw.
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

            return dTable;
        }
        #endregion
        #endregion

        #region - Advertisers -
        /// <summary>
        /// Lists the advertisers for the company in Session CompanyCode, topped by - ALL - with
        /// value 0, which btnSearch_Click expands into every advertiser.
        /// </summary>
        private void FillAdvertisers()
        {
            CytaRen.Common.ReportFuncs objAdvertiser = new CytaRen.Common.ReportFuncs();
            DataTable AdvertiserList = objAdvertiser.GETAdvertiserFORNewsAlert(Convert.ToInt32(Session["CompanyCode"]));
            lstAdvertiser.DataSource = AdvertiserList;
            lstAdvertiser.DataBind();
            lstAdvertiser.Items.Insert(0, new ListItem("- ALL -", "0"));
        }

        /// <summary>
        /// The autocomplete extender calls this from the browser with the typed prefix, the number
        /// of items wanted and a brand ID as context key. It filters the cached Product lookup
        /// table with a DataTable.Select expression, keeping rows of media type NS whose
        /// ProductName starts with the prefix. A BrandID condition is added only when contextKey is
        /// not empty or 0 and parses to a number.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string[] AutoComplete_FillProduct(String prefixText, int count, string contextKey)
        {
            string _filterExp = "1=1 ";
            _filterExp = _filterExp + " AND MediaType='NS' AND ProductName LIKE '" + EscapeFilterLikeValue(prefixText) + "%'";
            int brandID;
            if (contextKey != null && contextKey != "" && contextKey != "0" && int.TryParse(contextKey, out brandID))
            {
                _filterExp = _filterExp + " AND BrandID = " + brandID;
            }

            // A count of 0 falls back to 10 suggestions.
            if (count == 0)
            {
                count = 10;
            }

            List<string> items = new List<string>(count);

            DataTable dtbl = GetLookupDataSet().Tables["Product"];
            // Select runs in memory on the cached table, not on the database.
            DataRow[] listRows = dtbl.Select(_filterExp);

            // Loop through the filtered rows and add the ProductName value to the completion list.
            int i = 0;
            foreach (DataRow row in listRows)
            {
                items.Add(AutoCompleteExtender.CreateAutoCompleteItem(row["ProductName"].ToString(), row["ProductID"].ToString()));
                // Stops once count items are added: for count 10 and 25 matches, 10 come back,
                // each pairing ProductName as text with ProductID as value.
                if (++i >= count)
                    break;
            }

            return items.ToArray();
        }

        /// <summary>
        /// Escapes text for a LIKE pattern in a DataTable filter expression. The wildcards * and %
        /// and the brackets are wrapped in brackets so they match literally, and a single quote is
        /// doubled so it cannot end the string literal. For example, 50% o'clock becomes 50[%]
        /// o''clock, and null gives an empty string, which then matches any product name.
        /// </summary>
        private static string EscapeFilterLikeValue(string value)
        {
            if (value == null)
                return "";

            System.Text.StringBuilder escaped = new System.Text.StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    escaped.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    escaped.Append("''");
                else
                    escaped.Append(c);
            }
            return escaped.ToString();
        }
        #endregion

        #region - Search -
        /// <summary>
        /// Builds the report query string and redirects; if either date is missing the user gets a
        /// browser alert instead.
        /// </summary>
        protected void btnSearch_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            // Round-tripping through ToShortDateString keeps only the date part of each selection.
            bool xStart = DateTime.TryParse(calS.SelectedDate.ToShortDateString(), out sDate);
            bool xEnd = DateTime.TryParse(calE.SelectedDate.ToShortDateString(), out eDate);
            // Any date before 2000-01-01, including DateTime.MinValue, is raised to 2000-01-01,
            // and the check below then treats that value as no date chosen.
            if (sDate < CytaRen.Common.Utility.ToDateTime("01/01/2000"))
                sDate = CytaRen.Common.Utility.ToDateTime("01/01/2000");
            if (eDate < CytaRen.Common.Utility.ToDateTime("01/01/2000"))
                eDate = CytaRen.Common.Utility.ToDateTime("01/01/2000");
            if (sDate != new DateTime(2000, 1, 1) && eDate != new DateTime(2000, 1, 1))
            {

                // Media type value 0 means all types and is sent as an empty name; otherwise the
                // item's text is sent.
                if (CytaRen.Common.Utility.ToStr(lstNewsMediaType.SelectedValue) == "0")
                    mediaTypeName = "";
                else
                    mediaTypeName = CytaRen.Common.Utility.ToStr(lstNewsMediaType.SelectedItem.Text);
                #region - AdvertiserName -
                CytaRen.Common.ReportFuncs objRpt = new CytaRen.Common.ReportFuncs();
                // With - ALL - selected, the advertiser list is fetched again and joined two ways:
                // for advertisers A and B, AdvertiserName becomes A,B and AdvertiserMake becomes
                // 'A','B'. With no advertisers, AdvertiserName stays empty and AdvertiserMake is a
                // pair of single quotes.
                if (CytaRen.Common.Utility.ToStr(lstAdvertiser.SelectedValue) == "0")
                {
                    DataTable AdvertiserList = objRpt.GETAdvertiserFORNewsAlert(Convert.ToInt32(Session["CompanyCode"]));
                    if (AdvertiserList.Rows.Count != 0)
                    {
                        for (int i = 1; i <= AdvertiserList.Rows.Count; i++)
                        {
                            AdvertiserName = AdvertiserName + AdvertiserList.Rows[i - 1]["AdvertiserName"] + ",";
                            AdvertiserMake = AdvertiserMake + "'" + AdvertiserList.Rows[i - 1]["AdvertiserName"] + "',";
                        }
                        AdvertiserName = AdvertiserName.ToString().TrimEnd(',');
                        AdvertiserMake = AdvertiserMake.ToString().TrimEnd(',');
                    }
                    else
                        AdvertiserMake = "''";
                }
                else
                {
                    // A single advertiser is sent as its text, plain in AdvertiserName and wrapped
                    // in single quotes in AdvertiserMake.
                    AdvertiserName = CytaRen.Common.Utility.ToStr(lstAdvertiser.SelectedItem.Text);
                    AdvertiserMake = "'" + CytaRen.Common.Utility.ToStr(lstAdvertiser.SelectedItem.Text) + "'";
                }

                #endregion

                NewsTitle = CytaRen.Common.Utility.ToStr(txtNewsTitle.Text);
                // As with media type, news type value 0 sends an empty Calification.
                if (CytaRen.Common.Utility.ToStr(lstNewsType.SelectedValue) == "0")
                    Calification = "";
                else
                    Calification = CytaRen.Common.Utility.ToStr(lstNewsType.SelectedItem.Text);
                reportUrl = "All-newsAlertSearch.aspx";
                TitleNews = chkTitle.Checked;
                Summary = chkSummary.Checked;
                Text = chkText.Checked;
                #region - MediaCode -
                // Media codes are gathered only when one media type was chosen, so checked items 2
                // and 5 give 2,5; for all types, or with nothing checked, mediaCodes stays empty.
                if (mediaTypeName != "")
                {
                    foreach (ListItem li in lstMedia.Items)
                    {
                        if (li.Selected)
                            mediaCodes = mediaCodes + li.Value + ",";
                    }
                    mediaCodes = mediaCodes.TrimEnd(',');
                }
                else
                    mediaCodes = "";
                #endregion

                // Slashes in the dates are replaced with underscores, so 3/5/2024 becomes
                // 3_5_2024. The receiving page must reverse this. UrlPathEncode does not encode
                // '&' or '=', so free-text values such as the title are query-encoded one by one.
                Response.Redirect(Server.UrlPathEncode(string.Format(reportUrl + "?sd={0}&title={1}&Advertiser={2}&Calification={3}&NewsType={4}&ed={5}&TitleNews={6}&Summary={7}&Text={8}&mediaCode={9}&AdvertiserMake={10}",
                                                                            sDate.ToShortDateString().Replace("/", "_"),
                                                                            Server.UrlEncode(NewsTitle),
                                                                              Server.UrlEncode(AdvertiserName),
                                                                              Server.UrlEncode(Calification),
                                                                              Server.UrlEncode(mediaTypeName),
                                                                            eDate.ToShortDateString().Replace("/", "_"),
                                                                            TitleNews.ToString(),
                                                                            Summary.ToString(),
                                                                            Text.ToString(),
                                                                              Server.UrlEncode(mediaCodes),
                                                                              Server.UrlEncode(AdvertiserMake))));
            }
            else
            {
                // The alert runs when the page next renders. Registering through ScriptManager
                // also works during a partial postback, and the true argument adds the script
                // tags.
                string msg2 = "alert(\"Please select date first!\");";
                ScriptManager.RegisterStartupScript(this, GetType(), "ServerControlScript", msg2, true);
            }
        }
        #endregion
    }
}
