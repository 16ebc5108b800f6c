/*
 * Builds a news-monitoring PDF report and streams it to the browser as a download while the page
 * loads. Page_Init fills the font fields that every page builder shares. Page_Load reads the
 * company id and the date range from the request, then GetPDF fetches a five-table DataSet, sizes
 * the document to a template image, and calls the builders in a fixed order: cover, selection
 * criteria, product, publication and news summaries, then one detail page per product or news row.
 * Summary rows carry icon anchors that jump to named destinations set on the detail pages, and the
 * detail pages carry arrow anchors that jump back to the "Products" or "News" targets. When all
 * five tables are empty, no PDF is written and a browser alert is registered instead.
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
using System.Xml.Linq;
using AjaxControlToolkit;
using Telerik.Web.UI;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.html;
using iTextSharp.text.html.simpleparser;
using System.IO;

using CytaRen.Common;

using System.Text.RegularExpressions;

namespace CytaRen
{
    /// <summary>
    /// Page whose Load handler either writes the finished PDF and ends the response, or, when there
    /// is no data, lets the page render with an alert script.
    /// </summary>
    public class pdfNews : System.Web.UI.Page
    {
        protected HtmlForm form1;

        /// <summary>
        /// Fonts shared by all the page and table builders. Page_Init assigns every one of them,
        /// and because Init runs before Load in the ASP.NET page lifecycle, they are ready when
        /// Page_Load calls GetPDF.
        /// </summary>
        private iTextSharp.text.Font PDF_FONT_DEFAULT;
        private iTextSharp.text.Font PDF_FONT_TH;
        private iTextSharp.text.Font PDF_FONT_BOLD;
        private iTextSharp.text.Font PDF_FONT_GRAY;
        private iTextSharp.text.Font PDF_FONT_LIGHTGRAY;
        private iTextSharp.text.Font PDF_FONT_TITLE;
        private iTextSharp.text.Font PDF_FONT_HEADING;
        private iTextSharp.text.Font PDF_FONT_HEADING_GRAY;
        private iTextSharp.text.Font PDF_FONT_BIG;
        private iTextSharp.text.Font PDF_FONT_BIG_BOLD;
        private iTextSharp.text.Font PDF_FONT_NAV;
        private iTextSharp.text.Font PDF_FONT_GridElements;

        /// <summary>
        /// Request values captured in Page_Load and read by GetPDF. The dates stay as
        /// slash-separated text until Utility.ToDateTime parses them, once when the data is fetched
        /// and again for the criteria page.
        /// </summary>
        int cid = 0;
        string sDate = "";
        string eDate = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            // Every underscore in the query value becomes a slash, so a value of the form a_b_c
            // reaches ToDateTime as a/b/c.
            sDate = CytaRen.Common.Utility.GetRequestedVal("sd", "01_01_2000").Replace("_", "/");
            eDate = CytaRen.Common.Utility.GetRequestedVal("ed", "01_01_2000").Replace("_", "/");

            sDate = sDate.ToString().Replace('_', '/');
            eDate = eDate.ToString().Replace('_', '/');
            // Convert.ToInt32 on a string throws FormatException for non-numeric text, so a
            // malformed cid stops the request before any data is fetched.
            cid = Convert.ToInt32(CytaRen.Common.Utility.GetRequestedVal("cid", "0"));
            // The whole PDF is produced inside the Load event. On success GetPDF ends the
            // response, so nothing after this call runs.
            GetPDF();
        }
        protected void Page_Init(object sender, EventArgs e)
        {
            // Helvetica is a built-in PDF font, so it is created without embedding (false). The
            // two TTF files under the site's Fonts folder are embedded (true) so the output can
            // show them without the font being installed where the PDF is read. Cp1252 limits
            // every font to the Windows Latin character set.
            iTextSharp.text.pdf.BaseFont baseFontNormal = iTextSharp.text.pdf.BaseFont.CreateFont("Helvetica", "Cp1252", false);
            string FontPath = Server.MapPath("~/");
            iTextSharp.text.pdf.BaseFont customfont = iTextSharp.text.pdf.BaseFont.CreateFont(FontPath + @"Fonts/KOKILA.TTF", "Cp1252", true);
            // The cover title font is 44pt with style 1, which is Font.BOLD in iTextSharp.
            iTextSharp.text.Font pdfFontTitle = new iTextSharp.text.Font(customfont, 44, 1, BaseColor.Black);
            this.PDF_FONT_TITLE = pdfFontTitle;

            iTextSharp.text.pdf.BaseFont foontty = iTextSharp.text.pdf.BaseFont.CreateFont(FontPath + @"Fonts/ARIAL.TTF", "Cp1252", true);
            // Styles 1 and 0 are Font.BOLD and Font.NORMAL. That makes _Bold and _TH identical
            // 11pt bold Arial, used for grid headers and detail labels, and _Normal the matching
            // regular face used for detail values.
            iTextSharp.text.Font _Bold = new iTextSharp.text.Font(foontty, 11, 1, BaseColor.Black);
            iTextSharp.text.Font _TH = new iTextSharp.text.Font(foontty, 11, 1, BaseColor.Black);
            iTextSharp.text.Font _Normal = new iTextSharp.text.Font(foontty, 11, 0, BaseColor.Black);
            // The 7pt face used only by the cells of GetPDFTable(DataTable), where many columns
            // share the page width.
            iTextSharp.text.Font _GridElements = new iTextSharp.text.Font(foontty, 7, 0, BaseColor.Black);
            PDF_FONT_DEFAULT = _Normal;
            PDF_FONT_TH = _TH;
            PDF_FONT_BOLD = _Bold;
            // The Helvetica fonts serve the page text outside the grids. The white HEADING font is
            // meant to be read against the template backgrounds, since every section title is
            // drawn over bgImage1.
            PDF_FONT_GRAY = new iTextSharp.text.Font(baseFontNormal, 14, Font.NORMAL, BaseColor.DarkGray);
            // Light gray given as RGB 141,141,141. It is used for the date-range line on the
            // criteria page.
            PDF_FONT_LIGHTGRAY = new iTextSharp.text.Font(baseFontNormal, 15, Font.NORMAL, new BaseColor(System.Drawing.Color.FromArgb(141, 141, 141)));
            PDF_FONT_HEADING = new iTextSharp.text.Font(baseFontNormal, 16, Font.BOLD, BaseColor.White);
            PDF_FONT_HEADING_GRAY = new iTextSharp.text.Font(baseFontNormal, 18, Font.BOLD, BaseColor.Gray);
            PDF_FONT_BIG = new iTextSharp.text.Font(baseFontNormal, 14, Font.NORMAL, BaseColor.Black);
            PDF_FONT_BIG_BOLD = new iTextSharp.text.Font(baseFontNormal, 14, Font.BOLD, BaseColor.Black);
            PDF_FONT_NAV = new iTextSharp.text.Font(baseFontNormal, 14, Font.BOLD, BaseColor.Red);
            PDF_FONT_GridElements = _GridElements;
        }
        /// <summary>
        /// Drives the whole report. It fetches the data, loads the company's template images, opens
        /// a PdfWriter on the response stream, calls each page builder in order, and then closes
        /// the document and sets the download headers.
        /// </summary>
        private void GetPDF()
        {
            // format news PDF

            CytaRen.Common.ReportFuncs rf = new CytaRen.Common.ReportFuncs();
            // The tables are read by index below, so the DataSet must hold at least five tables.
            // Indexing a missing one throws IndexOutOfRangeException before any output is written.
            DataSet dsPdf = rf.GetReportNewsAdminPdf(cid, Utility.ToDateTime(sDate), Utility.ToDateTime(eDate));

            // One non-empty table is enough to produce the full report. The cover and criteria
            // pages are always written, and each later builder skips its own page when its table
            // is empty.
            if (dsPdf.Tables[0].Rows.Count > 0 || dsPdf.Tables[1].Rows.Count > 0 || dsPdf.Tables[2].Rows.Count > 0 || dsPdf.Tables[3].Rows.Count > 0 || dsPdf.Tables[4].Rows.Count > 0)
            {
                // Table order from the query: product summary, product detail, publication
                // summary, news summary and news detail. The builders below depend on this order
                // and on each table's column layout.
                DataTable dtProds = dsPdf.Tables[0];
                DataTable dtProdDet = dsPdf.Tables[1];
                DataTable dtPubs = dsPdf.Tables[2];
                DataTable dtNews = dsPdf.Tables[3];
                DataTable dtNewsDet = dsPdf.Tables[4];

                // The company loaded by cid supplies the template name used in the file name and,
                // when a template is set, the two background pictures.
                Calletor.Company co = new Calletor.Company(cid);

                // Default template pictures used when the company has no template with a positive
                // id.
                string picTemplate1 = "_DEFAULT_1.JPG";
                string picTemplate2 = "_DEFAULT_2.JPG";
                string sTemplate = " Default";
                if (co.NewsTemplate != null)
                    sTemplate = " " + co.NewsTemplate.TemplateName;
                // Download name: the fixed prefix, the template name (or Default), and today's
                // date as two-digit day, month and year separated by " - ".
                string sPDF = "Flash Informativo" + sTemplate + " " + System.DateTime.Now.ToString("dd - MM - yy");

                // Only a template id above zero replaces the default pictures with the template's
                // Picture1 and Picture2.
                if (co.NewsTemplateID > 0 && co.NewsTemplateID != null)
                {
                    picTemplate1 = co.NewsTemplate.Picture1;
                    picTemplate2 = co.NewsTemplate.Picture2;
                }

                // Picture one is the cover background. Picture two is the background for every
                // later page.
                string bgImagePath = Server.MapPath("~") + "/images/templates/" + picTemplate1;
                string bgImagePath2 = Server.MapPath("~") + "/images/templates/" + picTemplate2;
                iTextSharp.text.Image bgImage = iTextSharp.text.Image.GetInstance(bgImagePath);
                iTextSharp.text.Image bgImage1 = iTextSharp.text.Image.GetInstance(bgImagePath2);

                // The page size is the first image's own width and height, so the cover background
                // fills the page exactly. The second image is then fitted to that same size.
                iTextSharp.text.Rectangle pageSize = new iTextSharp.text.Rectangle(bgImage.Width, bgImage.Height);
                iTextSharp.text.Document pdfDoc = new iTextSharp.text.Document(pageSize);
                bgImage.Alignment = 666;
                bgImage1.Alignment = 666;

                // ScaleToFit keeps the aspect ratio. A second picture with different proportions
                // is shrunk or grown until one side matches, which can leave a strip of the page
                // uncovered.
                bgImage.ScaleToFit(pageSize.Width, pageSize.Height);
                bgImage1.ScaleToFit(pageSize.Width, pageSize.Height);

                // An absolute position at the origin puts each image's lower-left corner at the
                // page corner. That is what lets AddImage on the direct content draw it as a
                // full-page background.
                bgImage.SetAbsolutePosition(0, 0);
                bgImage1.SetAbsolutePosition(0, 0);


                // The writer streams straight into Response.OutputStream, so PDF bytes are written
                // to the response as pages are completed rather than built in memory first.
                iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(pdfDoc, Response.OutputStream);
                // The page-event handler is attached before Open so that its events fire from the
                // first page onward.
                Calletor.TwoColumnHeaderFooter PageEventHandler = new Calletor.TwoColumnHeaderFooter();
                writer.PageEvent = PageEventHandler;
                // Open must come before any NewPage or Add call, and every builder below relies on
                // the document already being open.
                pdfDoc.Open();
                // The call order fixes the page order of the report. Each builder starts its own
                // page, or its own page per row, before drawing its background and content.
                CreatePDFPage_Home(pdfDoc, writer, bgImage, "MONITORING OF PRINT AND INTERNET NEWS");
                CreatePDFPage_Criteria(pdfDoc, writer, bgImage1, Utility.ToDateTime(sDate), Utility.ToDateTime(eDate));
                CreatePDFPage_ProductList(pdfDoc, writer, bgImage1, dtProds);
                CreatePDFPage_PublicationList(pdfDoc, writer, bgImage1, dtPubs);
                CreatePDFPage_NewsList(pdfDoc, writer, bgImage1, dtNews);
                CreatePDFPage_ProductDetailList(pdfDoc, writer, bgImage1, dtProdDet);
                CreatePDFPage_NewsDetailList(pdfDoc, writer, bgImage1, dtNewsDet);

                // Close finishes the document and flushes the remaining content to the response
                // stream.
                pdfDoc.Close();
                Response.ContentType = "application/pdf";
                // An attachment disposition makes the browser save the file under the sPDF name
                // instead of displaying it inline.
                Response.AddHeader("content-disposition", "attachment;filename=" + sPDF + ".pdf");
                Response.Cache.SetCacheability(HttpCacheability.NoCache);
                Response.Write(pdfDoc);
                // Response.End stops further page processing, so the page's own markup is not
                // rendered after the PDF content.
                Response.End();
            }
            else
            {
                // With no rows, no writer is created and nothing is streamed. The page renders
                // normally and shows this alert through the registered startup script.
                string script = "alert(\"No Record Exists!\");";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "ServerControlScript", script, true);
            }
        }

        private void CreatePDFPage_Home(iTextSharp.text.Document pdfDoc, iTextSharp.text.pdf.PdfWriter writer, iTextSharp.text.Image bgImage, string title)
        {
            // NewPage is called first so the background and text below land on a fresh page.
            pdfDoc.NewPage();

            // DirectContentUnder draws beneath the text that pdfDoc.Add places, so the background
            // image stays behind the title on this page.
            iTextSharp.text.pdf.PdfContentByte cb = writer.DirectContentUnder;

            cb.AddImage(bgImage);
            // The leading is 44, matching the font size, so the five leading line breaks push the
            // title down by about 5 × 44 = 220 points before it is centered.
            iTextSharp.text.Paragraph pdfTitle = new iTextSharp.text.Paragraph(44, "\n\n\n\n\n" + title, PDF_FONT_TITLE);
            pdfTitle.Alignment = Element.ALIGN_CENTER;
            // With 18-point leading, the thirteen line breaks put today's long-form date about 13
            // × 18 = 234 points below the title. This paragraph keeps the default left alignment.
            iTextSharp.text.Paragraph pdfSubTitle = new iTextSharp.text.Paragraph(18, "\n\n\n\n\n\n\n\n\n\n\n\n\n" + System.DateTime.Now.ToString("dd MMMM yyyy"), PDF_FONT_HEADING_GRAY);

            pdfDoc.Add(pdfTitle);
            pdfDoc.Add(pdfSubTitle);
        }
        /// <summary>
        /// Writes the selection summary page. Only the date range comes from the request, while the
        /// five filter lines are fixed.
        /// </summary>
        private void CreatePDFPage_Criteria(iTextSharp.text.Document pdfDoc, iTextSharp.text.pdf.PdfWriter writer, iTextSharp.text.Image bgImage, DateTime sDate, DateTime eDate)
        {
            // The five filter values are built from the constant "All" and not from the request,
            // so the page does not reflect any other filter.
            string strAdvertiser = CytaRen.Common.Utility.ToStr("All");
            string strSectors = CytaRen.Common.Utility.ToStr("All");
            string strSubSector = CytaRen.Common.Utility.ToStr("All");
            string strCategory = CytaRen.Common.Utility.ToStr("All");
            string strSection = CytaRen.Common.Utility.ToStr("All");

            pdfDoc.NewPage();
            PdfContentByte cb = writer.DirectContentUnder;
            cb.AddImage(bgImage);
            // A 14-point leading plus three line breaks drops the heading. The 330-point left
            // indent and the white heading font are repeated on every section title in this page
            // class.
            iTextSharp.text.Paragraph pdfSelectionTitle = new iTextSharp.text.Paragraph(14, "\n\n\nUSER SELECTION", PDF_FONT_HEADING);
            pdfSelectionTitle.Alignment = Element.ALIGN_LEFT;
            pdfSelectionTitle.IndentationLeft = 330;
            pdfSelectionTitle.SpacingAfter = 16;
            pdfDoc.Add(pdfSelectionTitle);
            // The "dd MMMM, yyyy" format spells out month names in the culture the request runs
            // under.
            iTextSharp.text.Paragraph pdfDate = new iTextSharp.text.Paragraph("From: " + sDate.ToString("dd MMMM, yyyy") + " to: " + eDate.ToString("dd MMMM, yyyy"), PDF_FONT_LIGHTGRAY);
            pdfDate.Alignment = Element.ALIGN_LEFT;
            pdfDate.IndentationLeft = 330;
            pdfDoc.Add(pdfDate);
            iTextSharp.text.Paragraph pdfSummary = new iTextSharp.text.Paragraph();
            // Bold label chunks alternate with regular value chunks. The line breaks inside the
            // chunks create the layout, and the whole block is centered.
            pdfSummary.Add(new Chunk("\n\n\n Sector:", PDF_FONT_BIG_BOLD));
            pdfSummary.Add(new Chunk("\n " + strSectors, PDF_FONT_BIG));
            pdfSummary.Add(new Chunk("\n\n SubSector:", PDF_FONT_BIG_BOLD));
            pdfSummary.Add(new Chunk("\n" + strSubSector, PDF_FONT_BIG));
            pdfSummary.Add(new Chunk("\n\n Category:", PDF_FONT_BIG_BOLD));
            pdfSummary.Add(new Chunk("\n " + strCategory, PDF_FONT_BIG));
            pdfSummary.Add(new Chunk("\n\n Section:", PDF_FONT_BIG_BOLD));
            pdfSummary.Add(new Chunk("\n " + strSection, PDF_FONT_BIG));
            pdfSummary.Add(new Chunk("\n\n Advertiser:", PDF_FONT_BIG_BOLD));
            pdfSummary.Add(new Chunk("\n " + strAdvertiser, PDF_FONT_BIG));
            pdfSummary.Alignment = Element.ALIGN_CENTER;
            pdfDoc.Add(pdfSummary);

        }

        /// <summary>
        /// Writes the news summary page only when the news table has rows, so an empty table adds
        /// no blank page.
        /// </summary>
        private void CreatePDFPage_NewsList(iTextSharp.text.Document pdfDoc, iTextSharp.text.pdf.PdfWriter writer, iTextSharp.text.Image bgImage, DataTable dtNews)
        {
            if (dtNews.Rows.Count > 0)
            {
                pdfDoc.NewPage();
                PdfContentByte cb = writer.DirectContentUnder;
                cb.AddImage(bgImage);
                // The trailing line breaks leave space between the heading and the grid below it.
                iTextSharp.text.Paragraph pdfTitle2 = new iTextSharp.text.Paragraph(14, "\n\n\nNEWS\n\n\n\n", PDF_FONT_HEADING);
                pdfTitle2.Alignment = Element.ALIGN_LEFT;
                pdfTitle2.IndentationLeft = 330;
                pdfDoc.Add(pdfTitle2);

                // The anchor's Name creates the named destination "News", which the back arrows on
                // the news detail pages target. The dot is its only visible mark.
                Anchor anchorTarget = new Anchor(".");
                anchorTarget.Name = "News";
                Paragraph paragraph = new Paragraph();
                paragraph.Add(anchorTarget);
                pdfDoc.Add(paragraph);

                // One trailing column of the news table is excluded from the text columns.
                // GetPDFTable still reads CropPicture and NewsLogID from each row by column name.
                int excludeColumn = 1;
                // Uses the overload that adds a view icon for each row whose cropped picture
                // exists on disk, linking to that row's detail page.
                PdfPTable tbl = GetPDFTable(dtNews, excludeColumn);
                pdfDoc.Add(tbl);
            }

        }
        /// <summary>
        /// Writes the product summary page only when the product table has rows. The "Products"
        /// destination it sets is the target of the arrows on the product detail pages.
        /// </summary>
        private void CreatePDFPage_ProductList(iTextSharp.text.Document pdfDoc, iTextSharp.text.pdf.PdfWriter writer, iTextSharp.text.Image bgImage, DataTable dtProds)
        {
            if (dtProds.Rows.Count > 0)
            {
                pdfDoc.NewPage();
                PdfContentByte cb = writer.DirectContentUnder;
                cb.AddImage(bgImage);
                iTextSharp.text.Paragraph pdfTitle2 = new iTextSharp.text.Paragraph(14, "\n\n\nPRODUCTS\n\n\n\n", PDF_FONT_HEADING);
                pdfTitle2.Alignment = Element.ALIGN_LEFT;
                pdfTitle2.IndentationLeft = 330;
                pdfDoc.Add(pdfTitle2);

                Anchor anchorTarget = new Anchor(".");
                anchorTarget.Name = "Products";
                Paragraph paragraph = new Paragraph();
                paragraph.Add(anchorTarget);
                pdfDoc.Add(paragraph);

                // Two trailing columns are excluded from the text. The value 2 is also what makes
                // GetPDFTable check the full-page picture alongside the cropped one.
                int excludeColumn = 2;
                PdfPTable tbl = GetPDFTable(dtProds, excludeColumn);
                pdfDoc.Add(tbl);
            }
        }
        /// <summary>
        /// Writes the publication summary page only when the publication table has rows. Its grid
        /// comes from GetPDFTablePublication, which turns the last column into a link.
        /// </summary>
        private void CreatePDFPage_PublicationList(iTextSharp.text.Document pdfDoc, iTextSharp.text.pdf.PdfWriter writer, iTextSharp.text.Image bgImage, DataTable dtPubs)
        {
            if (dtPubs.Rows.Count > 0)
            {
                pdfDoc.NewPage();
                PdfContentByte cb = writer.DirectContentUnder;
                cb.AddImage(bgImage);
                iTextSharp.text.Paragraph pdfTitle2 = new iTextSharp.text.Paragraph(14, "\n\n\nPUBLICATIONS\n\n\n\n", PDF_FONT_HEADING);
                pdfTitle2.Alignment = Element.ALIGN_LEFT;
                pdfTitle2.IndentationLeft = 330;
                pdfDoc.Add(pdfTitle2);

                // Named destination for this section. It is set the same way as the Products and
                // News targets.
                Anchor anchorTarget = new Anchor(".");
                anchorTarget.Name = "Publications";
                Paragraph paragraph = new Paragraph();
                paragraph.Add(anchorTarget);
                pdfDoc.Add(paragraph);

                PdfPTable tbl = GetPDFTablePublication(dtPubs);
                pdfDoc.Add(tbl);
            }


        }
        /// <summary>
        /// Writes one page per product detail row that has a cropped or full-page picture on disk.
        /// Rows with neither picture produce no page, so these pages line up with the view icons
        /// that GetPDFTable draws under the same condition.
        /// </summary>
        private void CreatePDFPage_ProductDetailList(iTextSharp.text.Document pdfDoc, iTextSharp.text.pdf.PdfWriter writer, iTextSharp.text.Image bgImage, DataTable dtProdDetail)
        {
            foreach (DataRow dr in dtProdDetail.Rows)
            {
                // A null or empty file-name column yields the folder path itself. File.Exists
                // returns false for a directory, so such a row counts as having no picture.
                string imgCropPath = Server.MapPath("~") + "/News/Cropped/" + dr["CropPicture"].ToString();
                string imgFPPath = Server.MapPath("~") + "/News/FullPage/" + dr["FullPagePicture"].ToString();
                if (System.IO.File.Exists(imgCropPath) || System.IO.File.Exists(imgFPPath))
                {
                    pdfDoc.NewPage();
                    PdfContentByte cb = writer.DirectContentUnder;
                    cb.AddImage(bgImage);
                    // The page heading repeats the product name from the row.
                    iTextSharp.text.Paragraph pdfTitle2 = new iTextSharp.text.Paragraph(14, "\n\n\nPRODUCT: " + dr["ProductName"] + "\n\n", PDF_FONT_HEADING);
                    pdfTitle2.Alignment = Element.ALIGN_LEFT;
                    pdfTitle2.IndentationLeft = 330;
                    pdfDoc.Add(pdfTitle2);

                    Anchor anchorTarget = new Anchor(".");
                    // The row's NewsLogID becomes a named destination, which the view icon for the
                    // same id on the product summary grid jumps to.
                    anchorTarget.Name = dr["NewsLogID"].ToString();
                    Paragraph paragraph = new Paragraph();
                    paragraph.Add(anchorTarget);
                    pdfDoc.Add(paragraph);

                    // Nine relative widths adding up to 100 (7+20+6+17+10+12+8+12+8), so each
                    // value is a percentage of the full-width table.
                    PdfPTable table = new PdfPTable(9);
                    table.WidthPercentage = 100;
                    float[] widths = new float[] { 7f, 20f, 6f, 17f, 10f, 12f, 8f, 12f, 8f };
                    table.SetWidths(widths);

                    // First info row: a light-gray band of label and value pairs for category,
                    // product and type, with two blank cells before the arrow cell.
                    PdfPCell[] cells = new PdfPCell[9];

                    cells[0] = new PdfPCell();
                    cells[0].BackgroundColor = new BaseColor(System.Drawing.Color.FromArgb(230, 230, 230));
                    cells[0].AddElement(new Chunk("Category:", PDF_FONT_TH));
                    cells[1] = new PdfPCell();
                    cells[1].BackgroundColor = new BaseColor(System.Drawing.Color.FromArgb(230, 230, 230));
                    cells[1].AddElement(new Chunk(dr["CategoryName"].ToString(), PDF_FONT_DEFAULT));
                    cells[1].HorizontalAlignment = Element.ALIGN_LEFT;
                    cells[2] = new PdfPCell();
                    cells[2].BackgroundColor = new BaseColor(System.Drawing.Color.FromArgb(230, 230, 230));
                    cells[2].AddElement(new Chunk("Product:", PDF_FONT_TH));
                    cells[3] = new PdfPCell();
                    cells[3].BackgroundColor = new BaseColor(System.Drawing.Color.FromArgb(230, 230, 230));
                    cells[3].AddElement(new Chunk(dr["ProductName"].ToString(), PDF_FONT_DEFAULT));
                    cells[3].HorizontalAlignment = Element.ALIGN_LEFT;
                    cells[4] = new PdfPCell();
                    cells[4].BackgroundColor = new BaseColor(System.Drawing.Color.FromArgb(230, 230, 230));
                    cells[4].AddElement(new Chunk("Type:", PDF_FONT_TH));
                    cells[5] = new PdfPCell();
                    cells[5].BackgroundColor = new BaseColor(System.Drawing.Color.FromArgb(230, 230, 230));
                    cells[5].AddElement(new Chunk(dr["TypeSize"].ToString(), PDF_FONT_DEFAULT));
                    cells[5].HorizontalAlignment = Element.ALIGN_LEFT;
                    cells[6] = new PdfPCell();
                    cells[6].BackgroundColor = new BaseColor(System.Drawing.Color.FromArgb(230, 230, 230));
                    cells[6].AddElement(new Chunk(" "));
                    cells[7] = new PdfPCell();
                    cells[7].BackgroundColor = new BaseColor(System.Drawing.Color.FromArgb(230, 230, 230));
                    cells[7].AddElement(new Chunk(" "));

                    cells[8] = new PdfPCell();

                    // The arrow cell spans three rows: the two info rows and the image row added
                    // below. That is why the second row leaves its ninth slot empty.
                    cells[8].Rowspan = 3;

                    // The arrow image is placed inline with no offset and without changing the
                    // line leading. The "#Products" reference makes the anchor a link inside the
                    // document to the summary page's destination.
                    iTextSharp.text.Chunk iChunk = new iTextSharp.text.Chunk(iTextSharp.text.Image.GetInstance(Server.MapPath("~") + "/images/siteimages/arrow.jpg"), 0, 0, false);
                    iTextSharp.text.Anchor anchorBackToProd = new iTextSharp.text.Anchor(iChunk);
                    anchorBackToProd.Reference = "#Products";
                    Paragraph paragraph1 = new Paragraph();
                    paragraph1.Add(anchorBackToProd);
                    cells[8].AddElement(paragraph1);

                    cells[8].PaddingTop = 25;



                    // Second info row: media, section, page and investment. Slot 8 stays null
                    // because the arrow cell above covers it.
                    PdfPCell[] cells2 = new PdfPCell[9];
                    cells2[0] = new PdfPCell();
                    cells2[0].AddElement(new Chunk("Media:", PDF_FONT_TH));
                    cells2[1] = new PdfPCell();
                    cells2[1].AddElement(new Chunk(dr["MediaName"].ToString(), PDF_FONT_DEFAULT));
                    cells2[2] = new PdfPCell();
                    cells2[2].AddElement(new Chunk("Section:", PDF_FONT_TH));
                    cells2[3] = new PdfPCell();
                    cells2[3].AddElement(new Chunk(dr["SectionName"].ToString(), PDF_FONT_DEFAULT));
                    cells2[4] = new PdfPCell();
                    cells2[4].AddElement(new Chunk("Page #:", PDF_FONT_TH));
                    cells2[5] = new PdfPCell();
                    cells2[5].AddElement(new Chunk(dr["Page"].ToString(), PDF_FONT_DEFAULT));
                    cells2[6] = new PdfPCell();
                    cells2[6].AddElement(new Chunk("Investment", PDF_FONT_TH));
                    cells2[7] = new PdfPCell();

                    // The "c" format uses the current culture's currency pattern, and Substring(1)
                    // drops its first character. For example, under a "$n" pattern 1234.5 becomes
                    // "$1,234.50" and then "1,234.50", and GetCurrency adds the country prefix. A
                    // DBNull price makes Convert.ToDecimal throw InvalidCastException.
                    string investment = string.Format("{0:c}", Convert.ToDecimal(dr["Price"]));
                    investment = investment.Substring(1);
                    cells2[7].AddElement(new Chunk(GetCurrency(investment), PDF_FONT_DEFAULT));



                    // These two rows are added to table.Rows directly, not through AddCell, so the
                    // image cells added later with AddCell fill a fresh row after them.
                    PdfPRow row = new PdfPRow(cells);
                    PdfPRow row2 = new PdfPRow(cells2);
                    table.Rows.Add(row);
                    table.Rows.Add(row2);


                    // Clears the borders on the two info rows only. The null check skips the empty
                    // ninth slot of the second row. The image cells added later are not touched
                    // here, so they get white border colors of their own.
                    foreach (PdfPRow r in table.Rows)
                    {
                        foreach (PdfPCell pc in r.GetCells())
                        {
                            PdfPCell cl = (PdfPCell)pc;
                            if (cl != null)
                            {
                                cl.Border = Rectangle.NO_BORDER;
                            }
                        }
                    }


                    // Fits the cropped picture into a box of at most 360 points per side.
                    // ScaleToFit keeps the aspect ratio. For example, 800×600 is landscape and
                    // becomes 360×270, and 300×900 gets a 300×360 box and becomes 120×360. A
                    // 200×250 picture keeps its own size.
                    if (System.IO.File.Exists(imgCropPath))
                    {
                        iTextSharp.text.Image JPG = iTextSharp.text.Image.GetInstance(imgCropPath);
                        Rectangle pageSizeJPG;
                        if (JPG.Width > JPG.Height)
                        {
                            pageSizeJPG = new Rectangle(360, 360);
                            JPG.ScaleToFit(360, 360);
                        }
                        else if (JPG.Height > 360)
                        {
                            if (JPG.Width > 360)
                            {
                                pageSizeJPG = new Rectangle(360, 360);
                                JPG.ScaleToFit(360, 360);
                            }
                            else
                            {
                                pageSizeJPG = new Rectangle(JPG.Width, 360);
                                JPG.ScaleToFit(pageSizeJPG.Width, 360);
                            }
                        }
                        else
                        {
                            if (JPG.Width > 360)
                            {
                                pageSizeJPG = new Rectangle(360, JPG.Height);
                                JPG.ScaleToFit(360, pageSizeJPG.Height);
                            }
                            else
                            {
                                pageSizeJPG = new Rectangle(JPG.Width, JPG.Height);
                                JPG.ScaleToFit(pageSizeJPG.Width, pageSizeJPG.Height);
                            }
                        }

                        // reposition the graphic
                        JPG.SetAbsolutePosition(0, 0);
                        // The alignment applies inside the table cell, while the absolute position
                        // set above is not what places the image on the page here.
                        JPG.Alignment = Element.ALIGN_LEFT;

                        PdfPCell cell = new PdfPCell();
                        cell.BorderColor = BaseColor.White;

                        cell.AddElement(JPG);
                        // When both pictures exist, each spans four columns with a small left
                        // padding, so they sit side by side in one row next to the arrow cell.
                        // When only one exists, it spans eight columns with a 210-point left
                        // padding.
                        if (System.IO.File.Exists(imgCropPath) && System.IO.File.Exists(imgFPPath))
                        {
                            cell.PaddingLeft = 20;
                            cell.Colspan = 4;
                        }

                        else
                        {
                            cell.PaddingLeft = 210;
                            cell.Colspan = 8;
                        }
                        cell.PaddingBottom = 0;
                        cell.PaddingTop = 10;
                        table.AddCell(cell);
                    }
                    if (System.IO.File.Exists(imgFPPath))
                    {
                        // Fits the full-page picture into a box capped at 360 points per side,
                        // without a separate landscape branch. For example, 1000×1400 gets a
                        // 360×360 box and becomes about 257×360.
                        iTextSharp.text.Image PNG = iTextSharp.text.Image.GetInstance(imgFPPath);
                        Rectangle pageSizePNG;
                        if (PNG.Height > 360)
                        {
                            if (PNG.Width > 360)
                            {
                                pageSizePNG = new Rectangle(360, 360);
                                PNG.ScaleToFit(360, 360);
                            }
                            else
                            {
                                pageSizePNG = new Rectangle(PNG.Width, 360);
                                PNG.ScaleToFit(pageSizePNG.Width, 360);
                            }
                        }
                        else
                        {
                            if (PNG.Width > 360)
                            {
                                pageSizePNG = new Rectangle(360, PNG.Height);
                                PNG.ScaleToFit(360, pageSizePNG.Height);
                            }
                            else
                            {
                                pageSizePNG = new Rectangle(PNG.Width, PNG.Height);
                                PNG.ScaleToFit(pageSizePNG.Width, pageSizePNG.Height);
                            }
                        }

                        // reposition the graphic
                        PNG.SetAbsolutePosition(0, 0);
                        PNG.Alignment = Element.ALIGN_LEFT;

                        PdfPCell cell1 = new PdfPCell();
                        cell1.BorderColor = BaseColor.White;

                        cell1.AddElement(PNG);
                        // Uses the same both-or-one rule as the cropped picture, so the two image
                        // cells together never span more than the eight free columns.
                        if (System.IO.File.Exists(imgCropPath) && System.IO.File.Exists(imgFPPath))
                        {
                            cell1.PaddingLeft = 20;
                            cell1.Colspan = 4;
                        }
                        else
                        {
                            cell1.PaddingLeft = 210;
                            cell1.Colspan = 8;
                        }

                        cell1.PaddingBottom = 0;
                        cell1.PaddingTop = 10;
                        table.AddCell(cell1);
                    }
                    // The table is added only after the image row is built. Adding it earlier
                    // would leave the images out of the page.
                    pdfDoc.Add(table);
                }
            }
        }
        /// <summary>
        /// Writes one page per news detail row whose cropped picture exists on disk. This matches
        /// the condition for the view icons that GetPDFTable draws on the news summary grid.
        /// </summary>
        private void CreatePDFPage_NewsDetailList(iTextSharp.text.Document pdfDoc, iTextSharp.text.pdf.PdfWriter writer, iTextSharp.text.Image bgImage, DataTable dtNewsDetail)
        {
            foreach (DataRow dr in dtNewsDetail.Rows)
            {
                string imgCropPath = Server.MapPath("~") + "/News/Cropped/" + dr["CropPicture"].ToString();
                if (System.IO.File.Exists(imgCropPath))
                {
                    pdfDoc.NewPage();
                    PdfContentByte cb = writer.DirectContentUnder;
                    cb.AddImage(bgImage);
                    // The heading text comes from the row's ProductName column, prefixed with
                    // NEWS.
                    iTextSharp.text.Paragraph pdfTitle2 = new iTextSharp.text.Paragraph(14, "\n\n\nNEWS: " + dr["ProductName"] + "\n\n", PDF_FONT_HEADING);
                    pdfTitle2.Alignment = Element.ALIGN_LEFT;
                    pdfTitle2.IndentationLeft = 330;
                    pdfDoc.Add(pdfTitle2);

                    Anchor anchorTarget = new Anchor(".");
                    // Named destination for the row's NewsLogID, targeted by the matching view
                    // icon on the news summary page.
                    anchorTarget.Name = dr["NewsLogID"].ToString();
                    Paragraph paragraph = new Paragraph();
                    paragraph.Add(anchorTarget);
                    pdfDoc.Add(paragraph);

                    PdfPTable table = new PdfPTable(9);
                    table.WidthPercentage = 100;
                    float[] widths = new float[] { 7f, 20f, 6f, 17f, 10f, 12f, 8f, 12f, 8f };
                    table.SetWidths(widths);

                    PdfPCell[] cells = new PdfPCell[9];

                    cells[0] = new PdfPCell();
                    cells[0].BackgroundColor = new BaseColor(System.Drawing.Color.FromArgb(230, 230, 230));
                    cells[0].AddElement(new Chunk("Category:", PDF_FONT_TH));
                    cells[1] = new PdfPCell();
                    cells[1].BackgroundColor = new BaseColor(System.Drawing.Color.FromArgb(230, 230, 230));
                    cells[1].AddElement(new Chunk(dr["CategoryName"].ToString(), PDF_FONT_DEFAULT));
                    cells[2] = new PdfPCell();
                    cells[2].BackgroundColor = new BaseColor(System.Drawing.Color.FromArgb(230, 230, 230));
                    cells[2].AddElement(new Chunk("Product:", PDF_FONT_TH));
                    cells[3] = new PdfPCell();
                    cells[3].BackgroundColor = new BaseColor(System.Drawing.Color.FromArgb(230, 230, 230));
                    cells[3].AddElement(new Chunk(dr["ProductName"].ToString(), PDF_FONT_DEFAULT));
                    cells[4] = new PdfPCell();
                    cells[4].BackgroundColor = new BaseColor(System.Drawing.Color.FromArgb(230, 230, 230));
                    cells[4].AddElement(new Chunk("Type:", PDF_FONT_TH));
                    cells[5] = new PdfPCell();
                    cells[5].BackgroundColor = new BaseColor(System.Drawing.Color.FromArgb(230, 230, 230));
                    cells[5].AddElement(new Chunk(dr["TypeSize"].ToString(), PDF_FONT_DEFAULT));
                    cells[6] = new PdfPCell();
                    cells[6].BackgroundColor = new BaseColor(System.Drawing.Color.FromArgb(230, 230, 230));
                    // Unlike the product detail band, the blank cells here hold empty chunks, and
                    // cells[7] has no gray background.
                    cells[6].AddElement(new Chunk(""));
                    cells[7] = new PdfPCell();
                    cells[7].AddElement(new Chunk(""));
                    cells[8] = new PdfPCell();
                    cells[8].Rowspan = 3;

                    iTextSharp.text.Chunk iChunk = new iTextSharp.text.Chunk(iTextSharp.text.Image.GetInstance(Server.MapPath("~") + "/images/siteimages/arrow.jpg"), 0, 0, false);
                    iTextSharp.text.Anchor anchorBackToProd = new iTextSharp.text.Anchor(iChunk);
                    // The back arrow points to the "News" destination set on the news summary
                    // page.
                    anchorBackToProd.Reference = "#News";
                    Paragraph paragraph1 = new Paragraph();
                    paragraph1.Add(anchorBackToProd);
                    cells[8].AddElement(paragraph1);
                    cells[8].PaddingTop = 25;



                    PdfPCell[] cells2 = new PdfPCell[9];
                    cells2[0] = new PdfPCell();
                    cells2[0].AddElement(new Chunk("Media:", PDF_FONT_TH));
                    cells2[1] = new PdfPCell();
                    cells2[1].AddElement(new Chunk(dr["MediaName"].ToString(), PDF_FONT_DEFAULT));
                    cells2[2] = new PdfPCell();
                    cells2[2].AddElement(new Chunk("Section:", PDF_FONT_TH));
                    cells2[3] = new PdfPCell();
                    cells2[3].AddElement(new Chunk(dr["SectionName"].ToString(), PDF_FONT_DEFAULT));
                    cells2[4] = new PdfPCell();
                    // The layout matches the product detail table, except for the "Page Number:"
                    // label.
                    cells2[4].AddElement(new Chunk("Page Number:", PDF_FONT_TH));
                    cells2[5] = new PdfPCell();
                    cells2[5].AddElement(new Chunk(dr["Page"].ToString(), PDF_FONT_DEFAULT));
                    cells2[6] = new PdfPCell();
                    cells2[6].AddElement(new Chunk("Investment", PDF_FONT_TH));
                    cells2[7] = new PdfPCell();

                    string investment = string.Format("{0:c}", Convert.ToDecimal(dr["Price"]));
                    investment = investment.Substring(1);
                    cells2[7].AddElement(new Chunk(GetCurrency(investment), PDF_FONT_DEFAULT));

                    PdfPRow row = new PdfPRow(cells);
                    PdfPRow row2 = new PdfPRow(cells2);
                    table.Rows.Add(row);
                    table.Rows.Add(row2);


                    foreach (PdfPRow r in table.Rows)
                    {
                        foreach (PdfPCell pc in r.GetCells())
                        {
                            PdfPCell cl = (PdfPCell)pc;
                            if (cl != null)
                            {
                                cl.Border = Rectangle.NO_BORDER;
                            }
                        }
                    }

                    if (System.IO.File.Exists(imgCropPath))
                    {
                        iTextSharp.text.Image JPG = iTextSharp.text.Image.GetInstance(imgCropPath);
                        Rectangle pageSizeJPG;
                        // Fits the cropped picture with these branches. Landscape taller than 360
                        // is fitted to its own width by 360, so 1200×800 becomes 540×360.
                        // Landscape at most 360 tall and wider than 300 keeps its size. Smaller
                        // landscape fills a 360 box, so 300×200 grows to 360×240. Portrait or
                        // square is fitted to 360×360.
                        if (JPG.Width > JPG.Height)
                        {
                            if (JPG.Height > 360)
                            {
                                pageSizeJPG = new Rectangle(JPG.Width, JPG.Height);
                                JPG.ScaleToFit(pageSizeJPG.Width, 360);
                            }
                            else
                            {
                                if (JPG.Width > 300)
                                {
                                    pageSizeJPG = new Rectangle(JPG.Width, JPG.Height);
                                    JPG.ScaleToFit(pageSizeJPG.Width, pageSizeJPG.Height);
                                }
                                else
                                {
                                    pageSizeJPG = new Rectangle(JPG.Width, JPG.Height);
                                    JPG.ScaleToFit(360, 360);
                                }
                            }
                        }
                        else
                        {
                            pageSizeJPG = new Rectangle(JPG.Width, JPG.Height);
                            JPG.ScaleToFit(360, 360);
                        }

                        // reposition the graphic
                        JPG.SetAbsolutePosition(0, 0);
                        JPG.Alignment = Element.ALIGN_LEFT;

                        Anchor anchorPDF = new Anchor("PDF Link");

                        string PDFName = "";
                        // AppUser.GetCountry chooses between two host bases. 58 selects one and
                        // any other value selects the other, and the row's PDFName is appended to
                        // it.
                        if (AppUser.GetCountry() == 58)
                            PDFName = "http://news-do.example/News/PDF/" + dr["PDFName"].ToString();
                        else
                            PDFName = "http://news-tt.example/News/PDF/" + dr["PDFName"].ToString();

                        // Makes the picture itself a URL link annotation, so clicking it opens the
                        // row's stored PDF.
                        JPG.Annotation = new Annotation(0f, 0f, 0f, 0f, PDFName);
                        PdfPCell cell = new PdfPCell();
                        cell.BorderColor = BaseColor.White;
                        // With no second picture, the single image spans eight columns with the
                        // same 210-point padding used in the product layout.
                        cell.Colspan = 8;
                        cell.BackgroundColor = BaseColor.White;
                        cell.AddElement(JPG);
                        cell.PaddingLeft = 210;
                        cell.PaddingBottom = 0;
                        cell.PaddingTop = 10;
                        table.AddCell(cell);
                    }
                    pdfDoc.Add(table);
                }
            }
        }

        /// <summary>
        /// Builds a grid from every column of the table. Column 0 is skipped, the middle columns
        /// are printed as 7-point text, and the last column becomes preview and download links. The
        /// nine widths given to SetWidths require the table to have exactly nine columns.
        /// </summary>
        private PdfPTable GetPDFTable(DataTable dt)
        {
            // An empty table returns an empty zero-column table instead of a grid.
            if (dt.Rows.Count == 0)
                return new PdfPTable(0);

            int tableCols = dt.Columns.Count;
            int tableRowCount = dt.Rows.Count;
            int tableRows = tableRowCount + 3;

            PdfPTable table = new PdfPTable(tableCols);
            table.WidthPercentage = 100;
            float[] widths = new float[] { 7f, 10f, 15f, 20f, 15f, 7f, 15f, 7f, 2f };
            table.SetWidths(widths);

            PdfPCell[] cells = new PdfPCell[tableCols];
            // The header starts at column 1, so column 0 never appears. Cell i-1 holds column i's
            // name split into words by ToWords and rejoined with spaces.
            for (int i = 1; i < tableCols; i++)
            {
                string columnName = "";
                string[] words = SubSonic.Sugar.Strings.ToWords(dt.Columns[i].ColumnName);
                foreach (string word in words) columnName += word + " ";

                cells[i - 1] = new PdfPCell();
                cells[i - 1].AddElement(new Chunk(columnName, PDF_FONT_BOLD));
                cells[i - 1].Border = Rectangle.NO_BORDER;
                cells[i - 1].BorderColorLeft = BaseColor.White;
                cells[i - 1].BorderWidthTop = 1;
                cells[i - 1].BorderWidthBottom = 1;

                // The first header cell gets a black left border and the last a black right
                // border, while all get top and bottom borders, so the header reads as one boxed
                // strip.
                if (i == 1)
                {
                    cells[i - 1].BorderWidthLeft = 1;
                    cells[i - 1].BorderColorLeft = BaseColor.Black;
                    cells[i - 1].PaddingLeft = 5;
                }
                // The last header cell spans two columns, covering its own column and the link
                // column that has no header text.
                if (i == tableCols - 1)
                {
                    cells[i - 1].BorderWidthRight = 1;
                    cells[i - 1].BorderColorRight = BaseColor.Black;
                    cells[i - 1].Colspan = 2;
                }
                cells[i - 1].PaddingTop = 10;
                cells[i - 1].PaddingBottom = 20;
            }
            // Fills the final array slot so the header row has no null cell.
            cells[tableCols - 1] = new PdfPCell();

            table.Rows.Add(new PdfPRow(cells));

            int rowNo = 0;
            foreach (DataRow dr in dt.Rows)
            {
                PdfPCell[] cells2 = new PdfPCell[tableCols];
                int colNo = 1;

                for (colNo = 1; colNo < tableCols; colNo++)
                {
                    // The last data column is not printed. Its value becomes the id or FTD query
                    // parameter of the two links.
                    if (colNo == tableCols - 1)
                    {
                        cells2[colNo - 1] = new PdfPCell();
                        Chunk iChunk = new Chunk("PREVIEW", PDF_FONT_GridElements);
                        Chunk iChunk1 = new Chunk("/Download", PDF_FONT_GridElements);
                        string detailPopUpPreview = string.Empty;
                        string detailPopUpDownload = string.Empty;

                        detailPopUpPreview = "http://www.news-do.example/Newspdf-popup.aspx?id=" + Utility.IsNullStr(dt.Rows[rowNo][colNo]);
                        detailPopUpDownload = "http://www.news-do.example/Newspdf-popup.aspx?FTD=" + Utility.IsNullStr(dt.Rows[rowNo][colNo]);
                        // Each chunk carries a JavaScript action that asks the PDF viewer to open
                        // the URL through app.launchURL, with true requesting a new window.
                        iChunk.SetAction(PdfAction.JavaScript("app.launchURL('" + detailPopUpPreview + "',true);", null));

                        iChunk1.SetAction(PdfAction.JavaScript("app.launchURL('" + detailPopUpDownload + "',true);", null));

                        cells2[colNo - 1].AddElement(iChunk);
                        cells2[colNo - 1].AddElement(iChunk1);
                        cells2[colNo - 1].Border = Rectangle.NO_BORDER;
                    }
                    else
                    {
                        cells2[colNo - 1] = new PdfPCell();
                        cells2[colNo - 1].AddElement(new Chunk(Utility.IsNullStr(dt.Rows[rowNo][colNo], ""), PDF_FONT_GridElements));
                        cells2[colNo - 1].Border = Rectangle.NO_BORDER;
                    }
                }
                // After the loop, colNo equals tableCols, so this fills the row's final slot with
                // an empty borderless padded cell.
                cells2[colNo - 1] = new PdfPCell();
                cells2[colNo - 1].Border = Rectangle.NO_BORDER;
                cells2[colNo - 1].PaddingTop = 10;
                table.Rows.Add(new PdfPRow(cells2));
                rowNo++;
            }

            return table;
        }

        /// <summary>
        /// Renders a grid to an HTML string. Adding the grid to a new HtmlForm's controls moves it
        /// under that form, and only the grid, as the form's first control, is rendered into the
        /// string writer.
        /// </summary>
        private string Grid2HTML(GridView grid)
        {
            HtmlForm frm = new HtmlForm();
            frm.Controls.Add(grid);
            StringWriter stringWrite = new StringWriter();
            HtmlTextWriter htmlWrite = new HtmlTextWriter(stringWrite);
            frm.Controls[0].RenderControl(htmlWrite);
            String strHTML = stringWrite.ToString();
            return strHTML;
        }
        /// <summary>
        /// Builds a summary grid from a table whose trailing excludecolumn columns are not printed.
        /// For example, with seven news columns and an exclusion of 1, tableCols is 6: columns 1 to
        /// 5 print as text, column 0 and column 6 do not, and the sixth cell holds the view icon.
        /// SetWidths takes six widths, so six columns must remain after the exclusion.
        /// </summary>
        private PdfPTable GetPDFTable(DataTable dt, int excludecolumn)
        {
            if (dt.Rows.Count == 0)
                return new PdfPTable(0);

            int tableCols = dt.Columns.Count - excludecolumn; // exclude count of grid data columns from pdf output.
            int tableRowCount = dt.Rows.Count;
            int tableRows = tableRowCount + 3;

            PdfPTable table = new PdfPTable(tableCols);
            table.WidthPercentage = 100;
            float[] widths = new float[] { 10f, 10f, 20f, 30f, 20f, 10f };
            table.SetWidths(widths);

            PdfPCell[] cells = new PdfPCell[tableCols];
            for (int i = 1; i < tableCols; i++)
            {
                string columnName = "";
                string[] words = SubSonic.Sugar.Strings.ToWords(dt.Columns[i].ColumnName);
                foreach (string word in words) columnName += word + " ";

                if (i == tableCols - 1)
                {
                    // The last text column's header is padded with spaces and "Image", so the
                    // two-column cell labels both that column and the icon column.
                    columnName = columnName.Trim() + "              Image";
                }
                columnName = columnName.Trim();
                cells[i - 1] = new PdfPCell();
                cells[i - 1].AddElement(new Chunk(columnName, PDF_FONT_BOLD));
                cells[i - 1].Border = Rectangle.NO_BORDER;
                cells[i - 1].BorderColorLeft = BaseColor.White;
                cells[i - 1].BorderWidthTop = 1;
                cells[i - 1].BorderWidthBottom = 1;

                if (i == 1)
                {
                    cells[i - 1].BorderWidthLeft = 1;
                    cells[i - 1].BorderColorLeft = BaseColor.Black;
                    cells[i - 1].PaddingLeft = 5;
                }
                if (i == tableCols - 1)
                {
                    cells[i - 1].BorderWidthRight = 1;
                    cells[i - 1].BorderColorRight = BaseColor.Black;
                    cells[i - 1].Colspan = 2;
                }
                cells[i - 1].PaddingTop = 10;
                cells[i - 1].PaddingBottom = 20;
            }
            cells[tableCols - 1] = new PdfPCell();

            table.Rows.Add(new PdfPRow(cells));

            int rowNo = 0;
            foreach (DataRow dr in dt.Rows)
            {
                PdfPCell[] cells2 = new PdfPCell[tableCols];
                int colNo = 1;

                for (colNo = 1; colNo < tableCols; colNo++)
                {
                    cells2[colNo - 1] = new PdfPCell();
                    // Data cells use the document's default font, not the 7-point grid font of the
                    // other overload.
                    cells2[colNo - 1].AddElement(new Chunk(Utility.IsNullStr(dt.Rows[rowNo][colNo], "")));
                    cells2[colNo - 1].Border = Rectangle.NO_BORDER;
                }
                cells2[colNo - 1] = new PdfPCell();

                // CropPicture, FullPagePicture and NewsLogID are read by name, so they must exist
                // in the table even though they fall outside the printed columns.
                string imgCropPath = Server.MapPath("~") + "/News/Cropped/" + dt.Rows[rowNo]["CropPicture"].ToString();
                // An exclusion of 2 marks the product table. Its icon appears when either picture
                // exists, matching ProductDetailList. Otherwise only the cropped picture counts,
                // matching NewsDetailList.
                if (excludecolumn == 2)
                {
                    string imgFPPath = Server.MapPath("~") + "/News/FullPage/" + dt.Rows[rowNo]["FullPagePicture"].ToString();
                    if (System.IO.File.Exists(imgCropPath) || System.IO.File.Exists(imgFPPath))
                    {
                        iTextSharp.text.Chunk iChunk = new iTextSharp.text.Chunk(iTextSharp.text.Image.GetInstance(Server.MapPath("~") + "/images/siteimages/view.jpg"), 0, 0, false);
                        iTextSharp.text.Anchor anchorTarget = new iTextSharp.text.Anchor(iChunk);
                        // A reference starting with # links to the named destination with the same
                        // NewsLogID on the detail page.
                        anchorTarget.Reference = "#" + dt.Rows[rowNo]["NewsLogID"].ToString();
                        Paragraph paragraph = new Paragraph();
                        paragraph.Add(anchorTarget);
                        cells2[colNo - 1].AddElement(paragraph);
                    }
                    else
                    {
                        // Rows without a picture still get a cell, holding an empty paragraph, so
                        // every row keeps the same column count.
                        Paragraph paragraph1 = new Paragraph();
                        paragraph1.Add(new Chunk(""));
                        cells2[colNo - 1].AddElement(paragraph1);
                    }
                }
                else
                {
                    if (System.IO.File.Exists(imgCropPath))
                    {
                        iTextSharp.text.Chunk iChunk = new iTextSharp.text.Chunk(iTextSharp.text.Image.GetInstance(Server.MapPath("~") + "/images/siteimages/view.jpg"), 0, 0, false);
                        iTextSharp.text.Anchor anchorTarget = new iTextSharp.text.Anchor(iChunk);
                        anchorTarget.Reference = "#" + dt.Rows[rowNo]["NewsLogID"].ToString();
                        Paragraph paragraph = new Paragraph();
                        paragraph.Add(anchorTarget);
                        cells2[colNo - 1].AddElement(paragraph);
                    }
                    else
                    {
                        Paragraph paragraph1 = new Paragraph();
                        paragraph1.Add(new Chunk(""));
                        cells2[colNo - 1].AddElement(paragraph1);
                    }
                }

                cells2[colNo - 1].Border = Rectangle.NO_BORDER;
                cells2[colNo - 1].PaddingTop = 10;
                table.Rows.Add(new PdfPRow(cells2));
                rowNo++;
            }
            return table;
        }
        /// <summary>
        /// Builds the publication grid, which needs five columns to match its five widths. Column 0
        /// is skipped, columns 1 to 3 print as text, column 4 becomes a link, and the fifth slot is
        /// an empty padded cell.
        /// </summary>
        private PdfPTable GetPDFTablePublication(DataTable dt)
        {
            if (dt.Rows.Count == 0)
                return new PdfPTable(0);

            int tableCols = dt.Columns.Count;
            int tableRowCount = dt.Rows.Count;
            int tableRows = tableRowCount + 3;

            PdfPTable table = new PdfPTable(tableCols);
            table.WidthPercentage = 100;
            float[] widths = new float[] { 20f, 15f, 20f, 40f, 5f };
            table.SetWidths(widths);

            PdfPCell[] cells = new PdfPCell[tableCols];
            for (int i = 1; i < tableCols; i++)
            {
                string columnName = "";
                string[] words = SubSonic.Sugar.Strings.ToWords(dt.Columns[i].ColumnName);
                foreach (string word in words) columnName += word + " ";

                columnName = columnName.Trim();
                cells[i - 1] = new PdfPCell();
                cells[i - 1].AddElement(new Chunk(columnName, PDF_FONT_BOLD));
                cells[i - 1].Border = Rectangle.NO_BORDER;
                cells[i - 1].BorderColorLeft = BaseColor.White;
                cells[i - 1].BorderWidthTop = 1;
                cells[i - 1].BorderWidthBottom = 1;

                if (i == 1)
                {
                    cells[i - 1].BorderWidthLeft = 1;
                    cells[i - 1].BorderColorLeft = BaseColor.Black;
                    cells[i - 1].PaddingLeft = 5;
                }
                if (i == tableCols - 1)
                {
                    cells[i - 1].BorderWidthRight = 1;
                    cells[i - 1].BorderColorRight = BaseColor.Black;
                    cells[i - 1].Colspan = 2;
                }
                cells[i - 1].PaddingTop = 10;
                cells[i - 1].PaddingBottom = 20;
            }
            cells[tableCols - 1] = new PdfPCell();

            table.Rows.Add(new PdfPRow(cells));

            int rowNo = 0;
            foreach (DataRow dr in dt.Rows)
            {
                PdfPCell[] cells2 = new PdfPCell[tableCols];
                int colNo = 1;

                for (colNo = 1; colNo < tableCols; colNo++)
                {
                    cells2[colNo - 1] = new PdfPCell();
                    cells2[colNo - 1].Border = Rectangle.NO_BORDER;
                    // The last data column is shown as a link whose text and target are both the
                    // cell value.
                    if (colNo == tableCols - 1)
                    {
                        iTextSharp.text.pdf.BaseFont baseFontNormal = iTextSharp.text.pdf.BaseFont.CreateFont("Helvetica", "Cp1252", false);
                        // A blue italic 12pt Helvetica font is created for each link cell, giving
                        // links a look distinct from the default text.
                        iTextSharp.text.Font txtFont = new iTextSharp.text.Font(baseFontNormal, 12, Font.ITALIC, new BaseColor(System.Drawing.Color.FromArgb(0, 0, 255)));
                        iTextSharp.text.Chunk chunkLink = new iTextSharp.text.Chunk(dt.Rows[rowNo][colNo].ToString(), txtFont);
                        // The underline is 1 point thick and placed 2 points below the baseline.
                        chunkLink.SetUnderline(1f, -2f);
                        iTextSharp.text.Anchor anchorDoc = new iTextSharp.text.Anchor(chunkLink);
                        // A value starting with # would jump to a named destination in the
                        // document. Any other value is treated as a URL to open.
                        anchorDoc.Reference = dt.Rows[rowNo][colNo].ToString();
                        Paragraph paragraph = new Paragraph();
                        paragraph.Add(anchorDoc);
                        cells2[colNo - 1].AddElement(paragraph);
                    }
                    else
                    {
                        cells2[colNo - 1].AddElement(new Chunk(Utility.IsNullStr(dt.Rows[rowNo][colNo], "")));
                    }
                }
                // colNo equals tableCols here, so the final slot gets an empty borderless cell.
                cells2[colNo - 1] = new PdfPCell();

                cells2[colNo - 1].Border = Rectangle.NO_BORDER;
                cells2[colNo - 1].PaddingTop = 10;
                table.Rows.Add(new PdfPRow(cells2));
                rowNo++;
            }
            return table;
        }

        //Method to convert HTML to PDF    
        private void HTML2PDF(iTextSharp.text.Document pdfDoc, iTextSharp.text.pdf.PdfWriter writer, string HTMLCode)
        {
            HttpContext context = HttpContext.Current;

            StringWriter stringWrite = new StringWriter();
            HtmlTextWriter htmlWrite = new HtmlTextWriter(stringWrite);

            // Image sources are rewritten to absolute URLs first, and HtmlWorker then adds the
            // parsed HTML elements straight into pdfDoc.
            string fix = getImage(HTMLCode);
            StringReader reader = new StringReader(fix);
            HtmlWorker htmlparser = new HtmlWorker(pdfDoc);

            try
            {
                htmlparser.Parse(reader);
            }
            catch (Exception ex)
            {
                // A parse failure does not propagate. The exception message is written into the
                // document as a paragraph whose single chunk is turned red.
                Paragraph paragraph = new Paragraph("Error!" + ex.Message);
                Chunk chunk = (Chunk)paragraph.Chunks[0];
                if (chunk != null)
                {
                    chunk.Font.Color = BaseColor.Red;
                }
                pdfDoc.Add(paragraph);
            }
        }
        public string getImage(string input)
        {
            if (input == null)
                return string.Empty;
            string fix = input;
            string pattern = "<img(.|\\n)+?>";
            string out_src = string.Empty;
            HttpContext context = HttpContext.Current;

            //For Image
            foreach (Match match in Regex.Matches(input, pattern, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.RightToLeft))
            {
                if (match.Success)
                {
                    string img = match.Value;
                    string pattern1 = "src=['|\"](.+?)['|\"]";
                    Regex rx1 = new Regex(pattern1, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                    Match match1 = rx1.Match(match.Value);

                    if (match1.Success)
                    {
                        // The value is lowercased and stripped of double quotes and "src=". For
                        // example, src="/Img/A.png" gives /img/a.png.
                        out_src = match1.Value.ToLower().Replace("src=", "").Replace("\"", "");

                        if (!out_src.ToLower().Contains("http://"))
                        {
                            // The rewritten attribute becomes src=" followed by the scheme, "://"
                            // and authority placed in front of the path, then a closing quote.
                            out_src = "src=\"" + context.Request.Url.Scheme + "://" + context.Request.Url.Authority + out_src + "\"";
                            try
                            {
                                // match1.Index is measured inside the tag string, because rx1 ran
                                // on match.Value. match.Index is measured inside fix, so each edit
                                // uses its own string.
                                img = img.Remove(match1.Index, match1.Length);
                                //Then replace it with new string
                                img = img.Insert(match1.Index, out_src);
                                fix = fix.Remove(match.Index, match.Length);
                                fix = fix.Insert(match.Index, img);
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                    }
                }
            }

            return fix;
        }

        /// <summary>
        /// Returns the first src value in the input without "src=" and without double quotes, or an
        /// empty string when there is none. For example, src="a.png" gives a.png.
        /// </summary>
        private string getSrc(string input)
        {
            string pattern = "src=['|\"](.+?)['|\"]";
            Regex rx = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);
            Match match = rx.Match(input);
            if (match.Success)
            { return match.Value.Replace("src=", "").Replace("\"", ""); }
            else
                return string.Empty;
        }

        /// <summary>
        /// Adds the currency prefix for the user's country code. Codes other than 58 and 218 return
        /// an empty string, so the investment cell is blank for them.
        /// </summary>
        private string GetCurrency(string currency)
        {
            switch (AppUser.GetCountry())
            {
                case 58:
                    return "RD$ " + currency;
                   
                case 218:
                    return "TT$ " + currency;
                  
                default:
                    return "";
                   
            }
            
        }
    }
}
