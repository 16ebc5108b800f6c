/*
 * Builds a "new commercials" PDF for a date range and emails it to users picked in a grid.
 * Page_Init prepares the fonts, and Page_Load marks the dates that have log records on both
 * calendars and stores the "cid" company value; radGrid_NeedDataSource lists the users. On the
 * send button, btnSend_Clicked puts the two dates into the sDate and eDate fields, gathers the
 * selected emails and checks the caller's role. GetPDF then fetches three report tables and lays
 * out a cover page, a criteria page and one page for each non-empty table. SendMail attaches the
 * resulting stream.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Calletor;
using SubSonic;
using System.Drawing;
using System.Web.UI.DataVisualization.Charting;
using System.IO;
using System.Data.OleDb;
using System.Data.SqlClient;
using CytaRen.Common;
using System.Net.Mail;

using iTextSharp;
using iTextSharp.text;
using iTextSharp.text.pdf;

using Telerik.Web.UI;

using Font = iTextSharp.text.Font;
using Rectangle = iTextSharp.text.Rectangle;

namespace CytaRen.Admin
{
    public class User_Mgmt_Pdf : Calletor.BasePage
    {

        /// <summary>
        /// These are read once, when the class is first used, and shared by every request; SendMail
        /// uses them for the subject and the sender address.
        /// </summary>
        private static string AppName = System.Configuration.ConfigurationManager.AppSettings["AppName"].ToString();
        private static string AdminEmail = System.Configuration.ConfigurationManager.AppSettings["AdminEmail"].ToString();

        #region PDF FONTS

        /// <summary>
        /// These are set on each request in Page_Init, which runs before any handler that draws PDF
        /// content.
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
        #endregion        

        protected Telerik.Web.UI.RadCodeBlock RadCodeBlock1;
        protected UpdatePanel pnlUpdate;
        protected HiddenField hdnCompanyID;
        protected RadCalendar calS;
        protected RadCalendar calE;
        protected LinkButton btnSend;
        protected Telerik.Web.UI.RadGrid radGrid;

        protected void Page_Init(object sender, EventArgs e)
        {
            // Helvetica is one of the standard PDF fonts and is not embedded; the two TrueType
            // files below are embedded in the output.
            BaseFont bfArial = BaseFont.CreateFont("Helvetica", BaseFont.CP1252, false);
            // Fonts are read from the Fonts folder one level above this page's folder.
            string serverpath = Server.MapPath("../");
            BaseFont bArial = BaseFont.CreateFont(serverpath + "Fonts/KOKILA.TTF", BaseFont.CP1252, BaseFont.EMBEDDED);
            Font FONT_TITLE = new Font(bArial, 44, Font.BOLD, BaseColor.Black);
            PDF_FONT_TITLE = FONT_TITLE;

            BaseFont PDFbase = BaseFont.CreateFont(serverpath + "Fonts/ARIAL.TTF", BaseFont.CP1252, BaseFont.EMBEDDED);
            Font FONT_TH = new Font(PDFbase, 11, Font.BOLD, BaseColor.Black);
            Font FONT_BOLD = new Font(PDFbase, 11, Font.BOLD, BaseColor.Black);
            Font FONT_DEFAULT = new Font(PDFbase, 11, Font.NORMAL, BaseColor.Black);
            Font FONT_NAV = new Font(PDFbase, 7, Font.NORMAL, BaseColor.Black);
            PDF_FONT_DEFAULT = FONT_DEFAULT;
            PDF_FONT_TH = FONT_TH;
            PDF_FONT_BOLD = FONT_BOLD;
            PDF_FONT_GRAY = new Font(bfArial, 14, Font.NORMAL, BaseColor.DarkGray);
            PDF_FONT_LIGHTGRAY = new Font(bfArial, 15, Font.NORMAL, new BaseColor(System.Drawing.Color.FromArgb(141, 141, 141)));
            PDF_FONT_HEADING = new Font(bfArial, 16, Font.BOLD, BaseColor.White);
            PDF_FONT_HEADING_GRAY = new Font(bfArial, 18, Font.BOLD, BaseColor.Gray);
            PDF_FONT_BIG = new Font(bfArial, 14, Font.NORMAL, BaseColor.Black);
            PDF_FONT_BIG_BOLD = new Font(bfArial, 14, Font.BOLD, BaseColor.Black);
            PDF_FONT_NAV = new Font(bfArial, 14, Font.BOLD, BaseColor.Red);
            // Table text uses the 7-point Arial font, not PDF_FONT_NAV.
            PDF_FONT_GridElements = FONT_NAV;
        }
        
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Utility.AddDateControlToPage(this.Page);
                SetCalendarDates();
                hdnCompanyID.Value = Utility.GetRequestedVal("cid", "0");
            }
        }

        /// <summary>
        /// Each distinct RFDate in NewCommercialLog becomes a selectable, highlighted day on both
        /// calendars, so the user can see which days have records.
        /// </summary>
        private void SetCalendarDates()
        {
            DataTable dt = NewCommercialLog.Query().DISTINCT().SetSelectList("RFDate").ExecuteDataSet().Tables[0];
            foreach (DataRow dr in dt.Rows)
            {
                // Each calendar gets its own RadCalendarDay, created with that calendar as owner,
                // rather than one instance shared by both.
                RadCalendarDay rcd = new RadCalendarDay(calS);
                rcd.Date = Utility.ToDateTime(dr["RFDate"]);
                rcd.IsDisabled = false;
                rcd.IsSelectable = true;
                rcd.ItemStyle.BackColor = System.Drawing.Color.PowderBlue;
                rcd.ItemStyle.ForeColor = System.Drawing.Color.White;
                
                calS.SpecialDays.Add(rcd);

                RadCalendarDay rcd1 = new RadCalendarDay(calE);
                rcd1.Date = Utility.ToDateTime(dr["RFDate"]);
                rcd1.IsDisabled = false;
                rcd1.IsSelectable = true;
                rcd1.ItemStyle.BackColor = System.Drawing.Color.PowderBlue;
                rcd1.ItemStyle.ForeColor = System.Drawing.Color.White;

                calE.SpecialDays.Add(rcd1);
            }
        }

        /// <summary>
        /// Fetch Grid Recprds
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        protected void radGrid_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
        {
            DataTable dt;
            // With the "0" default every user is listed; otherwise only the users with that
            // company code.
            if (hdnCompanyID.Value == "0")
            {
                dt = VSiteUser.Query().SetSelectList("*")
                    .ORDER_BY("UserName")
                    .ExecuteDataSet().Tables[0];
            }
            else
            {
                dt = VSiteUser.Query().SetSelectList("*")
                        .WHERE("CompanyCode", hdnCompanyID.Value)
                        .ORDER_BY("UserName")
                        .ExecuteDataSet().Tables[0];
            }

            radGrid.DataSource = dt;
        }

        /// <summary>
        /// These hold state for one request. btnSend_Clicked fills them before GetPDF reads them,
        /// because a new page instance starts each request at DateTime.MinValue.
        /// </summary>
        private DateTime sDate = DateTime.MinValue;
        private DateTime eDate = DateTime.MinValue;

        /// <summary>
        /// Event for Update PDF Report
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSend_Clicked(object sender, EventArgs e)
        {
            ReportFuncs rf = new ReportFuncs();
            // The role is the third column of the first row returned for the session's user ID, so
            // Rows[0] needs at least one row.
            DataTable dt = rf.GetUserIDAndRolle(Session["UserID"].ToString());
            string role = dt.Rows[0][2].ToString();

            // The dates go through a short date string, which drops any time part; a failed parse
            // leaves DateTime.MinValue.
            bool sd = DateTime.TryParse(calS.SelectedDate.ToShortDateString(), out sDate);
            bool ed = DateTime.TryParse(calE.SelectedDate.ToShortDateString(), out eDate);
            string Users = string.Empty;
            // Any earlier date, including DateTime.MinValue, is raised to this floor value. The
            // check below treats the floor as "no date chosen", so picking the floor day itself is
            // refused as well.
            if (sDate < Utility.ToDateTime("01/01/2000"))
                sDate = Utility.ToDateTime("01/01/2000");
            if (eDate < Utility.ToDateTime("01/01/2000"))
                eDate = Utility.ToDateTime("01/01/2000");
            foreach (GridItem item in radGrid.SelectedItems)
            {
                // Each selected row adds its Email data key followed by a comma, so two rows give
                // two addresses with a trailing comma; the grid must list Email in its data key
                // names.
                Users += ((Hashtable)radGrid.MasterTableView.DataKeyValues[item.ItemIndex])["Email"].ToString() + ",";
            }
            // Both dates must differ from the floor value; otherwise the user is asked to pick
            // dates.
            if (sDate != new DateTime(2000, 1, 1) && eDate != new DateTime(2000, 1, 1))
            {
                if (Users == string.Empty)
                {
                    string scriptString = "alert(\"Please select atleast one user!\");";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "ServerControlScript", scriptString, true);
                }
                else
                {
                    // Only the "advanced user" and "admin" roles may send; anyone else gets an
                    // alert and no PDF is built.
                    if (role == "advanced user" || role == "admin")
                        GetPDF(Users);
                    else
                    {
                        string scriptString = "alert(\"You have no authority to send mail!\");";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "ServerControlScript", scriptString, true);
                    }
                }
            }
            else
            {
                string scriptString = "alert(\"Please select date first!\");";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "ServerControlScript", scriptString, true);
            }
        }

        /// <summary>
        /// This method generate daily PDF report
        /// </summary>
        /// <param name="selEmail">To whom email will send</param>
        private void GetPDF(string selEmail)
        {
            string _PDFEmails = string.Empty;
            _PDFEmails = selEmail;

            ReportFuncs rf = new ReportFuncs();
            // The company ID is read from the query string again rather than from hdnCompanyID,
            // and Convert.ToInt32 throws on a value that is not a number.
            int iCompanyID = Convert.ToInt32(Utility.GetRequestedVal("cid", "0"));
            DataSet reportdata = rf.GetReportCommercialPdf(iCompanyID, Utility.ToDateTime(sDate), Utility.ToDateTime(eDate));

            // The data set is expected to hold the TV, radio and press tables at positions 0, 1
            // and 2; a PDF is built when any of them has rows.
            if (reportdata.Tables[0].Rows.Count > 0 || reportdata.Tables[1].Rows.Count > 0 || reportdata.Tables[2].Rows.Count > 0)
            {
                DataTable dtTV = reportdata.Tables[0];
                DataTable dtRadio = reportdata.Tables[1];
                DataTable dtPress = reportdata.Tables[2];

                Company oCompany = new Company(hdnCompanyID.Value);
                string fpage = "firstpage.jpg";
                string spage = "secondpage.jpg";
                // Both template images must exist: the first is the cover background and the
                // second backs every later page.
                string fpage1 = Server.MapPath("~") + "/images/newcommercialtemplate/" + fpage;
                string spage1 = Server.MapPath("~") + "/images/newcommercialtemplate/" + spage;
                if (System.IO.File.Exists(fpage1) && System.IO.File.Exists(spage1))
                {
                    iTextSharp.text.Image bgImage1 = iTextSharp.text.Image.GetInstance(fpage1);
                    iTextSharp.text.Image bgImage2 = iTextSharp.text.Image.GetInstance(spage1);

                    // The page size comes from the cover image's dimensions; both backgrounds are
                    // scaled to fit it and anchored at the bottom-left corner, so each fills a
                    // whole page.
                    iTextSharp.text.Rectangle size = new Rectangle(bgImage1.Width, bgImage1.Height);
                    iTextSharp.text.Document pdfDoc = new iTextSharp.text.Document(size);
                    bgImage1.Alignment = 666;
                    bgImage2.Alignment = 666;

                    bgImage1.ScaleToFit(size.Width, size.Height);
                    bgImage2.ScaleToFit(size.Width, size.Height);

                    bgImage1.SetAbsolutePosition(0, 0);
                    bgImage2.SetAbsolutePosition(0, 0);

                    // The PDF is written to memory, not to disk, and later attached straight from
                    // this stream.
                    MemoryStream memoryStream = new MemoryStream();
                    PdfWriter writer = PdfWriter.GetInstance(pdfDoc, memoryStream);

                    TwoColumnHeaderFooter footerPage = new TwoColumnHeaderFooter();
                    // The page event handler is attached before Open so it is in place for the
                    // first page.
                    writer.PageEvent = footerPage;
                    pdfDoc.Open();

                    // The cover and criteria pages always appear, while each list method adds no
                    // page when its table is empty.
                    CreatePDFPage_Home(pdfDoc, writer, bgImage1, "NEW COMMERCIALS");
                    CreatePDFPage_Criteria(pdfDoc, writer, bgImage2, Utility.ToDateTime(sDate), Utility.ToDateTime(eDate));
                    CreatePDFPage_TVList(pdfDoc, writer, bgImage2, dtTV);
                    CreatePDFPage_RADIOList(pdfDoc, writer, bgImage2, dtRadio);
                    CreatePDFPage_PRESSList(pdfDoc, writer, bgImage2, dtPress);
                    // CloseStream must be false before Close, otherwise closing the document would
                    // also close memoryStream and the attachment could not read it.
                    writer.CloseStream = false;
                    pdfDoc.Close();

                    // Rewinding lets the attachment read the PDF from its first byte.
                    memoryStream.Position = 0;

                    SendMail(memoryStream, _PDFEmails);
                    string scriptString = "alert(\"pdf sent successfully!\");";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "ServerControlScript", scriptString, true);
                }
                else
                {
                    string scriptString = "alert(\"NewCommercial Templates not exists!\");";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "ServerControlScript", scriptString, true);
                }
            }
            else
            {
                string scriptString = "alert(\"No Record Exists!\");";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "ServerControlScript", scriptString, true);
            }
        }

        private void SendMail(System.IO.MemoryStream memoryStream, string Users)
        {
            // The body is plain text sent with IsBodyHtml set, and the sender is the configured
            // AdminEmail.
            string bodyText = "These are New Commercial";
            string subject = AppName + " New Commercial";
            string host = System.Configuration.ConfigurationManager.AppSettings["SMTPHost"].ToString();
            string port = System.Configuration.ConfigurationManager.AppSettings["SMTPPort"].ToString();
            // SSL is switched on only when SMTPSSL is exactly the lowercase string "true"; "True"
            // leaves it off.
            string isSSL = System.Configuration.ConfigurationManager.AppSettings["SMTPSSL"].ToString();
            string mail_username = AdminEmail;

            

            MailMessage oMessage = new MailMessage();
            oMessage.From = new MailAddress(mail_username);
            
            // A comma-joined list is split and its empty entries are skipped, such as the one
            // after the trailing comma from btnSend_Clicked. A single address without a comma is
            // added as it is.
            if (Users.Contains(","))
            {
                string[] strSplitEmail = Users.Split(',');
                for (int i = 0; i < strSplitEmail.Length; i++)
                {
                    if (!(strSplitEmail[i] == "," || strSplitEmail[i] == ""))
                    {
                        oMessage.To.Add(new MailAddress(strSplitEmail[i].Replace(",", "")));
                    }
                }
            }
            else
            {
                oMessage.To.Add(new MailAddress(Users));
            }
            oMessage.Subject = subject;
            oMessage.Body = bodyText;
            oMessage.IsBodyHtml = true;

            oMessage.Attachments.Add(new System.Net.Mail.Attachment(memoryStream, "NewCommercial.pdf"));

            SmtpClient smtpClient = new SmtpClient(host, Convert.ToInt32(port));
            smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
            if (isSSL == "true")
            {
                smtpClient.EnableSsl = true;
            }

            try
            {
                smtpClient.Send(oMessage);
            }
            catch (Exception e)
            {
                // A send failure is rethrown as a new exception carrying the original message, so
                // GetPDF never reaches its success alert.
                throw new Exception("Email not sent | Reason: [" + e.Message + "]");
            }
        }

        #region PDF_CreationCode

        private void CreatePDFPage_Home(iTextSharp.text.Document pdfDoc, PdfWriter writer, iTextSharp.text.Image bgImage, string title)
        {
            // Each page method starts a new page and draws its background on DirectContentUnder,
            // the layer beneath the text added afterwards.
            pdfDoc.NewPage();

            PdfContentByte cb = writer.DirectContentUnder;
            cb.AddImage(bgImage);

            // Leading newlines push the title down the page: five lines at 44-point leading move
            // it roughly 220 points below the top margin.
            Paragraph heading = new Paragraph(44, "\n\n\n\n\n" + title, PDF_FONT_TITLE);
            heading.Alignment = Element.ALIGN_CENTER;
            // The date line shows the current server date as day, full month name and year, and
            // thirteen 18-point lines push it further down.
            Paragraph date = new Paragraph(18, "\n\n\n\n\n\n\n\n\n\n\n\n\n" + DateTime.Now.ToString("dd MMMM yyyy"), PDF_FONT_HEADING_GRAY);

            pdfDoc.Add(heading);
            pdfDoc.Add(date);
        }

        private void CreatePDFPage_Criteria(iTextSharp.text.Document pdfDoc, PdfWriter writer, iTextSharp.text.Image bgImage, DateTime sDate, DateTime eDate)
        {
            pdfDoc.NewPage();

            PdfContentByte cb = writer.DirectContentUnder;
            cb.AddImage(bgImage);

            Paragraph heading = new Paragraph(14, "\n\n\nNEW COMMERCIALS", PDF_FONT_HEADING);
            heading.Alignment = Element.ALIGN_LEFT;
            // A 330-point indent keeps the heading and the date range in the right-hand part of
            // the page.
            heading.IndentationLeft = 330;
            heading.SpacingAfter = 16;
            pdfDoc.Add(heading);

            Paragraph mTitle = new Paragraph();
            mTitle.Add(new iTextSharp.text.Chunk("\n\n\n\n\n\n\n\n\n\n\n\n\n\n New Commercials", PDF_FONT_BIG_BOLD));
            mTitle.Alignment = Element.ALIGN_CENTER;

            pdfDoc.Add(mTitle);

            Paragraph p2 = new Paragraph("From: " + sDate.ToString("dd MMMM, yyyy") + "\n To: " + eDate.ToString("dd MMMM, yyyy"), PDF_FONT_LIGHTGRAY);
            p2.Alignment = Element.ALIGN_LEFT;
            p2.IndentationLeft = 330;
            pdfDoc.Add(p2);
        }

        private void CreatePDFPage_TVList(iTextSharp.text.Document pdfDoc, PdfWriter writer, iTextSharp.text.Image bgImage, DataTable dtTV)
        {
            if (dtTV.Rows.Count > 0)
            {
                pdfDoc.NewPage();

                PdfContentByte cb = writer.DirectContentUnder;
                cb.AddImage(bgImage);

                Paragraph heading = new Paragraph(14, "\n\n\nTV\n\n\n\n", PDF_FONT_HEADING);
                heading.Alignment = Element.ALIGN_LEFT;
                heading.IndentationLeft = 330;
                pdfDoc.Add(heading);

                // The anchor named "TV" (and "Radio" and "Press" on the other list pages) makes a
                // named destination on this page that links can target; "." is its visible text.
                Anchor anchor = new Anchor(".");
                anchor.Name = "TV";
                Paragraph db110 = new Paragraph();
                db110.Add(anchor);
                pdfDoc.Add(db110);

                PdfPTable TrafficTypePdfTable = GetPDFTable(dtTV);
                pdfDoc.Add(TrafficTypePdfTable);
            }
        }

        private void CreatePDFPage_RADIOList(iTextSharp.text.Document pdfDoc, PdfWriter writer, iTextSharp.text.Image bgImage, DataTable dtRadio)
        {
            if (dtRadio.Rows.Count > 0)
            {
                pdfDoc.NewPage();

                PdfContentByte cb = writer.DirectContentUnder;
                cb.AddImage(bgImage);

                Paragraph heading = new Paragraph(14, "\n\n\nRADIO\n\n\n\n", PDF_FONT_HEADING);
                heading.Alignment = Element.ALIGN_LEFT;
                heading.IndentationLeft = 330;
                pdfDoc.Add(heading);

                Anchor anchor = new Anchor(".");
                anchor.Name = "Radio";
                Paragraph db110 = new Paragraph();
                db110.Add(anchor);
                pdfDoc.Add(db110);

                PdfPTable TrafficTypePdfTable = GetPDFTable(dtRadio);
                pdfDoc.Add(TrafficTypePdfTable);
            }
        }

        private void CreatePDFPage_PRESSList(iTextSharp.text.Document pdfDoc, PdfWriter writer, iTextSharp.text.Image bgImage, DataTable dtPress)
        {
            if (dtPress.Rows.Count > 0)
            {
                pdfDoc.NewPage();

                PdfContentByte cb = writer.DirectContentUnder;
                cb.AddImage(bgImage);

                Paragraph heading = new Paragraph(14, "\n\n\nPRESS\n\n\n\n", PDF_FONT_HEADING);
                heading.Alignment = Element.ALIGN_LEFT;
                heading.IndentationLeft = 330;
                pdfDoc.Add(heading);

                Anchor anchor = new Anchor(".");
                anchor.Name = "Press";
                Paragraph db110 = new Paragraph();
                db110.Add(anchor);
                pdfDoc.Add(db110);

                PdfPTable TrafficTypePdfTable = GetPDFTable(dtPress);
                pdfDoc.Add(TrafficTypePdfTable);
            }
        }

        #endregion

        /// <summary>
        /// Column 0 of the report table is left out and columns 1 onward move one cell to the left.
        /// The last data column becomes a cell with preview and download links, and a blank cell
        /// fills the final slot.
        /// </summary>
        private PdfPTable GetPDFTable(DataTable dt)
        {
            // Callers check for rows first; this zero-column table only covers a direct call with
            // an empty table.
            if (dt.Rows.Count == 0)
                return new PdfPTable(0);

            int iColCount = dt.Columns.Count;
            PdfPTable table = new PdfPTable(iColCount);
            table.WidthPercentage = 100f;
            // SetWidths needs one width per column, so the report tables must have exactly nine
            // columns. Columns 1 to 8 then fill cells 0 to 7, and cell 8 is the blank filler with
            // width 2.
            float[] widths = new float[] { 7f, 10f, 10f, 20f, 7f, 15f, 20f, 7f, 2f };
            table.SetWidths(widths);

            PdfPCell[] cells = new PdfPCell[iColCount];

            for (Int32 col = 1; col < iColCount; col++)
            {

                string newCol = "";
                // Each column name is split into words by SubSonic's ToWords and rejoined with a
                // space after every word.
                String[] col1 = SubSonic.Sugar.Strings.ToWords(dt.Columns[col].ColumnName);
                foreach (string s in col1)
                    newCol += s + " ";

                cells[col - 1] = new PdfPCell();
                cells[col - 1].AddElement(new iTextSharp.text.Chunk(newCol, PDF_FONT_BOLD));
                cells[col - 1].Border = 0;
                cells[col - 1].BorderColorLeft = BaseColor.White;
                cells[col - 1].BorderWidthTop = 1;
                cells[col - 1].BorderWidthBottom = 1;
                // The first header cell carries the left border. The last one carries the right
                // border and spans two columns, so the outline reaches across the filler slot.
                if (col == 1)
                {
                    cells[col - 1].BorderWidthLeft = 1;
                    cells[col - 1].BorderColorLeft = BaseColor.Black;
                    cells[col - 1].PaddingLeft = 5;
                }
                if (col == iColCount - 1)
                {
                    cells[col - 1].BorderWidthRight = 1;
                    cells[col - 1].BorderColorRight = BaseColor.Black;
                    cells[col - 1].Colspan = 2;
                }
                cells[col - 1].PaddingTop = 10;
                cells[col - 1].PaddingBottom = 20;
            }
            cells[iColCount - 1] = new PdfPCell();

            table.Rows.Add(new PdfPRow(cells));

            int iRow = 0;

            foreach (DataRow row in dt.Rows)
            {
                iTextSharp.text.pdf.PdfPCell[] datacell = new iTextSharp.text.pdf.PdfPCell[iColCount];
                for (int col = 1; col < iColCount; col++)
                {
                    // The last data column holds the value that goes into both link query strings,
                    // id for preview and FTD for download.
                    if (col == iColCount - 1)
                    {
                        datacell[col - 1] = new PdfPCell();
                        iTextSharp.text.Chunk Previewchunk = new iTextSharp.text.Chunk("PREVIEW", PDF_FONT_GridElements);
                        iTextSharp.text.Chunk DownloadChunk = new iTextSharp.text.Chunk("/Download", PDF_FONT_GridElements);

                        String Previewurl = String.Empty ;
                        String Downloadurl = String.Empty;
                        // One of two hosts is chosen from the country code that AppUser.GetCountry
                        // returns.
                        if(AppUser.GetCountry() == 58)
                        {
                            Previewurl = "http://www.portal-one.example/pdf-popup.aspx?id=" + Utility.IsNullStr(dt.Rows[iRow][col]);
                            Downloadurl = "http://www.portal-one.example/pdf-popup.aspx?FTD=" + Utility.IsNullStr(dt.Rows[iRow][col]);
                        }
                        else
                        {
                            Previewurl = "http://www.portal-two.example/pdf-popup.aspx?id=" + Utility.IsNullStr(dt.Rows[iRow][col]);
                            Downloadurl = "http://www.portal-two.example/pdf-popup.aspx?FTD=" + Utility.IsNullStr(dt.Rows[iRow][col]);
                        }

                        // SetAction makes each chunk a clickable link in the PDF.
                        Previewchunk.SetAction(new iTextSharp.text.pdf.PdfAction(Previewurl));
                        DownloadChunk.SetAction(new iTextSharp.text.pdf.PdfAction(Downloadurl));
                        datacell[col - 1].AddElement(Previewchunk);
                        datacell[col - 1].AddElement(DownloadChunk);
                        datacell[col - 1].Border = 0;
                    }
                    else
                    {
                        datacell[col - 1] = new PdfPCell();
                        datacell[col - 1].AddElement(new iTextSharp.text.Chunk(Utility.IsNullStr(dt.Rows[iRow][col], ""), PDF_FONT_GridElements));
                        datacell[col - 1].Border = 0;
                    }
                }

                // The filler cell keeps each data row at the full column count.
                datacell[iColCount - 1] = new PdfPCell();
                datacell[iColCount - 1].Border = 0;
                datacell[iColCount - 1].PaddingTop = 10;

                table.Rows.Add(new PdfPRow(datacell));
                // iRow follows the foreach position, so dt.Rows[iRow] is always the current row.
                iRow++;
            }

            return table;
        }
    }
}
