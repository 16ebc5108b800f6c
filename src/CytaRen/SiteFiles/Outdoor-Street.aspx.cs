/*
 * Decides whether to show a requested outdoor-street file on the page's first load. It reads the
 * "w", "h" and "file" request values, shrinks the size, and checks that the file name resolves to
 * an existing file inside the outdoor-street folder. It then either stores the file's relative
 * path and shows the video panel, or shows the not-found panel.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;

namespace CytaRen.SiteFiles
{
    public partial class Outdoor_Street : Calletor.BasePage
    {
        public string curVideo;
        public string filename;
        public int width = 600;
        public int height = 700;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // For example, w=620 gives width 600. With no w value, the default 600 is passed
                // through, so width becomes 580.
                width = Common.Utility.ToInt(Common.Utility.GetRequestedVal("w", width.ToString())) - 20;
                height = Common.Utility.ToInt(Common.Utility.GetRequestedVal("h", height.ToString())) - 25;
                var fileName = Common.Utility.GetRequestedVal("file", "");
                if (CheckOutdoorStreetFileAvailability(fileName))
                {
                    filename = "../outdoor-street/" + fileName;
                    pnlVideo.Visible = true;
                    pnlNoVideo.Visible = false;
                }
                else
                {
                    pnlNoVideo.Visible = true;
                    lblMsg.Text = "Picture not found";
                    pnlVideo.Visible = false;
                }
            }
        }

        private bool CheckOutdoorStreetFileAvailability(string fileName)
        {
            string basePath = Path.GetFullPath(Server.MapPath("../outdoor-street/"));
            // The trailing separator stops a sibling folder that shares the prefix from passing
            // the StartsWith check.
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            // GetFullPath collapses ".." segments, so a name that climbs out of the folder fails
            // the prefix test.
            string fullPath = Path.GetFullPath(Server.MapPath("../outdoor-street/" + fileName));
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            return File.Exists(fullPath);
        }
    }
}
