/*
 * Shows the company's latest news alerts with the same chart, sorting, commenting and email
 * sharing as All_NewsAlertToday. Its queries, SPs.NewaAlertLast and SPs.NewsalertLastCalificacion,
 * take only the company and filter code, with no user id or date. On first load Page_Load takes
 * the code from the query string or from the "Last" cookie, keeps it in ViewState for the sort
 * handler, draws the chart and binds the list. Listed rows are not recorded as pending here. A
 * page-size combo resets paging and rebinds the list, and GetNames serves a news item's comments
 * as Bind objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Calletor;
using SubSonic;
using System.Data;
using System.Transactions;
using Telerik.Charting;
using System.Drawing;
using System.Net.Mail;
using System.Configuration;
using System.Web.Security;
using System.Security.Principal;
using System.Security.Cryptography;
using CytaRen.Common;
    
using Telerik.Web.UI;
using System.Web.Services;

namespace CytaRen.Users
{
    public partial class all_newsalertLast : System.Web.UI.Page
    {


        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request; postbacks rely on ViewState["code"] stored below.
            if (!IsPostBack)
            {
                if (!string.IsNullOrEmpty(Request.QueryString["code"]))
                {
                    DataTable dt;
                    // Stored so ddlSortNews_SelectedIndexChanged reruns this same filter on a
                    // postback.
                    ViewState["code"] = Request.QueryString["code"].ToString();
                    bindChart(Request.QueryString["code"].ToString());
                    // Here the lowercase literal "last" selects the shared media header; any other
                    // code maps to "../images/" plus the code plus "-head.jpg".
                    if (Request.QueryString["code"].ToString() != "last")
                    {
                        imgHead.ImageUrl = "../images/" + Request.QueryString["code"].ToString() + "-head.jpg";
                    }
                    else
                    { imgHead.ImageUrl = "../images/media-head.jpg"; }
                    
                        // The arguments are the company, the filter code and an empty sort
                        // expression; unlike the today page there is no user or date argument.
                        dt = SPs.NewaAlertLast(Session["Company"].ToString() , Request.QueryString["code"].ToString(),
                        ""
                        ).GetDataSet().Tables[0];

                    if (dt.Rows.Count > 0)
                    {
                        RadListView1.DataSource = dt;
                        RadListView1.DataBind();
                        lblNoRecord.Visible = false;
                    }
                    else 
                    { 
                        // With no rows the list is hidden rather than bound to an empty table, and
                        // the label shows the message.
                        RadListView1.Visible = false;
                        lblNoRecord.Visible = true;
                        lblNoRecord.Text="No Record Found";
                    }
                }
                else
                {
                    string New_code="";
                    // Combines the "Last" cookie's non-empty TV, Press, Radio and Internet values,
                    // in that order, into one comma-separated code; with no cookie the code stays
                    // empty.
                    if (Request.Cookies["Last"] != null && (Request.Cookies["Last"]["TV"] != "" || Request.Cookies["Last"]["Press"] != "" ||
                        Request.Cookies["Last"]["Radio"] != "" || Request.Cookies["Last"]["Internet"] != ""))
                    {
                        if (Request.Cookies["Last"]["TV"] != null && Request.Cookies["Last"]["TV"] != "")
                            New_code = New_code + Request.Cookies["Last"]["TV"] + ",";
                        if (Request.Cookies["Last"]["Press"] != null && Request.Cookies["Last"]["Press"] != "")
                            New_code = New_code + Request.Cookies["Last"]["Press"] + ",";
                        if (Request.Cookies["Last"]["Radio"] != null && Request.Cookies["Last"]["Radio"] != "")
                            New_code = New_code + Request.Cookies["Last"]["Radio"] + ",";
                        // Internet gets no trailing comma, and the TrimEnd below removes the comma
                        // left otherwise; e.g. TV "", Press "2", Radio "", Internet "4" gives
                        // "2,4".
                        if (Request.Cookies["Last"]["Internet"] != null && Request.Cookies["Last"]["Internet"] != "")
                            New_code = New_code + Request.Cookies["Last"]["Internet"] + "";
                    }

                    New_code = New_code.TrimEnd(',');

                    ViewState["code"] = New_code;
                    
                    bindChart(New_code);
                    DataTable dt =
                        SPs.NewaAlertLast(Session["Company"].ToString() ,New_code, ""
                        ).GetDataSet().Tables[0];

                    if (dt.Rows.Count > 0)
                    {
                        RadListView1.DataSource = dt;
                        RadListView1.DataBind();
                        lblNoRecord.Visible = false;
                        // In this branch the header is always the shared media image.
                        imgHead.ImageUrl = "../images/media-head.jpg";
                    }
                    else
                    {
                        RadListView1.Visible = false;
                        lblNoRecord.Visible = true;
                        lblNoRecord.Text = "No Record Found";
                        imgHead.ImageUrl = "../images/media-head.jpg";
                    }
                }
            }
        }

        /// <summary>
        /// Draws the chart for the company and code. The table must have at least three rows, and
        /// column 1 of rows 0 to 2 holds the value for each bar.
        /// </summary>
        public void bindChart(string code)
        {
            Color[] colors = new Color[] { System.Drawing.Color.Green, System.Drawing.Color.Red, System.Drawing.Color.Blue };

            DataTable dt = SPs.NewsalertLastCalificacion(Session["Company"].ToString(), code).GetDataSet().Tables[0];
            ChartAvenueReport.DataSource = dt;
            ChartAvenueReport.DataBind();
            // The chart is hidden only when all three values are the string "0".
            if (dt.Rows[0][1].ToString() == "0" && dt.Rows[1][1].ToString() == "0" && dt.Rows[2][1].ToString() == "0")
            {
                ChartAvenueReport.Visible = false;
            }

            ChartAvenueReport.PlotArea.XAxis.AxisLabel.Visible = false;
            int i = 0;
            ChartAvenueReport.PlotArea.XAxis.AutoScale = false;
            // Fixes the x-axis to positions 1 to 3, so the three axis items labelled below exist.
            ChartAvenueReport.PlotArea.XAxis.AddRange(1, 3, 1);
            foreach (ChartSeriesItem item in ChartAvenueReport.Series[0].Items)
            {
                // Items are coloured green, red and blue in order; the colors array covers three
                // items.
                item.Appearance.FillStyle.MainColor = colors[i++];
            }


            // Axis labels show each bar's raw value text, e.g. "5", "0" and "2".
            ChartAvenueReport.PlotArea.XAxis[0].TextBlock.Text = dt.Rows[0][1].ToString();
            ChartAvenueReport.PlotArea.XAxis[1].TextBlock.Text = dt.Rows[1][1].ToString();
            ChartAvenueReport.PlotArea.XAxis[2].TextBlock.Text = dt.Rows[2][1].ToString();
            ChartAvenueReport.Skin = "LightGreen";
        }

        /// <summary>
        /// Reruns the stored filter with the sort expression mapped from the dropdown's visible
        /// text. An empty result is not rebound, so the list keeps what it showed.
        /// </summary>
        protected void ddlSortNews_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sortitem = ddlSortNews.SelectedItem.Text;

            DataTable dt = null;

            switch (sortitem)
            {
                case "Media Type":
                    dt = SPs.NewaAlertLast(Session["Company"].ToString(), ViewState["code"].ToString(), "MediaTypeName asc").GetDataSet().Tables[0];
                    break;

                case "Title":
                    dt = SPs.NewaAlertLast(Session["Company"].ToString(), ViewState["code"].ToString(), "Title asc").GetDataSet().Tables[0];
                    break;

                case "Chronological":
                    dt = SPs.NewaAlertLast(Session["Company"].ToString(), ViewState["code"].ToString(), "RFdate asc").GetDataSet().Tables[0];
                    break;
                case "Most Recent":
                    dt = SPs.NewaAlertLast(Session["Company"].ToString(), ViewState["code"].ToString(), "RFDate desc").GetDataSet().Tables[0];
                    break;
            }
            if (dt.Rows.Count > 0)
            {
                RadListView1.DataSource = dt;
                RadListView1.DataBind();
                lblNoRecord.Visible = false;
            }
        }


        /// <summary>
        /// Sets the page size from the combo's value, e.g. "20" shows 20 items per page. It returns
        /// to the first page so the current index cannot point past the new last page, then
        /// rebinds. int.Parse throws on a non-numeric value.
        /// </summary>
        protected void cmbPageSize_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            RadListView1.PageSize = int.Parse(e.Value);
            RadListView1.CurrentPageIndex = 0;
            RadListView1.Rebind();
        }

        /// <summary>
        /// Returns true only for a non-null value whose string form is exactly "TV",
        /// case-sensitive. The three methods below do the same for "Press", "Radio" and "Internet".
        /// </summary>
        public Boolean ifTrue(object val)
        {
            return (val != null && val.ToString().Equals("TV"));
        }
        public Boolean ifPreshTrue(object val)
        {
            return (val != null && val.ToString().Equals("Press"));
        }
        public Boolean ifRadioTrue(object val)
        {
            return (val != null && val.ToString().Equals("Radio"));
        }
        public Boolean ifInternetTrue(object val)
        {
            return (val != null && val.ToString().Equals("Internet"));
        }

        /// <summary>
        /// Emails the addresses typed in txtSendEmail a link for the news ID in hdnID.
        /// </summary>
        protected void btnSearch_click(object sender, EventArgs e)
        {
            SendMail(txtSendEmail.Text.ToString(), hdnID.Value.ToString());
        }
        
        /// <summary>
        /// Saves the comment against the news id in hdnComentID, with the server's current time and
        /// the session user. A non-numeric id or a failed save ends in the catch, which shows the
        /// message in lblNoRecord.
        /// </summary>
        protected void btnComment_click(object sender, EventArgs e)
        {
            // Suppress keeps the insert out of any surrounding transaction, and the SubSonic scope
            // inside shares one DBCalletor connection.
            using (TransactionScope tx = new TransactionScope(TransactionScopeOption.Suppress, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted, Timeout = new TimeSpan(0, 2, 0) }))
            {
                using (SharedDbConnectionScope scope = new SharedDbConnectionScope(ConfigurationManager.ConnectionStrings["DBCalletor"].ToString()))
                {
                    try
                    {
                        TblComment nc = new TblComment();
                        nc.NewsID = Convert.ToInt32(hdnComentID.Value);
                        nc.Comments = txtComent.Text;
                        nc.RFDate = DateTime.Now;
                        nc.UserID = Convert.ToInt32(Session["UserID"]);
                        nc.Save();
                        tx.Complete();
                        // Cleared only after a successful save, so failed text stays in the box.
                        txtComent.Text = string.Empty;
                    }
                    catch (Exception ex)
                    {
                        tx.Dispose();
                        scope.Dispose();
                        lblNoRecord.Visible = true;
                        lblNoRecord.Text = "The comment could not be saved";
                    }
                }
            }
        }
        /// <summary>
        /// Read once, when the class is first used; a missing key makes ToString fail during type
        /// initialization.
        /// </summary>
        static string AppName = ConfigurationManager.AppSettings["AppName"].ToString();
        static string AdminEmail = ConfigurationManager.AppSettings["AdminEmail"].ToString();

        private void SendMail(string Users, string ID)
        {

            // The HTML body names the session user and links to ShareNews.aspx, with the news ID
            // URL-encoded as Code.
            string body = "Estimado Usuario,<br/><br/><br>" + Session["Name"].ToString() + " ha querido compartir este link con usted por favor presione debajo para acceder:<br/><br/><br/><a href='" + CytaRen.Common.Utility.AppPath + "/ShareNews.aspx?Code=" + HttpUtility.UrlEncode(ID) + "'>" + CytaRen.Common.Utility.AppPath + "/ShareNews.aspx</a>";
            string Subject = "Estimado Usuario";
            string email = Users;
            string smtp = ConfigurationManager.AppSettings["SMTPHost"].ToString();
            string smtpport = ConfigurationManager.AppSettings["SMTPPort"].ToString();
            string ssl = ConfigurationManager.AppSettings["SMTPSSL"].ToString();
            string adminEmail = AdminEmail;
            MailMessage message = new MailMessage();
            message.From = new MailAddress(adminEmail);
            // Splits a comma list and skips empty entries, e.g. "a,,b," adds a and b; text without
            // a comma is one address.
            if (email.Contains(","))
            {
                string[] addresses = email.Split(',');
                for (int x = 0; x < addresses.Length; x++)
                {
                    if (addresses[x] == "," || addresses[x] == "")
                    { }
                    else
                    { message.To.Add(new MailAddress(addresses[x].Replace(",", ""))); }
                }
            }
            else
            {
                message.To.Add(new MailAddress(email));
            }
            message.Subject = Subject;
            message.Body = body;
            message.IsBodyHtml = true;
            SmtpClient client = new SmtpClient(smtp, Convert.ToInt32(smtpport));
            client.DeliveryMethod = SmtpDeliveryMethod.Network;
            // SSL is turned on only when SMTPSSL is exactly "true".
            if (ssl == "true") { client.EnableSsl = true; }
            try
            {
                client.Send(message);
            }
            catch (Exception ex)
            {
                // Only the original message is kept, and btnSearch_click does not catch the
                // exception.
                throw new Exception("Email not sent | Reason: [" + ex.Message + "]");
            }
        }

        #region Services

        /// <summary>
        /// Static page method for client script. It maps each row of SPs.getReportComment for IDN
        /// to a Bind of strings, or returns an empty array when there are none.
        /// </summary>
        [WebMethod]
        public static Bind[] GetNames(String IDN)
        {
            DataTable dtTable = Calletor.SPs.getReportComment(IDN.ToString()).GetDataSet().Tables[0];
            List<Bind> MainList = new List<Bind>();
            Bind objBind;
            foreach (DataRow dr in dtTable.Rows)
            {
                objBind = new Bind();
                objBind.ID = dr["ID"].ToString();
                objBind.Comments = dr["Comments"].ToString();
                objBind.NewsID = dr["NewsID"].ToString();
                objBind.RFDate = dr["RFDate"].ToString();
                objBind.UserID = dr["UserID"].ToString();
                MainList.Add(objBind);
            }
            return MainList.ToArray();
        }
        #endregion
    }
}
