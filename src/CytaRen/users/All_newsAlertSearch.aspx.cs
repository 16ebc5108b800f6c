/*
 * On first load this search results page reads filter values from the query string, binds the
 * matching news alerts to RadListView1 and a summary chart, and stores every filter in ViewState.
 * The sort dropdown handler reruns the same stored procedure from those ViewState values with a
 * sort key. The comment handler, the share-by-email handler and the GetNames page method each act
 * on one news item by ID. The fields hold filters only during the first load, since they start
 * empty on every request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Calletor;
using System.Data;
using Calletor.MumsQuery;
using System.Drawing;
using System.Configuration;
using Telerik.Web.UI;
using CytaRen.Common;
using SubSonic;
using System.Transactions;
using System.Net.Mail;
using System.Web.Services;

namespace CytaRen.Users
{
    public partial class All_newsAlertSearch : System.Web.UI.Page
    {
        /// <summary>
        /// These hold the filter values for one request. They reset to empty on each postback, so
        /// the handlers read the ViewState copies instead.
        /// </summary>
        string mediaTypeName = "";
        string sDate = "";
        string eDate = "";
        string AdvertiserMake = "";
        string AdvertiserName = "";
        string NewsTitle = "";
        string Calification = "";
        string TitleNews = "";
        string Summary = "";
        string Text = "";
        string mediaCode = "";

        /// <summary>
        /// These are read once, when the type is first used, and shared by all requests. AdminEmail
        /// becomes the sender address of shared links.
        /// </summary>
        private static string AppName = System.Configuration.ConfigurationManager.AppSettings["AppName"].ToString();
        private static string AdminEmail = System.Configuration.ConfigurationManager.AppSettings["AdminEmail"].ToString();
        protected void Page_Load(object sender, EventArgs e)
        {

            if (!IsPostBack)
            {
                // The query string must carry sd and the request must carry a Code cookie, since
                // both are read without null checks. An empty sd leaves the list and chart
                // unbound.
                if (Request.QueryString["sd"].ToString() != "")
                {

                    if (Request.Cookies["Code"].Value != "media")
                    {
                        // The cookie value picks the header image, so a Code of "tv" gives
                        // ../images/tv-head.jpg.
                        imgHead.ImageUrl = "../images/" + Request.Cookies["Code"].Value + "-head.jpg";
                    }
                    else
                    {
                        imgHead.ImageUrl = "../images/media-head.jpg";
                    }

                    // Underscores in the date values are turned into slashes before being passed
                    // on, and each part keeps its order.
                    sDate = Utility.GetRequestedVal("sd", "01_01_2000").Replace("_", "/");
                    // Each filter is copied into ViewState right after it is read, so the sort
                    // handler can rerun the same search on postback.
                    this.ViewState["sDate"] = sDate;
                    eDate = Utility.GetRequestedVal("ed", "01_01_2000").Replace("_", "/");
                    this.ViewState["eDate"] = eDate;
                    mediaTypeName = Utility.GetRequestedVal("NewsType", "");
                    this.ViewState["mediaTypeName"] = mediaTypeName;
                    AdvertiserMake =  Utility.GetRequestedVal("AdvertiserMake", "");
                    this.ViewState["AdvertiserMake"] = AdvertiserMake;
                    AdvertiserName = Utility.GetRequestedVal("Advertiser", "");
                    this.ViewState["AdvertiserName"] = AdvertiserName;
                    NewsTitle = Utility.GetRequestedVal("title", "");
                    this.ViewState["NewsTitle"] = NewsTitle;
                    Calification = Utility.GetRequestedVal("Calification", "");
                    this.ViewState["Calification"] = Calification;
                    TitleNews = Utility.GetRequestedVal("TitleNews", "");
                    this.ViewState["TitleNews"] = TitleNews;
                    Summary = Utility.GetRequestedVal("Summary", "");
                    this.ViewState["Summary"] = Summary;
                    Text = Utility.GetRequestedVal("Text", "");
                    this.ViewState["Text"] = Text;
                    mediaCode = Utility.GetRequestedVal("mediaCode", "");
                    this.ViewState["mediaCode"] = mediaCode;
                    // Only the third result set, Tables[2], holds the list rows. The argument
                    // order must match the procedure's parameters, with AdvertiserMake last.
                    DataTable dt = Calletor.SPs.GetReportNewsAlertAfterFilter(sDate, eDate, mediaTypeName, AdvertiserName, NewsTitle, Calification, TitleNews, Summary, Text, mediaCode, AdvertiserMake).GetDataSet().Tables[2];
                    RadListView1.DataSource = dt;
                    RadListView1.DataBind();

                     // BindChart reads the fields that were just set, so it has to run here, after
                     // they are filled.
                     BindChart();
                }


            }
        }

        // view the records in the graph

        public void BindChart()
        {
            // This builds the same three-bar chart as the graph page, from ReportFuncs with the
            // current filter fields. It expects rows 0 to 2 and colors them green, red and blue in
            // order.
            Color[] colorsArray1 = new Color[] 
                {
                      Color.Green,
                      Color.Red,
                      Color.Blue
                };
            Color[] colorsArray = colorsArray1;


            ReportFuncs rf = new ReportFuncs();
            DataTable dt = rf.GetReportAll_NewsAlertChartAfterFilter(sDate, eDate, mediaTypeName, AdvertiserName, NewsTitle, Calification, TitleNews, Summary, Text, mediaCode, AdvertiserMake);
            this.ViewState["dvSummaryNewsAlertChart"] = dt;

            ChartAvenueReport.DataSource = dt;
            ChartAvenueReport.DataBind();

            // The chart is hidden when all three counts in column 1 are "0", and setup continues
            // either way.
            if (dt.Rows[0][1].ToString() == "0" && dt.Rows[1][1].ToString() == "0" && dt.Rows[2][1].ToString() == "0")
                {
                    ChartAvenueReport.Visible = false;
                }
            ChartAvenueReport.PlotArea.XAxis.AxisLabel.Visible = false;

            int cnt = 0;
            ChartAvenueReport.PlotArea.XAxis.AutoScale = false;
            // The three axis slots, 1 to 3, receive the row values as labels below.
            ChartAvenueReport.PlotArea.XAxis.AddRange(1, 3, 1);


            foreach (Telerik.Charting.ChartSeriesItem serie in ChartAvenueReport.Series[0].Items)
            {
                serie.Appearance.FillStyle.MainColor = colorsArray[cnt++];
            }
            ChartAvenueReport.PlotArea.XAxis[0].TextBlock.Text = dt.Rows[0][1].ToString();
            ChartAvenueReport.PlotArea.XAxis[1].TextBlock.Text = dt.Rows[1][1].ToString();
            ChartAvenueReport.PlotArea.XAxis[2].TextBlock.Text = dt.Rows[2][1].ToString();

            ChartAvenueReport.Skin = "LightGreen";
        }

        // TV Video
        public bool ifTrue(object val)
        {
            // Returns true only when the value's text is exactly "TV". The comparison is
            // case-sensitive, so "tv" or null gives false.
            if ((val != null) && (val.ToString().Equals("TV")))
            {
                return true;

            }
            else
            {
                return false;
            }
        }

        // Press Video
        public bool ifPreshTrue(object val)
        {
            // This is the same test as ifTrue, using "Press". The helpers below match "Radio" and
            // "Internet" the same way.
            if ((val != null) && (val.ToString().Equals("Press")))
            {
                return true;
            }
            return false;
        }

        // Radio Video
        public bool ifRadioTrue(object val)
        {
            if ((val != null) && (val.ToString().Equals("Radio")))
            {
                return true;
            }
            return false;
        }

        // Internet Video
        public bool ifInternetTrue(object val)
        {
            if ((val != null) && (val.ToString().Equals("Internet")))
            {
                return true;
            }
            return false;
        }

        #region Send Email
        // Botton to Search SendMail
        protected void btnSearch_click(object sender, EventArgs e)
        {            
            // Both values come from page controls. The recipient text may hold several
            // comma-separated addresses, and hdnID holds the news item to share.
            this.SendMail(txtSendEmail.Text.ToString(), hdnID.Value.ToString());  
        }  

        #endregion

        #region Sort by This option

        protected void ddlSortNews_SelectedIndexChanged(object sender, EventArgs e)
        {    
            // The option's display text, not its value, picks the sort key.
            string mediaTypeIndex = ddlSortNews.SelectedItem.Text;

            DataTable dtSortByNews = null;

            switch (mediaTypeIndex)
            {

                case ("Media Type"):
                    // The sort key goes in the slot that the first load filled with the NewsType
                    // value. All other filters come back from ViewState.
                    dtSortByNews = Calletor.SPs.GetReportNewsAlertAfterFilter(this.ViewState["sDate"].ToString(), this.ViewState["eDate"].ToString(),"MediaType", this.ViewState["AdvertiserName"].ToString(), this.ViewState["NewsTitle"].ToString(), this.ViewState["Calification"].ToString(), this.ViewState["TitleNews"].ToString(), this.ViewState["Summary"].ToString(), this.ViewState["Text"].ToString(), this.ViewState["mediaCode"].ToString(), this.ViewState["AdvertiserMake"].ToString()).GetDataSet().Tables[2];
                    break;

                case ("Title"):
                    dtSortByNews = Calletor.SPs.GetReportNewsAlertAfterFilter(this.ViewState["sDate"].ToString(), this.ViewState["eDate"].ToString(), "Title", this.ViewState["AdvertiserName"].ToString(), this.ViewState["NewsTitle"].ToString(), this.ViewState["Calification"].ToString(), this.ViewState["TitleNews"].ToString(), this.ViewState["Summary"].ToString(), this.ViewState["Text"].ToString(), this.ViewState["mediaCode"].ToString(), this.ViewState["AdvertiserMake"].ToString()).GetDataSet().Tables[2];
                    break;

                case ("Chronological"):
                    dtSortByNews = Calletor.SPs.GetReportNewsAlertAfterFilter(this.ViewState["sDate"].ToString(), this.ViewState["eDate"].ToString(), "Chronological", this.ViewState["AdvertiserName"].ToString(), this.ViewState["NewsTitle"].ToString(), this.ViewState["Calification"].ToString(), this.ViewState["TitleNews"].ToString(), this.ViewState["Summary"].ToString(), this.ViewState["Text"].ToString(), this.ViewState["mediaCode"].ToString(), this.ViewState["AdvertiserMake"].ToString()).GetDataSet().Tables[2];
                    break;

                case ("Most Recent"):
                    // The display text "Most Recent" maps to the key "MostRecent", without the
                    // space.
                    dtSortByNews = Calletor.SPs.GetReportNewsAlertAfterFilter(this.ViewState["sDate"].ToString(), this.ViewState["eDate"].ToString(), "MostRecent", this.ViewState["AdvertiserName"].ToString(), this.ViewState["NewsTitle"].ToString(), this.ViewState["Calification"].ToString(), this.ViewState["TitleNews"].ToString(), this.ViewState["Summary"].ToString(), this.ViewState["Text"].ToString(), this.ViewState["mediaCode"].ToString(), this.ViewState["AdvertiserMake"].ToString()).GetDataSet().Tables[2];
                    break;
            }

            // With zero rows the list keeps its earlier binding and lblNoRecord is left unchanged.
            if (dtSortByNews.Rows.Count > 0)
            {        
                RadListView1.DataSource = dtSortByNews;
                RadListView1.DataBind();
    
                lblNoRecord.Visible = false;
    
    
    
            }

        }

        #endregion


        #region AddComment
        protected void btnComment_click(object sender, EventArgs e)
        {

            // Suppress runs the save outside any ambient transaction. The read-uncommitted level
            // and two-minute timeout are set on the options, and Complete marks the scope done
            // only after Save returns.
            using (TransactionScope ts = new TransactionScope(TransactionScopeOption.Suppress, new TransactionOptions
            {
                IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted,
                Timeout = new TimeSpan(0, 2, 0)
            }))
            {
                // SubSonic shares this one connection, opened from the DBCalletor connection
                // string, with the data calls inside the block.
                using (SharedDbConnectionScope scope = new SharedDbConnectionScope(ConfigurationManager.ConnectionStrings["DBCalletor"].ToString()))
                {
                    try
                    {
                        TblComment tblObj = new TblComment();
                        // hdnComentID must hold an integer news ID. A non-numeric value throws
                        // here and lands in the catch, so nothing is saved.
                        tblObj.NewsID = Convert.ToInt32(hdnComentID.Value);
                        tblObj.Comments = txtComent.Text;
                        tblObj.RFDate = DateTime.Now;
                        tblObj.UserID = Convert.ToInt32(Session["UserID"]);
                        tblObj.Save();

                        ts.Complete();
                        // The text box is cleared only after a successful save, so on failure the
                        // user's text stays in place.
                        txtComent.Text = string.Empty;

                    }
                    catch (Exception ex)
                    {
                        ts.Dispose();
                        scope.Dispose();
                        // Failures reuse lblNoRecord to show the error text.
                        lblNoRecord.Visible = true;
                        lblNoRecord.Text = "The comment could not be saved";
                    }
                }
            }

        }
        #endregion

        private void SendMail(string Users, string ID)
        {
            string Subject = "";
            string Body = "";
            string SMTPHost = "";
            string SMTPPort = "";
            string SMTPSSL = "";
            string MailFromAlt = "";

            // The HTML body holds the sender's Session Name and a ShareNews link whose Code is the
            // URL-encoded ID, so characters such as & in the ID cannot break the query string.
            Body = @"Estimado Usuario,<br/><br/><br>"
                  + Session["Name"].ToString() + @" ha querido compartir este link con usted por favor presione debajo para acceder:<br/><br/><br/>"
                  + @"<a href='" + Utility.AppPath + @"/ShareNews.aspx?Code=" + HttpUtility.UrlEncode(ID) + @"'>" + Utility.AppPath + @"/ShareNews.aspx</a>";

            Subject = "Estimado Usuario";

            string To = Users;
            SMTPHost = ConfigurationManager.AppSettings["SMTPHost"].ToString();
            SMTPPort = ConfigurationManager.AppSettings["SMTPPort"].ToString();
            SMTPSSL = ConfigurationManager.AppSettings["SMTPSSL"].ToString();
            MailFromAlt = AdminEmail;

            MailMessage xMsg = new MailMessage();
            xMsg.From = new MailAddress(MailFromAlt);
            // Comma lists are split and empty parts are skipped, so a list with a doubled or
            // trailing comma still yields one recipient per non-empty part.
            if (To.Contains(","))
            {
                string[] xReceipientList = To.Split(',');
                for (int i = 0; i < xReceipientList.Length; i++)
                {
                    if (xReceipientList[i] == "," || xReceipientList[i] == "")
                    {
                        // do nothing
                    }
                    else
                    {
                        xMsg.To.Add(new MailAddress(xReceipientList[i].Replace(",", "")));
                    }
                }
            }
            else
            {
                xMsg.To.Add(new MailAddress(To));
            }

            xMsg.Subject = Subject;
            xMsg.Body = Body;
            xMsg.IsBodyHtml = true;

            // The port setting must parse as an integer. SSL is turned on only when SMTPSSL is
            // exactly "true", so "True" leaves it off.
            SmtpClient xEmailClient = new SmtpClient(SMTPHost, Convert.ToInt32(SMTPPort));
            xEmailClient.DeliveryMethod = SmtpDeliveryMethod.Network;
            if (SMTPSSL == "true")
                xEmailClient.EnableSsl = true;
            try
            {
                xEmailClient.Send(xMsg);
            }
            catch (Exception ex)
            {
                // Send failures are rethrown with the SMTP message in the text, so the caller sees
                // why delivery failed.
                throw new Exception("Email not sent | Reason: [" + ex.Message + "]");
            }
        }

        #region Data Import From Database

        /// <summary>
        /// This is a static page method, so it cannot touch page controls or fields. It maps each
        /// comment row for news IDN to a Bind with all five fields as strings, and an empty result
        /// gives an empty array.
        /// </summary>
        [WebMethod]
        public static Bind[] GetNames(string IDN)
        {

            DataTable dt = Calletor.SPs.getReportComment(IDN.ToString()).GetDataSet().Tables[0];


            List<Bind> List = new List<Bind>();
            Bind bind;
            foreach (DataRow row in dt.Rows)
            {
                bind = new Bind();

                bind.ID = row["ID"].ToString();
                bind.Comments = row["Comments"].ToString();
                bind.NewsID = row["NewsID"].ToString();
                bind.RFDate = row["RFDate"].ToString();
                bind.UserID = row["UserID"].ToString();
                List.Add(bind);

            }

            return List.ToArray();
        }
        #endregion

    }
}
