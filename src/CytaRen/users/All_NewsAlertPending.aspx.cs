/*
 * Lists the pending news alerts for the session user and company, filtered by a media code. The
 * code comes from the query string or, failing that, from the "Last" cookie. Every listed item is
 * also saved as a pending-news record for the user. A three-bar chart shows the three values the
 * rating procedure returns for the same filter. Later postbacks re-sort the list using the code
 * kept in ViewState, save comments, and email a share link. A static page method returns a news
 * item's comments to client script.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Calletor;
using System.Text;
using System.Transactions;
using SubSonic;
using Telerik.Web.UI;
using Telerik.Charting;
using System.Drawing;
using System.Web.Services;
using System.Collections.Generic;
using System.Web.Script.Serialization;


namespace CytaRen.Users
{
    public class All_NewsAlertPending : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Image imgHead;
        protected System.Web.UI.WebControls.LoginStatus lgnStatus;
        protected System.Web.UI.WebControls.DropDownList ddlSortNews;
        /// <summary>
        /// Both static fields are read once when the type is first used. A missing AppSettings key
        /// makes ToString() throw inside the static initializer, so the page type fails to load.
        /// </summary>
        private static string AppName = System.Configuration.ConfigurationManager.AppSettings["AppName"].ToString();
        private static string AdminEmail = System.Configuration.ConfigurationManager.AppSettings["AdminEmail"].ToString();
        protected Telerik.Web.UI.RadScriptManager RadScriptManager1;
        protected System.Web.UI.WebControls.Panel ListViewPanel1;
        protected Telerik.Web.UI.RadListView RadListView1;
        protected System.Web.UI.WebControls.Label lblNoRecord;
        protected Telerik.Web.UI.RadChart ChartAvenueReport;
        protected System.Web.UI.WebControls.HiddenField hdnID;
        protected System.Web.UI.WebControls.TextBox txtSendEmail;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected System.Web.UI.WebControls.ImageButton btnSearch;
        protected System.Web.UI.WebControls.HiddenField hdnComentID;
        protected System.Web.UI.WebControls.TextBox txtComent;
        protected System.Web.UI.WebControls.ImageButton btnComment;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // With a code in the query string, that value alone drives the chart, the header
                // image and the list.
                if (!string.IsNullOrEmpty(Request.QueryString["code"]))
                {
                    // Stored in ViewState because ddlSortNews_SelectedIndexChanged reruns the
                    // query with the same code on postback.
                    this.ViewState["code"] = Request.QueryString["code"].ToString();
                    bindChart(Request.QueryString["code"].ToString());
                    if (Request.QueryString["code"].ToString() != "pending")
                    {
                        // The header image is named after the code. For example, code "tv" gives
                        // "../images/tv-head.jpg", while "pending" uses the generic media header.
                        imgHead.ImageUrl = "../images/" + Request.QueryString["code"].ToString() + "-head.jpg";
                    }
                    else
                    {
                        imgHead.ImageUrl = "../images/media-head.jpg";
                    }

                    // Requires Session UserID and Company. A null Company throws here, and the
                    // last argument is an empty sort so the procedure's default order applies.
                    DataTable dtNWA = SPs.NewaAlertPending(Convert.ToInt32(Session["UserID"]), Session["Company"].ToString(), "", Request.QueryString["code"].ToString(), "").GetDataSet().Tables[0];

                    if (dtNWA.Rows.Count > 0)
                    {
                        RadListView1.DataSource = dtNWA;
                        RadListView1.DataBind();
                        lblNoRecord.Visible = false;
                        // Inserts one pending-news record per listed item for this user, on every
                        // first load of the page.
                        foreach (DataRow dr in dtNWA.Rows)
                        {
                            newspending(Convert.ToInt32(dr["ID"].ToString()), Convert.ToInt32(Session["UserID"]));
                        }
                    }
                    else
                    {
                        RadListView1.Visible = false;
                        lblNoRecord.Visible = true;
                        lblNoRecord.Text = "No Record Found";
                    }
                }
                else
                {
                    string code = "";
                    // Builds the code from the cookie's TV, Press, Radio and Internet values,
                    // skipping empty or missing ones. For example, TV="1" and Radio="3" give
                    // "1,3," and then "1,3". With no cookie, the code stays "".
                    if (Request.Cookies["Last"] != null && (Request.Cookies["Last"]["TV"] != "" || Request.Cookies["Last"]["Press"] != "" ||
                        Request.Cookies["Last"]["Radio"] != "" || Request.Cookies["Last"]["Internet"] != ""))
                    {
                        if (Request.Cookies["Last"]["TV"] != "" && Request.Cookies["Last"]["TV"] != null)
                            code = code + Request.Cookies["Last"]["TV"] + ",";
                        if (Request.Cookies["Last"]["Press"] != "" && Request.Cookies["Last"]["Press"] != null)
                            code = code + Request.Cookies["Last"]["Press"] + ",";
                        if (Request.Cookies["Last"]["Radio"] != "" && Request.Cookies["Last"]["Radio"] != null)
                            code = code + Request.Cookies["Last"]["Radio"] + ",";
                        if (Request.Cookies["Last"]["Internet"] != "" && Request.Cookies["Last"]["Internet"] != null)
                            code += Request.Cookies["Last"]["Internet"];
                    }

                    // Drops the trailing comma left when Internet is empty or missing.
                    code = code.TrimEnd(',');
                    this.ViewState["code"] = code;
                    bindChart(code);
                    DataTable dtNWA = SPs.NewaAlertPending(Convert.ToInt32(Session["UserID"]), Session["Company"].ToString(), "", code, "").GetDataSet().Tables[0];

                    if (dtNWA.Rows.Count > 0)
                    {
                        RadListView1.DataSource = dtNWA;
                        RadListView1.DataBind();
                        lblNoRecord.Visible = false;
                        imgHead.ImageUrl = "../images/media-head.jpg";
                        foreach (DataRow dr in dtNWA.Rows)
                        {
                            newspending(Convert.ToInt32(dr["ID"].ToString()), Convert.ToInt32(Session["UserID"]));
                        }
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
        /// Binds the rating chart for the code. The procedure's result must have at least three
        /// rows with the count in column 1, or the row indexing below throws. The chart is hidden
        /// when all three counts are "0".
        /// </summary>
        public void bindChart(string code)
        {
            Color[] color ={
                                      Color.Green,
                                      Color.Red,
                                      Color.Blue
                                  };

            int i = 0;
            DataTable dtChart = SPs.NewsalertPendingCalificacion(Convert.ToInt32(Session["UserID"]), Session["Company"].ToString(), code).GetDataSet().Tables[0];
            ChartAvenueReport.DataSource = dtChart;
            ChartAvenueReport.DataBind();
            if (dtChart.Rows[0][1].ToString() == "0" && dtChart.Rows[1][1].ToString() == "0" && dtChart.Rows[2][1].ToString() == "0")
            {
                ChartAvenueReport.Visible = false;
            }
            ChartAvenueReport.PlotArea.XAxis.AxisLabel.Visible = false;
            i = 0;
            ChartAvenueReport.PlotArea.XAxis.AutoScale = false;
            // Creates three fixed X-axis items, values 1 to 3. Those are the indexes 0 to 2 that
            // receive the count labels below.
            ChartAvenueReport.PlotArea.XAxis.AddRange(1, 3, 1);
            foreach (ChartSeriesItem item in ChartAvenueReport.Series[0].Items)
            {
                // Colors the series bars in row order: green, then red, then blue.
                item.Appearance.FillStyle.MainColor = color[i++];
            }
            ChartAvenueReport.PlotArea.XAxis[0].TextBlock.Text = dtChart.Rows[0][1].ToString();
            ChartAvenueReport.PlotArea.XAxis[1].TextBlock.Text = dtChart.Rows[1][1].ToString();
            ChartAvenueReport.PlotArea.XAxis[2].TextBlock.Text = dtChart.Rows[2][1].ToString();
            ChartAvenueReport.Skin = "LightGreen";
        }




        /// <summary>
        /// Saves one TblPendingNews row linking the news ID to the user. Suppress keeps the save
        /// out of any ambient transaction, and any failure to save is swallowed, so the page still
        /// renders.
        /// </summary>
        public void newspending(int ID, int UID)
        {
            TransactionOptions _transactionOption = new TransactionOptions();
            _transactionOption.Timeout = new TimeSpan(0, 2, 0);
            _transactionOption.IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted;
            using (TransactionScope _transactionScope = new TransactionScope(TransactionScopeOption.Suppress, _transactionOption))
            {
                using (SharedDbConnectionScope _sharedDBconnectionScope = new SharedDbConnectionScope(System.Configuration.ConfigurationManager.ConnectionStrings["DBCalletor"].ToString()))
                {
                    try
                    {
                        TblPendingNews objUser = new TblPendingNews();
                        objUser.NewsID = ID;
                        objUser.UserID = UID;
                        objUser.Save();
                        _transactionScope.Complete();
                    }

                    catch (Exception)
                    {
                        _transactionScope.Dispose();
                        _sharedDBconnectionScope.Dispose();
                    }
                }
            }

        }


        /// <summary>
        /// Maps the chosen sort label to an ORDER BY string passed to the same procedure, together
        /// with the code saved on first load. When the result has no rows, the list keeps its
        /// previous binding.
        /// </summary>
        protected void ddlSortNews_SelectedIndexChanged(object sender, EventArgs e)
        {
            string selectedText = ddlSortNews.SelectedItem.Text;
            DataTable dtNews = null;
            switch (selectedText)
            {
                case "Media Type":
                    dtNews = SPs.NewaAlertPending(Convert.ToInt32(Session["UserID"]), Session["Company"].ToString(), "", this.ViewState["code"].ToString(), "MediaTypeName asc").GetDataSet().Tables[0];
                    break;
                case "Title":
                    dtNews = SPs.NewaAlertPending(Convert.ToInt32(Session["UserID"]), Session["Company"].ToString(), "", this.ViewState["code"].ToString(), "Title asc").GetDataSet().Tables[0];
                    break;
                case "Chronological":
                    dtNews = SPs.NewaAlertPending(Convert.ToInt32(Session["UserID"]), Session["Company"].ToString(), "", this.ViewState["code"].ToString(), "RFdate asc").GetDataSet().Tables[0];
                    break;
                case "Most Recent":
                    dtNews = SPs.NewaAlertPending(Convert.ToInt32(Session["UserID"]), Session["Company"].ToString(), "", this.ViewState["code"].ToString(), "RFDate desc").GetDataSet().Tables[0];
                    break;
            }
            if (dtNews.Rows.Count > 0)
            {
                RadListView1.DataSource = dtNews;
                RadListView1.DataBind();
                lblNoRecord.Visible = false;
            }
        }

        public bool ifTrue(object val)
        {
            // Used from markup to show media-specific content. It is true only for an exact,
            // case-sensitive "TV"; the three helpers below work the same way for "Press", "Radio"
            // and "Internet".
            return val != null && val.ToString().Equals("TV") ? true : false;
        }

        public bool ifPreshTrue(object val)
        {
            return val != null && val.ToString().Equals("Press") ? true : false;
        }

        public bool ifRadioTrue(object val)
        {
            return val != null && val.ToString().Equals("Radio") ? true : false;
        }

        public bool ifInternetTrue(object val)
        {
            return val != null && val.ToString().Equals("Internet") ? true : false;
        }

        protected void btnSearch_click(object sender, EventArgs e)
        {
            // Shares the news item whose ID the client placed in hdnID with the addresses typed in
            // txtSendEmail.
            SendMail(txtSendEmail.Text.ToString(), hdnID.Value.ToString());
        }

        /// <summary>
        /// Saves a comment for the news ID in hdnComentID, stamped with the current time and the
        /// session user. It clears the box only on success and reports a failure through
        /// lblNoRecord.
        /// </summary>
        protected void btnComment_click(object sender, EventArgs e)
        {
            TransactionOptions _transactionOption = new TransactionOptions();
            _transactionOption.Timeout = new TimeSpan(0, 2, 0);
            _transactionOption.IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted;
            using (TransactionScope _transactionScope = new TransactionScope(TransactionScopeOption.Suppress, _transactionOption))
            {
                using (SharedDbConnectionScope _sharedDBconnectionScope = new SharedDbConnectionScope(System.Configuration.ConfigurationManager.ConnectionStrings["DBCalletor"].ToString()))
                {
                    try
                    {
                        TblComment objUser = new TblComment();
                        objUser.NewsID = Convert.ToInt32(hdnComentID.Value);
                        objUser.Comments = txtComent.Text;
                        objUser.RFDate = DateTime.Now;
                        objUser.UserID = Convert.ToInt32(Session["UserID"]);
                        objUser.Save();
                        _transactionScope.Complete();
                        txtComent.Text = string.Empty;
                    }

                    catch (Exception)
                    {
                        _transactionScope.Dispose();
                        _sharedDBconnectionScope.Dispose();
                        lblNoRecord.Visible = true;
                        lblNoRecord.Text = "The comment could not be saved";
                    }
                }
            }
        }

        private void SendMail(string Users, string ID)
        {
            StringBuilder sb = new StringBuilder();
            string mssgBody;
            // The HTML body is in Spanish, names the session user as the sender, and links to
            // ShareNews.aspx with the news ID URL-encoded as Code.
            mssgBody = "Estimado Usuario,<br/><br/><br>" + Session["Name"].ToString() +
                " ha querido compartir este link con usted por favor presione debajo para acceder:<br/><br/><br/><a href='" +
                CytaRen.Common.Utility.AppPath + "/ShareNews.aspx?Code=" + HttpUtility.UrlEncode(ID) + "'>" + CytaRen.Common.Utility.AppPath + "/ShareNews.aspx</a>";

            string Subject = "Estimado Usuario";
            string MailTo = Users;
            string SMTPHost = System.Configuration.ConfigurationManager.AppSettings["SMTPHost"].ToString();
            string SMTPPort = System.Configuration.ConfigurationManager.AppSettings["SMTPPort"].ToString();
            string SMTPSSL = System.Configuration.ConfigurationManager.AppSettings["SMTPSSL"].ToString();
            string From = AdminEmail;

            System.Net.Mail.MailMessage objMailMessage = new System.Net.Mail.MailMessage();
            objMailMessage.From = new System.Net.Mail.MailAddress(From);
            if (MailTo.Contains(","))
            {
                string[] MailTos = MailTo.Split(',');
                for (int i = 0; i < MailTos.Length; i++)
                {
                    if (MailTos[i] == "," || MailTos[i] == "")
                    {
                    }
                    else
                    {
                        objMailMessage.To.Add(new System.Net.Mail.MailAddress(MailTos[i].Replace(",", "")));
                    }
                }
            }
            else
            {
                objMailMessage.To.Add(new System.Net.Mail.MailAddress(MailTo));
            }

            objMailMessage.Subject = Subject;
            objMailMessage.Body = mssgBody;
            objMailMessage.IsBodyHtml = true;
            //Create SMTP Client
            System.Net.Mail.SmtpClient oMail = new System.Net.Mail.SmtpClient(SMTPHost, Convert.ToInt32(SMTPPort));
            oMail.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
            // SSL is turned on only when the setting is exactly the lowercase string "true".
            if (SMTPSSL == "true")
            {
                oMail.EnableSsl = true;
            }
            try
            {
                oMail.Send(objMailMessage);
            }
            catch (Exception exp)
            {
                // Send failures are rethrown as a plain Exception carrying only the underlying
                // message.
                throw new Exception("Email not sent | Reason: [" + exp.Message + "]");
            }


        }



        /// <summary>
        /// Static page method callable from client script. It returns every comment row for the
        /// news ID as Bind objects, with each field converted to a string.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static Bind[] GetNames(string IDN)
        {
            DataTable dtNames = Calletor.SPs.getReportComment(IDN.ToString()).GetDataSet().Tables[0];

            List<Bind> goods = new List<Bind>();
            foreach (DataRow dr in dtNames.Rows)
            {
                Bind good = new Bind();
                good.ID = dr["ID"].ToString();
                good.Comments = dr["Comments"].ToString();
                good.NewsID = dr["NewsID"].ToString();
                good.RFDate = dr["RFDate"].ToString();
                good.UserID = dr["UserID"].ToString();
                goods.Add(good);
            }
            return goods.ToArray();
        }

        
    }



}
