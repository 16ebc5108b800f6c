/*
 * Serves a popup that shows or downloads a file from the News/FullPage folder, chosen by query
 * string on the first request. An "id" naming a JPEG is shown in the Img control once
 * MapFullPagePath confirms it resolves inside that folder and the file exists. An "id" naming a
 * WMV or WMA is HTML-encoded and written into media-player markup in the myObject literal. A
 * separate "FTD" value sends the file through Utility.DownloadFile after the same folder check. A
 * missing or out-of-folder file sets lblErrorMsg instead.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.IO;
using System.Web.Caching;
using CytaRen.Common;
using System.Security.AccessControl;
using System.Drawing.Imaging;

using Calletor;


namespace CytaRen.admin
{
    public partial class Newspdf_popup : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // All work happens on the initial request; postbacks skip it.
            if (!Page.IsPostBack)
            {
                if (!string.IsNullOrEmpty(Request.QueryString["id"]))
                {

                    string id = Request.QueryString["id"].ToString();
                    // The type is chosen by a case-sensitive substring test on the whole id, so
                    // only the four listed spellings match; an id such as 'x.pdf' matches neither
                    // branch and nothing is rendered for it.
                    if (id.Contains("jpg") || id.Contains("JPG") || id.Contains("jpeg") || id.Contains("JPEG"))
                    {
                        string ImageID = Request.QueryString["id"].ToString();
                        string imagePath = MapFullPagePath(ImageID);
                        // A null path means the name resolved outside News/FullPage, e.g.
                        // '..\x.jpg', so the existence check only runs on paths that stayed inside
                        // the folder.
                        if (imagePath != null && File.Exists(imagePath))
                        {
                            Img.ImageUrl = "News/FullPage/" + Request.QueryString["id"].ToString();
                            Img.Visible = true;
                        }
                        else
                        {
                            lblErrorMsg.Text = "Sorry,the file does not exist..!!";
                        }

                    }
                    else if (id.Contains("wmv") || id.Contains("WMV") || id.Contains("wma") || id.Contains("WMA"))
                    {
                        // Encoding before concatenation keeps quotes and angle brackets in the id
                        // from closing the single-quoted attributes built below.
                        id = HttpUtility.HtmlEncode(id);
                        StringBuilder _ss = new StringBuilder();
                        _ss.Clear();

                        _ss.Append("<object classid='clsid:6BF52A52-394A-11D3-B153-00C04F79FAA6' id='Player1' width='424' height='379'>");

                        _ss.Append("<param name='URL' value='News/FullPage/"+id+"'>");
                        _ss.Append("<param name='News/FullPage/" + id + "'>");
                        _ss.Append("<param name='AutoStart' value='1'>");
                        _ss.Append("<param name='ShowControls' value='1'>");
                        _ss.Append("<param name='ShowStatusBar' value='1'>");
                        _ss.Append("<param name='ShowDisplay' value='1'>");
                        _ss.Append("<param name='stretchToFit' value='1'>");
                        _ss.Append("<embed type='application/x-mplayer2' pluginspage='http://www.microsoft.com/Windows/Downloads/Contents/MediaPlayer/'");
                        _ss.Append("width='424' height='379' src='News/FullPage/" + id + "'");
                        _ss.Append("filename='News/FullPage/" + id + "'");
                        _ss.Append("autostart='1' showcontrols='1' showstatusbar='1' showdisplay='1'>");
                        _ss.Append("</embed>");
                        _ss.Append("</object>");
                        myObject.Text = _ss.ToString();
                    }

                }
                // Checked independently of "id", so a request carrying both parameters gets both
                // the display and the download handling.
                if (!string.IsNullOrEmpty(Request.QueryString["FTD"]))
                {
                    string id = Request.QueryString["FTD"].ToString();
                    string filePath = MapFullPagePath(id);
                    
                    if (filePath != null && File.Exists(filePath))
                    {
                        // The download path is rebuilt from the raw id as an app-relative URL; the
                        // MapFullPagePath result is used only for the checks above.
                        Utility.DownloadFile("~/News/FullPage/"+id, true);
              
               
                    }
                    else
                    {
                        lblErrorMsg.Text = "Sorry,the file does not exist..!!";
                    }
               
                }



            }
        }

        /// <summary>
        /// Resolves name against News/FullPage and returns the absolute path, or null when it lands
        /// outside that folder. GetFullPath collapses '..' segments before the prefix test, and the
        /// appended trailing separator stops a sibling folder such as 'FullPageOld' from passing.
        /// Example: 'a.jpg' gives '...\News\FullPage\a.jpg' and is returned, while '..\x.jpg' gives
        /// '...\News\x.jpg' and returns null.
        /// </summary>
        private string MapFullPagePath(string name)
        {
            string baseDir = Path.GetFullPath(Server.MapPath("News/FullPage/"));
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                baseDir += Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(Path.Combine(baseDir, name));
            // The prefix comparison ignores case, matching how Windows file paths compare.
            return fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase) ? fullPath : null;
        }



    }

}
