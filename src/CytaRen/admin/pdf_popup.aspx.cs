/*
 * Shows or delivers a file from a NewCommercials folder based on the query string, and only on the
 * first request. An id naming a JPEG is shown in the Img control. A WMV or WMA name is wrapped in
 * Windows Media Player object and embed markup, which goes into the myObject literal. Separately,
 * an FTD value cut down to a bare file name is sent as a download when the file exists; otherwise
 * the error label is set.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;


namespace CytaRen.admin
{
    public partial class pdf_popup : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                if (!string.IsNullOrEmpty(Request.QueryString["id"]))
                {
                    string pdfFileName = Request.QueryString["id"].ToString();
                    // This is a Contains test, not an ending check, and it matches only all-lower
                    // or all-upper spelling. "clip.JPG" matches and "clip.Jpg" does not, and any
                    // name containing "jpg" anywhere counts.
                    if (pdfFileName.Contains("jpg") || pdfFileName.Contains("JPG") || pdfFileName.Contains("jpeg") || pdfFileName.Contains("JPEG"))
                    {
                        Img.ImageUrl = "NewCommercials/" + Request.QueryString["id"].ToString();
                        Img.Visible = true;
                    }
                    else if (pdfFileName.Contains("wmv") || pdfFileName.Contains("WMV") || pdfFileName.Contains("wma") || pdfFileName.Contains("WMA"))
                    {
                        StringBuilder builder = new StringBuilder();
                        builder.Clear();
                        // The name is encoded before it goes inside the single-quoted attributes
                        // built below. Other file types in id produce no output.
                        pdfFileName = HttpUtility.HtmlAttributeEncode(pdfFileName);
                        builder.Append("<object classid='clsid:6BF52A52-394A-11D3-B153-00C04F79FAA6' id='Player1' width='424' height='379'>");
                        builder.Append("<param name='URL' value='NewCommercials/" + pdfFileName + "'>");
                        builder.Append("<param name='NewCommercials/" + pdfFileName + "'>");
                        builder.Append("<param name='AutoStart' value='1'>");
                        builder.Append("<param name='ShowControls' value='1'>");
                        builder.Append("<param name='ShowStatusBar' value='1'>");
                        builder.Append("<param name='ShowDisplay' value='1'>");
                        builder.Append("<param name='stretchToFit' value='1'>");
                        builder.Append("<embed type='application/x-mplayer2' pluginspage='http://www.microsoft.com/Windows/Downloads/Contents/MediaPlayer/'");
                        builder.Append("width='424' height='379' src='NewCommercials/" + pdfFileName + "'");
                        builder.Append("filename='NewCommercials/" + pdfFileName + "'");
                        builder.Append("autostart='1' showcontrols='1' showstatusbar='1' showdisplay='1'>");
                        builder.Append("</embed>");
                        builder.Append("</object>");
                        myObject.Text = builder.ToString();
                    }
                }

                // Handled after, and separately from, id, so one request can carry both.
                if (!string.IsNullOrEmpty(Request.QueryString["FTD"]))
                {
                    // Backslashes become slashes so that GetFileName keeps only the last segment.
                    // For example, "a\b\spot.pdf" gives "spot.pdf".
                    string pdfFile = System.IO.Path.GetFileName(Request.QueryString["FTD"].ToString().Replace('\\', '/'));
                    if (System.IO.File.Exists(Server.MapPath("NewCommercials/" + pdfFile)))
                    {
                        CytaRen.Common.Utility.DownloadFile("~/NewCommercials/" + pdfFile, true);//----download the pdf file
                    }
                    else { lblErrorMsg.Text = "Sorry,the file does not exist..!!"; }
                }
            }
        }
    }
}
