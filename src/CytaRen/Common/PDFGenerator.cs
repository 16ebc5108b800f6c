using System;
using System.IO;
using System.Net;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.html.simpleparser;

namespace CytaRen.Common
{
    /// <summary>
    /// Writes the HTML of a web page into a PDF file in the folder given (~/pdf, SiteFiles/display-pdf.aspx).
    /// </summary>
    public class PDFGenerator
    {
        private string folder;

        public PDFGenerator(string folder)
        {
            this.folder = folder;
        }

        /// <summary>
        /// Returns the new file's virtual path, which display-pdf.aspx maps and serves.
        /// </summary>
        public string RunWeb(string url)
        {
            string html = new WebClient().DownloadString(url);
            string name = Guid.NewGuid().ToString("N") + ".pdf";
            Directory.CreateDirectory(folder);
            using (FileStream fs = new FileStream(Path.Combine(folder, name), FileMode.Create))
            {
                Document doc = new Document();
                PdfWriter.GetInstance(doc, fs);
                doc.Open();
                new HtmlWorker(doc).Parse(new StringReader(html));
                doc.Close();
            }
            return "~/pdf/" + name;
        }
    }
}
