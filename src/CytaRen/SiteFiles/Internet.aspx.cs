/*
 * Shows an internet image for a product version, either as a thumbnail or at full size. On first
 * load it reads the query values and checks that the requested file matches the version's stored
 * internet file and exists on disk in a month-named subfolder. If so, it shows the video panel
 * with a relative filename; otherwise it shows the no-video panel with a message. Thumbnail
 * requests ("t" = "s") skip the permission check, while full-size requests need the admin role or
 * an order of the current user. GetPath turns the first two characters of the date value into the
 * month folder used by both the display path and the existence check.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace CytaRen.SiteFiles
{
    public partial class Internet : Calletor.BasePage
    {
        public string curVideo;
        /// <summary>
        /// Relative path to the image, set only once every check passes; otherwise it stays null.
        /// </summary>
        public string filename;
        public int width = 600;
        public int height = 700;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string pvD = Common.Utility.GetRequestedVal("pvid", "0");
                string thumb = Common.Utility.GetRequestedVal("t", "s");
                string date = Common.Utility.GetRequestedVal("date", "");
                // Sizes come from the "w" and "h" query values, falling back to the field
                // defaults, and then shrink by 20 and 25; with no "w" given, width becomes 600 -
                // 20 = 580.
                width = Common.Utility.ToInt(Common.Utility.GetRequestedVal("w", width.ToString())) - 20;
                height = Common.Utility.ToInt(Common.Utility.GetRequestedVal("h", height.ToString())) - 25;
                string file = Common.Utility.GetRequestedVal("file", "");
                Calletor.ProdVersion pv = new Calletor.ProdVersion(pvD);
                if (thumb == "s")
                {
                    // The order of the && operands matters: CheckInternetAvailability rejects a
                    // date shorter than two characters before the Substring on the next line runs,
                    // so that Substring cannot throw here.
                    if (Common.Utility.ToStr(pv.InternetFile) != "" && Common.Utility.ToStr(pv.InternetFile) == file && CheckInternetAvailability(file, date) == true)
                    {
                        filename = "../internet/" + GetPath(date.Substring(0, 2)) + "/" + file;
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
                else
                {
                    string[] roles = Common.AppUser.GetUserRoles(Common.AppUser.CurrUserID);
                    bool allowed = false;
                    // Only the first role returned is compared with "admin".
                    if (roles.Length > 0)
                        if (roles[0] == "admin")
                            allowed = true;
                    string orderDetID = Common.Utility.GetRequestedVal("odid", "0");
                    Calletor.OrderDetail od = new Calletor.OrderDetail(orderDetID);
                    // Ownership grants access without the admin role: the order detail must be for
                    // this same version id, compared as strings, and belong to the current user.
                    if (od.ProdVersionID.ToString() == pvD && od.Order.SiteUserID == Common.AppUser.CurrUserID)
                        allowed = true;
                    // A "t" value other than "s" or "f" always ends in the permission message,
                    // even for allowed users.
                    if (thumb == "f" && allowed == true)
                    {
                        if (Common.Utility.ToStr(pv.InternetFile) != "" && Common.Utility.ToStr(pv.InternetFile) == file && CheckInternetAvailability(file, date) == true)
                        {
                            filename = "../internet/" + GetPath(date.Substring(0, 2)) + "/" + file;

                            pnlVideo.Visible = true;
                            pnlNoVideo.Visible = false;
                        }
                        else
                        {
                            pnlNoVideo.Visible = true;
                            lblMsg.Text = "Internet Picture not found";
                            pnlVideo.Visible = false;
                        }
                    }
                    else
                    {
                        pnlNoVideo.Visible = true;
                        lblMsg.Text = "You dont have permissions to see the full size Internet Image";
                        pnlVideo.Visible = false;
                    }
                }
            }
        }
        /// <summary>
        /// Maps a two-character prefix to a month name, e.g. "3_" gives "March" and "10" gives
        /// "October"; any other value returns the empty string, which makes the path
        /// "../internet//" plus the file name.
        /// </summary>
        public static string GetPath(string Folder)
        {
            string path = string.Empty;

            switch (Folder)
            {
                case "1_":
                    path = "January";
                    break;
                case "2_":
                    path = "February";
                    break;
                case "3_":
                    path = "March";
                    break;
                case "4_":
                    path = "April";
                    break;
                case "5_":
                    path = "May";
                    break;
                case "6_":
                    path = "June";
                    break;
                case "7_":
                    path = "July";
                    break;
                case "8_":
                    path = "August";
                    break;
                case "9_":
                    path = "September";
                    break;
                case "10":
                    path = "October";
                    break;
                case "11":
                    path = "November";
                    break;
                case "12":
                    path = "December";
                    break;
            }

            return path;
        }
        private bool CheckInternetAvailability(string fileName, string folder)
        {
            if (folder == null || folder.Length < 2)
                return false;
            // Server.MapPath resolves the same relative path later assigned to filename, so the
            // file checked on disk is the one the page points to.
            return System.IO.File.Exists(Server.MapPath("../internet/" + GetPath(folder.Substring(0, 2)) + "/" + fileName));
        }
    }
}
