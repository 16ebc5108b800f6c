/*
 * Draws a footer on each PDF page through iTextSharp's page-event hooks: a page label, the print
 * date on the left and a fixed source line on the right. OnOpenDocument must run before OnEndPage,
 * because it sets up the font, the writer's direct content and the template that OnEndPage draws
 * with.
 */
using System;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Calletor {
    public class TwoColumnHeaderFooter : PdfPageEventHelper {

        // This is the contentbyte object of the writer
        PdfContentByte cb;
        /// <summary>
        /// A 50 by 50 point drawing, created once per document and placed after the page label on
        /// each page.
        /// </summary>
        PdfTemplate template;

        private string _Title;
        private string _HeaderLeft;

        private string _HeaderRight;

        private Font _HeaderFont;

        private Font _FooterFont;

        private string _FooterLeft;

        public string Title {
            get { return _Title; }
            set { _Title = value; }
        }

        public string HeaderLeft {
            get { return _HeaderLeft; }
            set { _HeaderLeft = value; }
        }

        public string HeaderRight {
            get { return _HeaderRight; }
            set { _HeaderRight = value; }
        }

        public Font HeaderFont {
            get { return _HeaderFont; }
            set { _HeaderFont = value; }
        }

        public Font FooterFont {
            get { return _FooterFont; }
            set { _FooterFont = value; }
        }

        public string FooterLeft {
            get { return _FooterLeft; }
            set { _FooterLeft = value; }
        }

        BaseFont bf = null;
        /// <summary>
        /// Reset when the document opens, so every page shows the same date.
        /// </summary>
        DateTime PrintTime = DateTime.Now;


        public override void OnOpenDocument( PdfWriter writer, Document document ) {
            try {
                PrintTime = DateTime.Now;
                // Loads Helvetica Oblique in CP1252 without embedding it. Errors in this block are
                // caught and ignored.
                bf = BaseFont.CreateFont( BaseFont.HELVETICA_OBLIQUE, BaseFont.CP1252, false );
                cb = writer.DirectContent;
                template = cb.CreateTemplate( 50, 50 );
            }
            catch ( DocumentException ) {
            }
            catch ( System.IO.IOException ) {
            }
        }

        public override void OnEndPage( PdfWriter writer, Document document ) {
            base.OnEndPage( writer, document );

            int pageN = writer.PageNumber;
            String text = "Page " + pageN;
            // The label's width at 8 points, used only to offset the template.
            float len = bf.GetWidthPoint( text, 8 );

            Rectangle pageSize = document.PageSize;

            cb.SetRgbColorFill( 0, 0, 0 );
            //left   
            cb.BeginText( );
            cb.SetFontAndSize( bf, 9 );
            // Positions are measured from the page edges: the label starts 400 points in from the
            // left and 12 points up from the bottom.
            cb.SetTextMatrix( pageSize.GetLeft( 400 ), pageSize.GetBottom( 12 ) );
            cb.ShowText( text );
            cb.EndText( );
            cb.AddTemplate( template, pageSize.GetLeft( 30 ) + len, pageSize.GetBottom( 12 ) );
            // FOOTER
            //left 
            cb.BeginText( );
            cb.SetFontAndSize( bf, 9 );
            // Prints the day, the full month name in the current culture and the four-digit year,
            // 30 points in from the left edge.
            cb.ShowTextAligned( PdfContentByte.ALIGN_LEFT, PrintTime.ToString("dd MMMM, yyyy"), pageSize.GetLeft( 30 ), pageSize.GetBottom( 12 ), 0 );
            cb.EndText( );
            // right
            cb.BeginText( );
            cb.SetFontAndSize( bf, 9 );
            // Right-aligned, so the text ends 30 points in from the right edge, on the same
            // baseline as the date.
            cb.ShowTextAligned( PdfContentByte.ALIGN_RIGHT, "Fuente: Example Media Research", pageSize.GetRight( 30 ), pageSize.GetBottom( 12 ), 0 );
            cb.EndText( );

        }

        public override void OnCloseDocument( PdfWriter writer, Document document ) {
            base.OnCloseDocument( writer, document );
        }
    }
}
