/*
 * Lets an administrator pick a start and an end date on two calendars, then builds a "New
 * Commercials" PDF for each company and mails it to that company's users. Page_Init prepares the
 * fonts, and Page_Load highlights the days that have commercial-log data. btnSend_Clicked checks
 * the dates and the caller's role before calling GetPDF, which loops over companies and gathers
 * recipient addresses. GetPDFDetail fetches TV, radio and press rows for the range, lays out the
 * pages in memory and passes the stream to SendMail. The sDate and eDate fields carry the range
 * from the click handler into GetPDFDetail, so they must be set first.
 */
namespace CytaRen.Admin
{
    using System;
    using System.Data;
    using System.Web.UI;
    using Calletor;
    using Telerik.Web.UI;
    using System.Configuration;
    using System.IO;
    using Color = System.Drawing.Color;
    using iTextSharp.text;
    using iTextSharp.text.pdf;
    using System.Net.Mail;
    using System.Web.Security;

    public partial class User_Mgmt_allPdf : BasePage
    {
        #region Pdf Definition
        /// <summary>
        /// Fonts used by the page builders below. All are created in Page_Init, so they exist
        /// before any click handler runs.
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

        /// <summary>
        /// Start and end of the report range. btnSend_Clicked writes them and GetPDFDetail reads
        /// them; they stay MinValue until a send is attempted.
        /// </summary>
        private DateTime sDate = DateTime.MinValue;
        private DateTime eDate = DateTime.MinValue;
        /// <summary>
        /// Read once, when the class is first used, and shared across requests. AppName prefixes
        /// the mail subject and AdminEmail is the sender address.
        /// </summary>
        private static string AppName = ConfigurationManager.AppSettings["AppName"].ToString();
        private static string AdminEmail = ConfigurationManager.AppSettings["AdminEmail"].ToString();

        protected void Page_Init(object sender, EventArgs e)
        {
            // The physical folder one level above this page's folder; the TrueType files are
            // loaded from its Fonts subfolder.
            string pdfPath = Server.MapPath(@"../");

            // Helvetica is a built-in PDF font and is not embedded. The two TrueType fonts are
            // embedded with the Windows-1252 encoding, which limits text to that code page's
            // characters.
            BaseFont bfHelvetica = BaseFont.CreateFont("Helvetica", BaseFont.CP1252, false);
            BaseFont bfHindi = BaseFont.CreateFont(pdfPath + @"Fonts/KOKILA.TTF", BaseFont.CP1252, BaseFont.EMBEDDED);
            BaseFont bf1 = BaseFont.CreateFont(pdfPath + @"Fonts/ARIAL.TTF", BaseFont.CP1252, BaseFont.EMBEDDED);

            // 44-point bold face, used only for the cover-page title.
            Font ff = new Font(bfHindi, 44, Font.BOLD, BaseColor.Black);
            PDF_FONT_TITLE = ff;

            Font fTH = new Font(bf1, 11, Font.BOLD, BaseColor.Black);
            Font fBold = new Font(bf1, 11, Font.BOLD, BaseColor.Black);
            Font fDef = new Font(bf1, 11, Font.NORMAL, BaseColor.Black);
            // 7-point face for the data cells and the link text built in GetPDFTable.
            Font fGridElements = new Font(bf1, 7, Font.NORMAL, BaseColor.Black);
            PDF_FONT_DEFAULT = fDef;
            PDF_FONT_TH = fTH;
            PDF_FONT_BOLD = fBold;

            PDF_FONT_GRAY = new Font(bfHelvetica, 14, Font.NORMAL, BaseColor.DarkGray);
            PDF_FONT_LIGHTGRAY = new Font(bfHelvetica, 15, Font.NORMAL, new BaseColor(Color.FromArgb(141, 141, 141)));
            PDF_FONT_HEADING = new Font(bfHelvetica, 16, Font.BOLD, BaseColor.White);
            PDF_FONT_HEADING_GRAY = new Font(bfHelvetica, 18, Font.BOLD, BaseColor.Gray);
            PDF_FONT_BIG = new Font(bfHelvetica, 14, Font.NORMAL, BaseColor.Black);
            PDF_FONT_BIG_BOLD = new Font(bfHelvetica, 14, Font.BOLD, BaseColor.Black);
            PDF_FONT_NAV = new Font(bfHelvetica, 14, Font.BOLD, BaseColor.Red);
            PDF_FONT_GridElements = fGridElements;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Done only on the first request, not on postbacks such as the Send click.
            if (!IsPostBack)
            {
                CytaRen.Common.Utility.AddDateControlToPage(this.Page);
                this.SetCalendarDates();
            }
        }

        #region SetCalendarDates

        /// <summary>
        /// Method to Set Calendar Date from the records in database Table name:NewCommercialLog
        /// Select the Dates in which data are presents in the database
        /// 
        /// </summary>
        private void SetCalendarDates()
        {
            // Retrive data from database table name "NewCommercialLog" based on the date
            DataTable dt = NewCommercialLog.Query().DISTINCT().SetSelectList("RFDate").ExecuteDataSet().Tables[0];

            // Each distinct RFDate becomes a highlighted, selectable day on both calendars. A
            // separate RadCalendarDay is built for each calendar because each one is created with
            // its owning calendar.
            RadCalendarDay v;
            foreach (DataRow r in dt.Rows)
            {
                v = new RadCalendarDay(calS);
                v.Date = CytaRen.Common.Utility.ToDateTime(r["RFDate"]);
                v.IsDisabled = false;
                v.IsSelectable = true;
                v.ItemStyle.BackColor = Color.PowderBlue;
                v.ItemStyle.ForeColor = Color.White;
                this.calS.SpecialDays.Add(v);

                v = new RadCalendarDay(calE);
                v.Date = CytaRen.Common.Utility.ToDateTime(r["RFDate"]);
                v.IsDisabled = false;
                v.IsSelectable = true;
                v.ItemStyle.BackColor = Color.PowderBlue;
                v.ItemStyle.ForeColor = Color.White;
                this.calE.SpecialDays.Add(v);
            }
        }

        #endregion

        protected void btnSend_Clicked(object sender, EventArgs e)
        {
            CytaRen.Common.ReportFuncs fn = new CytaRen.Common.ReportFuncs();
            // The caller's role is the third column of the first row returned for the session's
            // user ID.
            DataTable dtuser = fn.GetUserIDAndRolle(Session["UserID"].ToString());
            string Rolle = dtuser.Rows[0][2].ToString();

            // Each selection is turned into a short date string and parsed back, which keeps only
            // the date part. A failed parse leaves the field at DateTime.MinValue.
            bool pd = DateTime.TryParse(calS.SelectedDate.ToShortDateString(), out sDate);
            bool pd2 = DateTime.TryParse(calE.SelectedDate.ToShortDateString(), out eDate);

            // Any date before 1 Jan 2000, such as MinValue, is raised to that day. The check below
            // can then test a single value for both dates.
            if (sDate < CytaRen.Common.Utility.ToDateTime("01/01/2000")) sDate = CytaRen.Common.Utility.ToDateTime("01/01/2000");
            if (eDate < CytaRen.Common.Utility.ToDateTime("01/01/2000")) eDate = CytaRen.Common.Utility.ToDateTime("01/01/2000");

            // 01/01/2000 serves as the "not selected" marker, so a real pick of that day counts
            // as unselected.
            if (sDate != new DateTime(2000, 1, 1) && eDate != new DateTime(2000, 1, 1))
            {
                // Only the exact role strings "advanced user" and "admin" may send. Any other role
                // gets an alert and nothing is generated.
                if (Rolle == "advanced user" || Rolle == "admin")
                {
                    this.GetPDF();
                }
                else
                {
                    string script = "alert(\"You have no authority to send mail!\");";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "ServerControlScript", script, true);
                }
            }
            else
            {
                // Reached when either date was left unset or was earlier than 2000.
                string script = "alert(\"Please select date first!\");";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "ServerControlScript", script, true);
            }

        }

        private void GetPDF()
        {
            string UserEmails = string.Empty;
            // One report per distinct company code. A company with no report rows for the range,
            // or no "user" accounts, gets no mail.
            DataTable compyr = Company.Query().DISTINCT().SetSelectList("CompanyCode").ExecuteDataSet().Tables[0];
            if (compyr.Rows.Count > 0)
            {
                foreach (DataRow DR in compyr.Rows)
                {
                    int CompanyId = Convert.ToInt32(DR["CompanyCode"].ToString());
                    //for Users with Role User
                    DataTable dtuser = VSiteUser.Query().DISTINCT().SetSelectList("Email").WHERE("RoleName", "user").AND("CompanyCode", CompanyId).ExecuteDataSet().Tables[0];
                    UserEmails = string.Empty;
                    foreach (DataRow Dr in dtuser.Rows)
                    {
                        UserEmails += Dr["Email"].ToString() + ",";
                    }
                    GetPDFDetail(CompanyId, UserEmails);
                }
                // Shown once after all companies are processed, whether or not any mail went out.
                // A mail failure throws from SendMail and leaves the loop before this point.
                string script = "alert(\"pdf sent successfully!\");";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "ServerControlScript", script, true);
            }
            else
            {
                // Reached only when the company table is empty.
                string script = "alert(\"No Record Exists!\");";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "ServerControlScript", script, true);
            }
        }

        private void GetPDFDetail(int CompanyID, string UserEmails)
        {
            CytaRen.Common.ReportFuncs rpt = new CytaRen.Common.ReportFuncs();
            // Table 0 holds TV rows, table 1 radio and table 2 press, matching the page order
            // below. The PDF is built only if at least one of them has rows.
            DataSet ds = rpt.GetReportCommercialPdf(Convert.ToInt32(CompanyID), CytaRen.Common.Utility.ToDateTime(sDate), CytaRen.Common.Utility.ToDateTime(eDate));
            if (ds.Tables[0].Rows.Count > 0 || ds.Tables[1].Rows.Count > 0 || ds.Tables[2].Rows.Count > 0)
            {
                DataTable dtTvList = ds.Tables[0];
                DataTable dtRadioList = ds.Tables[1];
                DataTable dtPressList = ds.Tables[2];
                Calletor.Company comp = new Calletor.Company(CompanyID);
                string imageFName = "firstpage.jpg";
                string imageFName1 = "secondpage.jpg";
                string imageFPath = Server.MapPath("~") + @"/images/newcommercialtemplate/" + imageFName;
                string imageSPath = Server.MapPath("~") + @"/images/newcommercialtemplate/" + imageFName1;
                Image headerImage = Image.GetInstance(imageFPath);
                Image scoundImage = Image.GetInstance(imageSPath);
                // Page size is taken from the cover image's width and height. Both backgrounds are
                // scaled to fit within it and pinned at the bottom-left corner.
                Rectangle pdfRect = new Rectangle(headerImage.Width, headerImage.Height);

                Document pdfDoc = new Document(pdfRect);

                headerImage.Alignment = 666;
                scoundImage.Alignment = 666;

                headerImage.ScaleToFit(pdfRect.Width, pdfRect.Height);
                scoundImage.ScaleToFit(pdfRect.Width, pdfRect.Height);

                headerImage.SetAbsolutePosition(0, 0);
                scoundImage.SetAbsolutePosition(0, 0);

                MemoryStream memoryStream = new MemoryStream();
                // The writer streams the document into memory. The header/footer handler is
                // attached before Open so it applies from the first page.
                PdfWriter writer = PdfWriter.GetInstance(pdfDoc, memoryStream);
                TwoColumnHeaderFooter eventProcs = new TwoColumnHeaderFooter();
                writer.PageEvent = eventProcs;
                pdfDoc.Open();
                // Cover and criteria pages are always added; each list page is added only when its
                // table has rows.
                CreatePDFPage_Home(pdfDoc, writer, headerImage, "NEW COMMERCIALS");
                CreatePDFPage_Criteria(pdfDoc, writer, scoundImage, CytaRen.Common.Utility.ToDateTime(sDate), CytaRen.Common.Utility.ToDateTime(eDate));
                CreatePDFPage_TVList(pdfDoc, writer, scoundImage, dtTvList);
                CreatePDFPage_RADIOList(pdfDoc, writer, scoundImage, dtRadioList);
                CreatePDFPage_PRESSList(pdfDoc, writer, scoundImage, dtPressList);
                // Without CloseStream = false, closing the document would also close memoryStream.
                // Rewinding to 0 lets the mail attachment read the PDF from its start.
                writer.CloseStream = false;
                pdfDoc.Close();
                memoryStream.Position = 0;
                SendMail(memoryStream, UserEmails);
            }
        }

        /// <summary>
        /// Sends the PDF stream as one attachment named NewCommercial.pdf to every address in the
        /// comma-separated list. AdminEmail is the sender, and the SMTP settings come from
        /// appSettings.
        /// </summary>
        private void SendMail(MemoryStream memoryStream, string Users)
        {
            // An empty list means the company has no "user" accounts, so nothing is sent.
            if (string.IsNullOrEmpty(Users))
                return;

            string Email = string.Empty;
            string Message = "These are New Commercial";
            string Subject = AppName + " New Commercial";

            Email = Users;
            string SMTPHost = ConfigurationManager.AppSettings["SMTPHost"].ToString();
            string SMTPPort = ConfigurationManager.AppSettings["SMTPPort"].ToString();
            string SMTPSSL = ConfigurationManager.AppSettings["SMTPSSL"].ToString();

            string myEmail = AdminEmail;

            MailMessage mm = new MailMessage();

            mm.From = new MailAddress(myEmail);

            if (Email.Contains(","))
            {
                string[] em = Email.Split(',');
                for (int k = 0; k < em.Length; k++)
                {
                    if (em[k] == "," || em[k] == "")
                    {
                    }
                    else
                    {
                        mm.To.Add(new MailAddress(em[k].Replace(",", "")));
                    }
                }
            }
            else
            {
                mm.To.Add(new MailAddress(Email));
            }

            mm.Subject = Subject;
            mm.Body = Message;

            mm.IsBodyHtml = true;
            mm.Attachments.Add(new Attachment(memoryStream, "NewCommercial.pdf"));

            SmtpClient smtp = new SmtpClient(SMTPHost, Convert.ToInt32(SMTPPort));
            smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
            // SSL is switched on only for the exact lower-case value "true".
            if (SMTPSSL == "true")
            {
                smtp.EnableSsl = true;
            }

            try
            {
                smtp.Send(mm);
            }
            catch (Exception ex)
            {
                // Any send failure is rethrown with the SMTP message inside it, which ends the
                // company loop in GetPDF.
                throw new Exception("Email not sent | Reason: [" + ex.Message + "]");
            }
        }

        #region CreatePDFPages

        private void CreatePDFPage_Home(Document pdfDoc, PdfWriter writer, Image bgImage, string title)
        {
            // Each page builder starts a new page and draws its background on DirectContentUnder,
            // beneath the text added through pdfDoc.
            pdfDoc.NewPage();
            PdfContentByte cb = writer.DirectContentUnder;
            cb.AddImage(bgImage);

            // Leading newlines push the title down the cover. The date line below is pushed
            // further by thirteen newlines and shows today's date as day, full month name and
            // year.
            Paragraph blank = new Paragraph(44f, "\n\n\n\n\n" + title, PDF_FONT_TITLE);
            blank.Alignment = Element.ALIGN_CENTER;
            Paragraph date = new Paragraph(18, "\n\n\n\n\n\n\n\n\n\n\n\n\n" + System.DateTime.Now.ToString("dd MMMM yyyy"), PDF_FONT_HEADING_GRAY);

            pdfDoc.Add(blank);
            pdfDoc.Add(date);
        }

        private void CreatePDFPage_Criteria(Document pdfDoc, PdfWriter writer, Image bgImage, DateTime sDate, DateTime eDate)
        {
            pdfDoc.NewPage();
            PdfContentByte cb = writer.DirectContentUnder;
            cb.AddImage(bgImage);

            Paragraph heading = new Paragraph(14f, "\n\n\nNEW COMMERCIALS", PDF_FONT_HEADING);
            heading.Alignment = Element.ALIGN_LEFT;
            // The 330-point left indent places the heading in the right part of the page; the
            // list-page headings use the same indent.
            heading.IndentationLeft = 330;
            heading.SpacingAfter = 16;
            pdfDoc.Add(heading);

            Paragraph headingNR = new Paragraph();
            headingNR.Add(new Chunk("\n\n\n\n\n\n\n\n\n\n\n\n\n\n New Commercials", PDF_FONT_BIG_BOLD));
            headingNR.Alignment = Element.ALIGN_CENTER;
            pdfDoc.Add(headingNR);
            // The range is printed as day, full month name and four-digit year, with From and To
            // on separate lines.
            Paragraph date = new Paragraph("From: " + sDate.ToString("dd MMMM, yyyy") + "\n To: " + eDate.ToString("dd MMMM, yyyy"), PDF_FONT_LIGHTGRAY);
            date.Alignment = Element.ALIGN_LEFT;
            date.IndentationLeft = 330;
            pdfDoc.Add(date);
        }

        /// <summary>
        /// Method to Create the PDF page with TV CONTENT
        /// </summary>
        private void CreatePDFPage_TVList(Document pdfDoc, PdfWriter writer, Image bgImage, DataTable dtTV)
        {
            // With no TV rows, no page is added for TV.
            if (dtTV.Rows.Count > 0)
            {
                pdfDoc.NewPage();
                PdfContentByte cb = writer.DirectContentUnder;
                cb.AddImage(bgImage);

                Paragraph heading = new Paragraph(14f, "\n\n\nTV\n\n\n\n", PDF_FONT_HEADING);
                heading.Alignment = Element.ALIGN_LEFT;
                heading.IndentationLeft = 330;
                pdfDoc.Add(heading);

                // A named destination "TV", carried by a one-character anchor, lets links
                // elsewhere in the PDF jump to this section.
                Anchor anchorTarget = new Anchor(".");
                anchorTarget.Name = "TV";
                Paragraph blank = new Paragraph();
                blank.Add(anchorTarget);
                pdfDoc.Add(blank);

                PdfPTable pdfTab = this.GetPDFTable(dtTV);
                pdfDoc.Add(pdfTab);
            }
        }

        private void CreatePDFPage_RADIOList(Document pdfDoc, PdfWriter writer, Image bgImage, DataTable dtRadio)
        {
            // Same layout as the TV page, with heading RADIO and anchor name "Radio"; skipped when
            // there are no radio rows.
            if (dtRadio.Rows.Count > 0)
            {
                pdfDoc.NewPage();
                PdfContentByte cb = writer.DirectContentUnder;
                cb.AddImage(bgImage);

                Paragraph heading = new Paragraph(14f, "\n\n\nRADIO\n\n\n\n", PDF_FONT_HEADING);
                heading.Alignment = Element.ALIGN_LEFT;
                heading.IndentationLeft = 330;
                pdfDoc.Add(heading);

                Anchor anchorTarget = new Anchor(".");
                anchorTarget.Name = "Radio";
                Paragraph blank = new Paragraph();
                blank.Add(anchorTarget);
                pdfDoc.Add(blank);

                PdfPTable pdfTab = this.GetPDFTable(dtRadio);
                pdfDoc.Add(pdfTab);
            }
        }

        /// <summary>
        /// Method to Create the PDF page with Press CONTENT
        /// </summary>
        private void CreatePDFPage_PRESSList(Document pdfDoc, PdfWriter writer, Image bgImage, DataTable dtPress)
        {
            // Same layout again, with heading PRESS and anchor "Press"; skipped when there are no
            // press rows.
            if (dtPress.Rows.Count > 0)
            {
                pdfDoc.NewPage();
                PdfContentByte cb = writer.DirectContentUnder;
                cb.AddImage(bgImage);

                Paragraph heading = new Paragraph(14f, "\n\n\nPRESS\n\n\n\n", PDF_FONT_HEADING);
                heading.Alignment = Element.ALIGN_LEFT;
                heading.IndentationLeft = 330;
                pdfDoc.Add(heading);

                Anchor anchorTarget = new Anchor(".");
                anchorTarget.Name = "Press";
                Paragraph blank = new Paragraph();
                blank.Add(anchorTarget);
                pdfDoc.Add(blank);

                PdfPTable pdfTab = this.GetPDFTable(dtPress);
                pdfDoc.Add(pdfTab);
            }
        }

        /// <summary>
        /// Method to Create the data table for the TV, Radio and Press PDF pages
        /// </summary>
        private PdfPTable GetPDFTable(DataTable dt)
        {
            // An empty table gives a zero-column table. The list pages never reach this, because
            // they check for rows first.
            if (dt.Rows.Count == 0)
                return new PdfPTable(0);
            else
            {
                int colCount = dt.Columns.Count;
                int rowCount = dt.Rows.Count;
                int rowCountAct = rowCount + 3;
                PdfPTable table = new PdfPTable(colCount);
                table.WidthPercentage = 100;
                // One relative width per column, nine in all. SetWidths needs this count to match
                // colCount, so the input tables must have nine columns.
                float[] width = new float[] { 7f, 10f, 10f, 20f, 7f, 15f, 20f, 7f, 2f };
                table.SetWidths(width);
                PdfPCell[] cells = new PdfPCell[colCount];
                // Column 0 is never printed, so column j goes into cell j-1. With nine columns,
                // the names of columns 1–8 fill cells 0–7, and cell 7 spans two columns to cover
                // the ninth slot. cells[8] then gets an empty placeholder.
                for (int j = 1; j < colCount; j++)
                {
                    string colName = "";
                    // SubSonic's helper splits the column name into words, which are rejoined with
                    // spaces to form the header label.
                    string[] wordArray = SubSonic.Sugar.Strings.ToWords(dt.Columns[j].ColumnName);
                    foreach (string word in wordArray)
                        colName += word + " ";

                    cells[j - 1] = new PdfPCell();
                    cells[j - 1].AddElement(new Chunk(colName, PDF_FONT_BOLD));
                    cells[j - 1].Border = 0;
                    cells[j - 1].BorderColorLeft = BaseColor.White;
                    cells[j - 1].BorderWidthTop = 1;
                    cells[j - 1].BorderWidthBottom = 1;
                    // Only the outer edges get side borders, so the header row reads as one box
                    // with rules at top and bottom.
                    if (j == 1)
                    {
                        cells[j - 1].BorderWidthLeft = 1;
                        cells[j - 1].BorderColorLeft = BaseColor.Black;
                        cells[j - 1].PaddingLeft = 5;
                    }

                    if (j == colCount - 1)
                    {
                        cells[j - 1].BorderWidthRight = 1;
                        cells[j - 1].BorderColorRight = BaseColor.Black;
                        cells[j - 1].Colspan = 2;

                    }

                    cells[j - 1].PaddingTop = 10;
                    cells[j - 1].PaddingBottom = 20;
                }
                cells[colCount - 1] = new PdfPCell();
                table.Rows.Add(new PdfPRow(cells));

                int MainIndex = 0;
                foreach (DataRow Dr in dt.Rows)
                {
                    PdfPCell[] cells1 = new PdfPCell[colCount];
                    int i = 1;
                    for (i = 1; i < colCount; i++)
                    {
                        // The last printed column holds an ID that is used for two links instead
                        // of text. PREVIEW opens the popup with id=, and /Download uses FTD=.
                        if (i == (colCount - 1))
                        {
                            cells1[i - 1] = new PdfPCell();

                            Chunk link = new Chunk("PREVIEW", PDF_FONT_GridElements);

                            Chunk linkDownload = new Chunk("/Download", PDF_FONT_GridElements);
                            string path = string.Empty;
                            string pathFTD = string.Empty;
                            // If GetCountry returns 58, the first host is used; any other value
                            // selects the second. dt.Rows[MainIndex] is the same row as Dr.
                            if (CytaRen.Common.AppUser.GetCountry() == 58)
                            {
                                path = "http://www.portal-one.example/pdf-popup.aspx?id=" + CytaRen.Common.Utility.IsNullStr(dt.Rows[MainIndex][i]);
                                pathFTD = "http://www.portal-one.example/pdf-popup.aspx?FTD=" + CytaRen.Common.Utility.IsNullStr(dt.Rows[MainIndex][i]);
                            }
                            else
                            {
                                path = "http://www.portal-two.example/pdf-popup.aspx?id=" + CytaRen.Common.Utility.IsNullStr(dt.Rows[MainIndex][i]);
                                pathFTD = "http://www.portal-two.example/pdf-popup.aspx?FTD=" + CytaRen.Common.Utility.IsNullStr(dt.Rows[MainIndex][i]);
                            }
                            link.SetAction(new PdfAction(path));
                            linkDownload.SetAction(new PdfAction(pathFTD));
                            cells1[i - 1].AddElement(link);
                            cells1[i - 1].AddElement(linkDownload);
                            cells1[i - 1].Border = 0;
                        }
                        else
                        {
                            cells1[i - 1] = new PdfPCell();
                            // Null values print as an empty string.
                            cells1[i - 1].AddElement(new Chunk(CytaRen.Common.Utility.IsNullStr(Dr[i], ""), PDF_FONT_GridElements));
                            cells1[i - 1].Border = 0;
                        }
                    }
                    // After the loop, i equals colCount, so this fills the row's final slot with
                    // an empty padded cell, matching the header's placeholder.
                    cells1[i - 1] = new PdfPCell();
                    cells1[i - 1].Border = 0;
                    cells1[i - 1].PaddingTop = 10;
                    table.Rows.Add(new PdfPRow(cells1));
                    MainIndex++;
                }
                return table;
            }
        }

        #endregion

    }
}
