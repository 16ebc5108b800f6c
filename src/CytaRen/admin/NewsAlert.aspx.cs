/*
 * Admin page that mails news-alert summaries to selected users. On the first request only,
 * Page_Load highlights alert dates on both calendars and stores the cid query value, which decides
 * whether the grid lists every user with role 'user' or only the users of one company.
 * btnSend_Clicked checks the dates, the selection and the current user's role. It then builds, for
 * each selected user, an HTML table of that row's company's alerts between the chosen dates and
 * sends it through SendMail. The dates reach GetInformationOfNewsAlertByCompany only through the
 * sDate and eDate fields, so btnSend_Clicked must set them first.
 */
using System;
using System.Collections;
using CytaRen.Common;
using Calletor;
using System.Data;
using SubSonic;
using Telerik.Web.UI;
using System.Configuration;
using System.Net.Mail;
using System.Drawing;

using System.Web.UI;
using System.Web.UI.WebControls;

using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;
using Font = iTextSharp.text.Font;
using ListItem = System.Web.UI.WebControls.ListItem;
namespace CytaRen.Admin
{
    public class User_Mgmt_NewsAlert : Calletor.BasePage
    {
        /// <summary>
        /// These PDF fonts are filled in Page_Init and stay null until that event has run.
        /// </summary>
        private Font PDF_FONT_DEFAULT;
        private Font PDF_FONT_TH;
        private Font PDF_FONT_BOLD;
        private Font PDF_FONT_GRAY;
        private Font PDF_FONT_LIGHTGRAY;
        private Font PDF_FONT_TITLE;
        private Font PDF_FONT_HEADING;
        private Font PDF_FONT_HEADING_GRAY;
        private Font PDF_FONT_BIG;
        private Font PDF_FONT_BIG_BOLD;
        private Font PDF_FONT_NAV;
        private Font PDF_FONT_GridElements;

        protected RadCodeBlock RadCodeBlock1;
        protected UpdatePanel pnlUpdate;
        protected HiddenField hdnCompanyID;
        protected RadCalendar calS;
        protected RadCalendar calE;
        protected LinkButton btnSend;
        protected RadGrid radGrid;

        /// <summary>
        /// Read once, when the type is first used; a missing key makes ToString throw during type
        /// initialization.
        /// </summary>
        static string AppName = ConfigurationManager.AppSettings["AppName"].ToString();
        static string AdminEmail = ConfigurationManager.AppSettings["AdminEmail"].ToString();

        #region Data Members
        private DateTime sDate = DateTime.MinValue;
        private DateTime eDate = DateTime.MinValue;
        #endregion

        #region "Operations"

        protected void Page_Init(object sender, EventArgs e)
        {
            BaseFont customfont_helvetica = BaseFont.CreateFont("Helvetica", BaseFont.WINANSI, BaseFont.NOT_EMBEDDED);
            // MapPath("../") resolves the folder above the page's own, and the two TrueType files
            // are loaded from its File_People_link/Fonts subfolder and embedded.
            string sPhysicalPath = Server.MapPath("../");
            BaseFont customfont_kalpurash = BaseFont.CreateFont(sPhysicalPath + "/File_People_link/Fonts/KOKILA.TTF", BaseFont.WINANSI, BaseFont.EMBEDDED);
            PDF_FONT_TITLE = new Font(customfont_kalpurash, 44, Font.BOLD, BaseColor.Black);

            BaseFont customfont_arial = BaseFont.CreateFont(sPhysicalPath + "/File_People_link/Fonts/ARIAL.TTF", BaseFont.WINANSI, BaseFont.EMBEDDED);
            // These locals share the fields' names and shadow them; the assignments through this
            // below copy them into the fields.
            Font PDF_FONT_TH = new Font(customfont_arial, 11, Font.BOLD, BaseColor.Black);
            Font PDF_FONT_BOLD = new Font(customfont_arial, 11, Font.BOLD, BaseColor.Black);
            Font PDF_FONT_DEFAULT = new Font(customfont_arial, 11, Font.NORMAL, BaseColor.Black);

            Font PDF_FONT_GridElements = new Font(customfont_arial, 7, Font.NORMAL, BaseColor.Black);
            this.PDF_FONT_DEFAULT = PDF_FONT_DEFAULT;
            this.PDF_FONT_TH = PDF_FONT_TH;
            this.PDF_FONT_BOLD = PDF_FONT_BOLD;
            this.PDF_FONT_GRAY = new Font(customfont_helvetica, 14, Font.NORMAL, BaseColor.DarkGray);
            this.PDF_FONT_LIGHTGRAY = new Font(customfont_helvetica, 15, Font.NORMAL, new BaseColor(System.Drawing.Color.FromArgb(141, 141, 141)));
            PDF_FONT_HEADING = new Font(customfont_helvetica, 16, Font.BOLD, BaseColor.White);
            PDF_FONT_HEADING_GRAY = new Font(customfont_helvetica, 18, Font.BOLD, BaseColor.Gray);
            PDF_FONT_BIG = new Font(customfont_helvetica, 14, Font.NORMAL, BaseColor.Black);
            PDF_FONT_BIG_BOLD = new Font(customfont_helvetica, 14, Font.BOLD, BaseColor.Black);
            PDF_FONT_NAV = new Font(customfont_helvetica, 14, Font.BOLD, BaseColor.Red);
            this.PDF_FONT_GridElements = PDF_FONT_GridElements;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup runs only on the first request; on postbacks hdnCompanyID keeps the value
            // posted back with the form.
            if (!IsPostBack)
            {

                Utility.AddDateControlToPage(this.Page);
                SetCalendarDates();
                // Kept in a hidden field so the company filter survives postbacks; "0", used when
                // no cid is given, means no company filter.
                hdnCompanyID.Value = Utility.GetRequestedVal("cid", "0");
            }
        }

        private void SetCalendarDates()
        {
            // Marks every distinct alert date on both calendars so the user can see which days
            // have alerts to send.
            DataTable dt1 = TblNewsAlert.Query().DISTINCT().SetSelectList("RFDate").ExecuteDataSet().Tables[0];
            foreach (DataRow row in dt1.Rows)
            {
                RadCalendarDay rc1 = new RadCalendarDay(calS);
                rc1.Date = Utility.ToDateTime(row["RFDate"]);
                rc1.IsDisabled = false;
                rc1.IsSelectable = true;
                rc1.ItemStyle.BackColor = Color.PowderBlue;
                rc1.ItemStyle.ForeColor = Color.White;

                calS.SpecialDays.Add(rc1);

                RadCalendarDay rc2 = new RadCalendarDay(calE);
                rc2.Date = Utility.ToDateTime(row["RFDate"]);
                rc2.IsDisabled = false;
                rc2.IsSelectable = true;
                rc2.ItemStyle.BackColor = Color.PowderBlue;
                rc2.ItemStyle.ForeColor = Color.White;

                calE.SpecialDays.Add(rc2);
            }
        }
        #endregion

        #region "RadGrid Events"

        protected void radGrid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            DataTable dt;

            // "0" lists all users whose RoleName is "user"; any other value lists the users whose
            // CompanyCode equals it, whatever their role.
            if (hdnCompanyID.Value == "0")

                dt = VSiteUser.Query().SetSelectList("*").WHERE("RoleName", "user").ORDER_BY("UserName").ExecuteDataSet().Tables[0];
            else
                dt = VSiteUser.Query().SetSelectList("*").WHERE("CompanyCode", hdnCompanyID.Value).ORDER_BY("UserName").ExecuteDataSet().Tables[0];

            radGrid.DataSource = dt;
        }
        #endregion

        #region "Control Events"
        protected void btnSend_Clicked(object sender, EventArgs e)
        {
            ReportFuncs func = new ReportFuncs();
            // The current user's role is taken from the third column of the first row returned for
            // the session's UserID.
            DataTable dt = func.GetUserIDAndRolle(Session["UserID"].ToString());
            string RoleName = dt.Rows[0][2].ToString();


            DateTime datestart = calS.SelectedDate;


            // Writes the sDate and eDate fields, which GetInformationOfNewsAlertByCompany later
            // reads as the date range for each mail.
            bool isValidStartDate = DateTime.TryParse(datestart.ToShortDateString(), out sDate);
            bool isValidEndDate = DateTime.TryParse(calE.SelectedDate.ToShortDateString(), out eDate);

            string emailList = string.Empty;

            if (sDate < Utility.ToDateTime("01/01/2000")) sDate = Utility.ToDateTime("01/01/2000");
            if (eDate < Utility.ToDateTime("01/01/2000")) eDate = Utility.ToDateTime("01/01/2000");

            // The joined address list is only tested for emptiness below; the mails themselves are
            // sent row by row in the later loop.
            foreach (GridItem itm in radGrid.SelectedItems)
            {
                emailList = emailList + ((Hashtable)radGrid.MasterTableView.DataKeyValues[itm.ItemIndex])["Email"].ToString() + ",";
            }


            // This uses the same 01/01/2000 sentinel as the clamps above. The dates gate sending
            // and bound the alerts that are mailed.
            bool isDateEmpty = (this.sDate == new DateTime(2000, 1, 1) || this.eDate == new DateTime(2000, 1, 1));
            // The checks run in order: dates, then a non-empty selection, then the sender's role;
            // only the first check that fails shows an alert.
            if (isDateEmpty)
            {
                string csname1 = "ServerControlScript";
                String cstext1 = "alert(\"Please select date first!\");";
                ScriptManager.RegisterStartupScript(this, GetType(), csname1, cstext1, true);

            }
            else if (emailList != string.Empty)
            {
                string csname1, cstext1;

                // Only the exact role names "advanced user" and "admin" may send, and the
                // comparison is case-sensitive.
                bool isMailAuthority = (RoleName == "advanced user" || RoleName == "admin");
                if (!isMailAuthority)
                {
                    csname1 = "ServerControlScript";
                    cstext1 = "alert(\"You have no authority to send mail!\");";
                    ScriptManager.RegisterStartupScript(this, GetType(), csname1, cstext1, true);
                }
                else
                {
                    foreach (GridItem itm in radGrid.SelectedItems)
                    {

                        string Important = string.Empty;
                        // Each selected row carries its own importance checkboxes, so the filter
                        // can differ from user to user.
                        CheckBoxList chklist = (CheckBoxList)itm.FindControl("chkListImportant");
                        foreach (ListItem li in chklist.Items)
                        {
                            if (li.Selected == true)
                            {
                                // Builds a comma-separated list of the checked texts; for example,
                                // checking A and B gives "A,B,", which TrimEnd below turns into
                                // "A,B". With nothing checked, the filter is an empty string.
                                Important = Important + li.Text + ",";
                            }

                        }
                        string message = GetInformationOfNewsAlertByCompany(((Hashtable)radGrid.MasterTableView.DataKeyValues[itm.ItemIndex])["CompanyName"].ToString(), Important.TrimEnd(',')); ;
                        // One mail is sent per selected row, addressed to that row's Email key; an
                        // exception from SendMail ends the loop, so later users are not mailed.
                        SendMail(((Hashtable)radGrid.MasterTableView.DataKeyValues[itm.ItemIndex])["Email"].ToString(), message);

                    }
                }
            }
            else
            {
                string csname1 = "ServerControlScript";
                String cstext1 = "alert(\"Please select atleast one user!\");";
                ScriptManager.RegisterStartupScript(this, GetType(), csname1, cstext1, true);
            }
        }

        /// <summary>
        /// Builds one table row per news alert returned by the stored procedure for the company, the
        /// comma-separated importance filter and the chosen dates. The title is coloured by Calification.
        /// </summary>
        public string GetInformationOfNewsAlertByCompany(string Company, string Important)
        {

            string strBody = " <table width='100%'>";
            // Relies on sDate and eDate having been set by btnSend_Clicked; if it is called before
            // that, both are still DateTime.MinValue.
            DataTable dt = SPs.GetInformationOfNewsAlertByCompany(Company, Important, sDate, eDate).GetDataSet().Tables[0];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string color = "";
                string calif = Utility.IsNullStr(dt.Rows[i]["Calification"]);

                // Calification values other than Neutra, Positiva and Negativa leave color empty,
                // so the title is written with an empty color style.
                if (calif != null)
                {
                    //Calification
                    if (calif == "Neutra") { color = "#3F47CC"; }
                    else if (calif == "Positiva") { color = "#319A00"; }
                    else if (calif == "Negativa") { color = "#FB0200"; }
                    else { }
                }

                string typ = "";
                // Rows whose MediaTypeName is exactly "Press" label PageorHour as "Pagina"; every
                // other media type labels it "Hora".
                if (dt.Rows[i]["MediaTypeName"].ToString() == "Press")
                {
                    typ = "Pagina";
                }
                else
                {
                    typ = "Hora";
                }




                // Text fields from the database are HTML-encoded before they go into the body;
                // RFDate is formatted with the server's short date pattern.
                strBody += "<tr><td> <b style='color: " + color + ";'>" + System.Web.HttpUtility.HtmlEncode(Convert.ToString(dt.Rows[i]["Title"])) + "</b><br/><br/>";

                strBody += "<b style='color: #cd9035'>Fecha:</b><b style='color: #253e5c; font-weight: normal;'>" + Convert.ToDateTime(dt.Rows[i]["RFDate"]).ToShortDateString() + "</b>&nbsp;&nbsp;&nbsp;";

                strBody += " <b style='color: #cd9035'>" + typ + "</b><b style='color: #253e5c; font-weight: normal;'>" + System.Web.HttpUtility.HtmlEncode(dt.Rows[i]["PageorHour"].ToString()) + "</b>&nbsp;&nbsp;&nbsp;";

                strBody += " <b style='color: #cd9035'>Duracion:</b><b style='color: #253e5c; font-weight: normal;'>" + System.Web.HttpUtility.HtmlEncode(Utility.IsNullStr(dt.Rows[i]["Duration"])) + "</b>&nbsp;&nbsp;&nbsp;"; ;

                strBody += " <b style='color: #cd9035'>Medio:</b><b style='color: #253e5c; font-weight: normal;'>" + System.Web.HttpUtility.HtmlEncode(Utility.IsNullStr(dt.Rows[i]["MediaDescription"])) + "</b>&nbsp;&nbsp;&nbsp;"; ;

                strBody += " <b style='color: #cd9035'>Seccion:</b><b style='color: #253e5c; font-weight: normal;'>" + System.Web.HttpUtility.HtmlEncode(Utility.IsNullStr(dt.Rows[i]["SectionDescription"])) + "</b>&nbsp;&nbsp;&nbsp;";

                strBody += " <b style='color: #cd9035'>Calificación:</b><b style='color: #253e5c; font-weight: normal;'>" + System.Web.HttpUtility.HtmlEncode(Utility.IsNullStr(dt.Rows[i]["Calification"])) + "</b>&nbsp;&nbsp;&nbsp;";

                strBody += " <b style='color: #cd9035'>Importancia:</b><b style='color: #253e5c; font-weight: normal;'>" + System.Web.HttpUtility.HtmlEncode(Utility.IsNullStr(dt.Rows[i]["Important"])) + "</b>&nbsp;&nbsp;&nbsp;";


                strBody += "<br/><br/><p style='color: #27436a; font-size: 12px;'>" + System.Web.HttpUtility.HtmlEncode(Utility.IsNullStr(dt.Rows[i]["NewsSummary"])) + " </p>";
                // Every row links to the same fixed page rather than to its own alert.
                strBody += " <p style='text-align: center'><a style='color: #722932;' href='http://alerts.example/users/NewsAlert.aspx' target='_blank'>Read More</a></p></td></tr>";
            }

            // With no rows, the result is just an empty table element.
            strBody += "</table>";
            string strBodyNews = strBody;
            return strBodyNews;
        }


        /// <summary>
        /// Users may hold one address or a comma-separated list; the sender comes from AdminEmail,
        /// and the SMTP host, port and SSL flag come from appSettings.
        /// </summary>
        private void SendMail(string Users, string message)
        {

            string body = "Estimado Usuario,<br/><br/> <br/>Hemos cargado nuevas alertas y noticias de su interés, a continuación un resumen de ellas:<br/><br/>";
            body += message;

            string subject = "Alertas y noticias Northwind";

            string strto = Users;
            string strHost = System.Configuration.ConfigurationManager.AppSettings["SMTPHost"].ToString();
            string strPort = System.Configuration.ConfigurationManager.AppSettings["SMTPPort"].ToString();
            string isSSL = System.Configuration.ConfigurationManager.AppSettings["SMTPSSL"].ToString();
            string strFrom = AdminEmail;

            MailMessage msg = new MailMessage();
            msg.From = new MailAddress(strFrom);

            // Splitting "a@x,b@y," yields "a@x", "b@y" and an empty entry; empty entries are
            // skipped, so a trailing comma adds no recipient.
            if (strto.Contains(","))
            {
                string[] arr = strto.Split(',');
                for (int i = 0; i < arr.Length; i++)
                {
                    if (arr[i] == "," || arr[i] == "")
                    { }
                    else
                        msg.To.Add(new MailAddress(arr[i].Replace(",", "")));
                }
            }
            else
                msg.To.Add(new MailAddress(strto));

            msg.Subject = subject;
            msg.Body = body;
            msg.IsBodyHtml = true;

            // SMTPPort must hold an integer, or Convert.ToInt32 throws before any send is tried.
            SmtpClient client = new SmtpClient(strHost, Convert.ToInt32(strPort));
            client.DeliveryMethod = SmtpDeliveryMethod.Network;

            // SSL is enabled only when SMTPSSL is exactly the lowercase string "true".
            if (isSSL == "true")
            {
                client.EnableSsl = true;
            }
            try
            {
                client.Send(msg);
            }
            catch (Exception ex)
            {
                // Failures reach the caller as a plain Exception whose message embeds the original
                // message; the original exception is not attached.
                throw new Exception("Email not sent | Reason: [" + ex.Message + "]");
            }
        }

        #endregion



    }

}
