/*
 * Lets an admin pick users and a date range, then emails them a link for a PDF news download. On
 * first load it marks every distinct NewsLog RFDate on the start and end calendars. It also stores
 * the cid query value in a hidden field, which decides whether the grid lists all users with the
 * role "user" or the users of one company. Clicking send gathers the Email keys of the selected
 * rows and checks the dates and the sender's role. It then passes a comma-joined address list and
 * both dates to SendMail, which builds an HTML message and sends it over SMTP using appSettings
 * values.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using System.Drawing;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Net.Mail;

namespace CytaRen.Admin
{
    public partial class User_Mgmt_PdfNews : Calletor.BasePage
    {
        #region Fonts

        private iTextSharp.text.Font PDF_FONT_DEFAULT, PDF_FONT_TH, PDF_FONT_BOLD;
        private iTextSharp.text.Font PDF_FONT_GRAY, PDF_FONT_LIGHTGRAY, PDF_FONT_TITLE;
        private iTextSharp.text.Font PDF_FONT_HEADING, PDF_FONT_HEADING_GRAY;
        private iTextSharp.text.Font PDF_FONT_BIG, PDF_FONT_BIG_BOLD, PDF_FONT_NAV;
        //---- for flash news report
        private iTextSharp.text.Font PDF_FONT_GridElements;
        #endregion

        #region Constructor

        /// <summary>
        /// Runs before Page_Load on every request, postbacks included. The two TrueType faces are
        /// loaded from a Fonts folder one level above this page's folder, through MapPath("../"),
        /// and embedded because the third argument is true. The Helvetica base font is built in and
        /// is not embedded.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            //----- default font
            BaseFont pdfFontDefaultBaseFont = BaseFont.CreateFont("Helvetica", "Cp1252", false);
            string fontPath = Server.MapPath("../");
            //----- truetype font 
            BaseFont pdfFontTrueTypeFont = BaseFont.CreateFont(fontPath + "Fonts/KOKILA.TTF", "Cp1252", true);
            //----- define the fonts
            iTextSharp.text.Font pdfFontTitle44Bold = new iTextSharp.text.Font(pdfFontTrueTypeFont, 44, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black);
            PDF_FONT_TITLE = pdfFontTitle44Bold;
            //----- define the other fonts
            BaseFont pdfFontTrueTypeFont1 = BaseFont.CreateFont(fontPath + "Fonts/ARIAL.TTF", "Cp1252", true);
            iTextSharp.text.Font pdfFont11Bold = new iTextSharp.text.Font(pdfFontTrueTypeFont1, 11, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black);
            iTextSharp.text.Font pdfFont11Bold1 = new iTextSharp.text.Font(pdfFontTrueTypeFont1, 11, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black);
            iTextSharp.text.Font pdfFont11 = new iTextSharp.text.Font(pdfFontTrueTypeFont1, 11, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black);
            //---- for flash news report
            iTextSharp.text.Font pdfFont6 = new iTextSharp.text.Font(pdfFontTrueTypeFont1, 7, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black);//smaller font
            // pdfFont6 is 7 point, not 6, and is the value later stored in PDF_FONT_GridElements.
            PDF_FONT_DEFAULT = pdfFont11;
            // PDF_FONT_TH and PDF_FONT_BOLD get two separate Font objects with identical settings,
            // so a later change to one does not affect the other.
            PDF_FONT_TH = pdfFont11Bold;
            PDF_FONT_BOLD = pdfFont11Bold1;
            PDF_FONT_GRAY = new iTextSharp.text.Font(pdfFontDefaultBaseFont, 14, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.DarkGray);
            PDF_FONT_LIGHTGRAY = new iTextSharp.text.Font(pdfFontDefaultBaseFont, 15, iTextSharp.text.Font.NORMAL, new BaseColor(System.Drawing.Color.FromArgb(141, 141, 141)));
            PDF_FONT_HEADING = new iTextSharp.text.Font(pdfFontDefaultBaseFont, 16, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.White);
            PDF_FONT_HEADING_GRAY = new iTextSharp.text.Font(pdfFontDefaultBaseFont, 18, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Gray);
            PDF_FONT_BIG = new iTextSharp.text.Font(pdfFontDefaultBaseFont, 14, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black);
            PDF_FONT_BIG_BOLD = new iTextSharp.text.Font(pdfFontDefaultBaseFont, 14, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black);
            PDF_FONT_NAV = new iTextSharp.text.Font(pdfFontDefaultBaseFont, 14, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Red);
            //---- for flash news report
            PDF_FONT_GridElements = pdfFont6;
        }

        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Common.Utility.AddDateControlToPage(this.Page);
                SetCalendarDates();
                // The company ID lives in hdnCompanyID because the cid field is a fresh 0 on every
                // postback, while the hidden field is posted back with the form. "0" is the
                // fallback when no cid is given, and the grid reads "0" as no company filter.
                hdnCompanyID.Value = Common.Utility.GetRequestedVal("cid", "0");
                cid = Convert.ToInt32(Common.Utility.GetRequestedVal("cid", "0"));
            }
        }

        private void SetCalendarDates()
        {
            // DISTINCT over the single RFDate column returns each logged date once.
            DataTable dt = Calletor.NewsLog.Query().DISTINCT().SetSelectList("RFDate")
                                .ExecuteDataSet().Tables[0];
            RadCalendarDay rDay;
            foreach (DataRow dr in dt.Rows)
            {
                // Each date needs two RadCalendarDay objects, one built with calS and one with
                // calE. That way both calendars show the same days, selectable, in powder blue
                // with white text.
                rDay = new RadCalendarDay(calS);
                rDay.Date = Common.Utility.ToDateTime(dr["RFDate"]);
                rDay.IsDisabled = false;
                rDay.IsSelectable = true;
                rDay.ItemStyle.BackColor = Color.PowderBlue;
                rDay.ItemStyle.ForeColor = Color.White;
                calS.SpecialDays.Add(rDay);
                rDay = new RadCalendarDay(calE);
                rDay.Date = Common.Utility.ToDateTime(dr["RFDate"]);
                rDay.IsDisabled = false;
                rDay.IsSelectable = true;
                rDay.ItemStyle.BackColor = Color.PowderBlue;
                rDay.ItemStyle.ForeColor = Color.White;
                calE.SpecialDays.Add(rDay);


            }
        }

        /// <summary>
        /// A hidden value of "0" lists every user whose RoleName is "user". Any other value lists
        /// users of that CompanyCode, whatever their role. Both lists are sorted by UserName.
        /// btnSend reads the Email data key of selected rows, so the grid's data keys must include
        /// Email.
        /// </summary>
        protected void radGrid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            DataTable dt;


            if (hdnCompanyID.Value == "0")
                dt = Calletor.VSiteUser.Query().SetSelectList("*")
                .WHERE("RoleName", "user")
                .ORDER_BY("UserName").ExecuteDataSet().Tables[0];
            else dt = Calletor.VSiteUser.Query().SetSelectList("*")
                .WHERE("CompanyCode", hdnCompanyID.Value)
                .ORDER_BY("UserName").ExecuteDataSet().Tables[0];
            radGrid.DataSource = dt;
        }

        protected void btnSend_Clicked(object sender, EventArgs e)
        {
            Common.ReportFuncs r = new Common.ReportFuncs();
            // The sender's role is read by position, from the third column of the first row
            // returned for the session UserID.
            DataTable dt = r.GetUserIDAndRolle(Session["UserID"].ToString());
            string Userrole = dt.Rows[0][2].ToString();

            // A failed parse sets the field to DateTime.MinValue, which the floor below then
            // raises to 1 January 2000.
            bool bSDateParse = DateTime.TryParse(calS.SelectedDate.ToShortDateString(), out sDate);
            bool bEDateParse = DateTime.TryParse(calE.SelectedDate.ToShortDateString(), out eDate);
            string strEmails = string.Empty;
            #region parse dates and checks
            // Any date before 1 January 2000 is raised to that date, which the check below treats
            // as "no date chosen". A date of exactly 1 January 2000 is therefore also treated as
            // unchosen.
            if (sDate < Common.Utility.ToDateTime("01/01/2000")) sDate = Common.Utility.ToDateTime("01/01/2000");
            if (eDate < Common.Utility.ToDateTime("01/01/2000")) eDate = Common.Utility.ToDateTime("01/01/2000");
            #endregion
            #region email address collection
            // Builds a list such as "a,b,", with a comma after every address. SendMail drops the
            // empty last entry.
            foreach (GridItem myItem in radGrid.SelectedItems)
            {
                strEmails = strEmails + ((System.Collections.Hashtable)radGrid.MasterTableView.DataKeyValues[myItem.ItemIndex])["Email"].ToString() + ",";//email
            }
            #endregion
            #region send email
            // Checks run in this order: both dates, then at least one selected user, then the role
            // ("advanced user" or "admin"). Each failure shows a browser alert through
            // ScriptManager instead of sending.
            if (sDate != new DateTime(2000, 1, 1) && eDate != new DateTime(2000, 1, 1))
            {
                if (strEmails == string.Empty)
                {
                    string script1 = "alert(\"Please select atleast one user!\");";
                    ScriptManager.RegisterStartupScript(this, GetType(), "ServerControlScript", script1, true);
                }
                else if (Userrole == "advanced user" || Userrole == "admin")
                    SendMail(strEmails, sDate.ToString().Replace('/', '_'), eDate.ToString().Replace('/', '_'));
                else
                {
                    string script1 = "alert(\"You have no authority to send mail!\");";
                    ScriptManager.RegisterStartupScript(this, GetType(), "ServerControlScript", script1, true);
                }

            }
            else
            {
                string script = "alert(\"Please select date first!\");";
                ScriptManager.RegisterStartupScript(this, GetType(), "ServerControlScript", script, true);
            }
            #endregion
        }
        #endregion

        #region Send Mail

        /// <summary>
        /// sdate and edate are the dates' default ToString text with each '/' turned into '_'. They
        /// go into the link's query string together with the hidden company ID. The sender is the
        /// AdminEmail setting.
        /// </summary>
        private void SendMail(string Users, string sdate, string edate)
        {
            string message = "Estimados clientes,<br/><br/>Adjunto le anexamos el Link para la descarga del Flash informativo correspondiente al día de hoy "
                + System.DateTime.Now.ToShortDateString()
                + "<br/><br/>Esperamos que esta información sea de utilidad<br/><br/>Ruego nos contacten por este medio si necesitan alguna aclaratoria o ayuda adicional.<br/><br/><br/><a href='http://reports.example/pdfNews.aspx?cid="
                + hdnCompanyID.Value
                + "&sd=" + sdate
                + "&ed=" + edate
                + "' target='_blank'>Click para descargar el PDF</a>";
            string subject = "Flash Informativo DRATEBEX";
            // ToString on a missing appSettings entry throws, so all three SMTP keys must exist.
            // SSL is enabled only when SMTPSSL is exactly the lowercase "true".
            string smtpHost = System.Configuration.ConfigurationManager.AppSettings["SMTPHost"].ToString();
            string smtpPort = System.Configuration.ConfigurationManager.AppSettings["SMTPPort"].ToString();
            string smtpSsl = System.Configuration.ConfigurationManager.AppSettings["SMTPSSL"].ToString();
            string fromEmail = AdminEmail;

            System.Net.Mail.MailMessage m = new System.Net.Mail.MailMessage();
            m.From = new System.Net.Mail.MailAddress(fromEmail);
            if (Users.Contains(","))
            {
                // Splitting "a,b," gives "a", "b" and "", and the empty piece is skipped, so the
                // trailing comma adds no recipient.
                String[] splitArray = Users.Split(',');
                for (int i = 0; i < splitArray.Length; i++)
                {
                    if (splitArray[i] == "," || splitArray[i] == "") { }
                    else
                    {
                        m.To.Add(new System.Net.Mail.MailAddress(splitArray[i].Replace(",", "")));
                    }
                }
            }
            else m.To.Add(new System.Net.Mail.MailAddress(Users));
            m.Subject = subject;
            m.Body = message;
            m.IsBodyHtml = true;

            System.Net.Mail.SmtpClient client =
                new System.Net.Mail.SmtpClient(smtpHost, Convert.ToInt32(smtpPort));
            client.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
            if (smtpSsl == "true")
                client.EnableSsl = true;

            try
            {
                client.Send(m);
            }
            catch (Exception ex)
            {
                // Only the original message text is kept, so the caller sees the SMTP reason but
                // not the original exception type.
                throw new Exception("Email not sent | Reason: [" + ex.Message + "]");
            }
        }

        #endregion

        #region Pdf Generator
        private DateTime sDate = DateTime.MinValue, eDate = DateTime.MinValue;

        private int cid = 0;
        #endregion

        #region Settings
        /// <summary>
        /// Read once, when the class is first used. A missing key makes ToString throw during type
        /// initialization, after which every use of this page type fails.
        /// </summary>
        private static string AppName = System.Configuration.ConfigurationManager.AppSettings["AppName"].ToString();
        private static string AdminEmail = System.Configuration.ConfigurationManager.AppSettings["AdminEmail"].ToString();
        #endregion
    }
}
