/*
 * Shows a press picture for a product version, picking the file from the query string and
 * switching between a picture panel and a message panel. A type of "s" needs the version to have a
 * press file; any other type also needs the user to be an admin or the owner of the matching
 * order, and only "f" then shows the picture. Before any file is shown, CheckPressAvailability
 * confirms it lies inside the press folder and exists. The public fields carry the size and path
 * into the page markup.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using Calletor;

namespace CytaRen.SiteFiles
{
    public partial class Press : Calletor.BasePage
    {
        /// <summary>
        /// Replaced on first load by the requested size minus a margin.
        /// </summary>
        public int width = 600;
        public int height = 700;
        public string curVideo;
        public string filename;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on first load, so a postback leaves the fields at their initial values and
            // filename null.
            if (!IsPostBack)
            {
                string pvid = Common.Utility.GetRequestedVal("pvid", "0");
                string type = Common.Utility.GetRequestedVal("t", "s");
                // For example, w=800 gives 780, and no w gives 600-20=580; height likewise loses
                // 25.
                width = Common.Utility.ToInt(Common.Utility.GetRequestedVal("w", width.ToString()))-20;
                height = Common.Utility.ToInt(Common.Utility.GetRequestedVal("h", height.ToString()))-25;
                string file = Common.Utility.GetRequestedVal("file", "");

                ProdVersion pv = new ProdVersion(pvid);

                if (type == "s")
                {
                    // The version's press file must be non-empty, but the path shown is built from
                    // the requested file parameter.
                    if (Common.Utility.ToStr(pv.PressFile) != "" && this.CheckPressAvailability(file))
                    {
                        filename = "../press/" + file;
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
                    bool isAdmin = false;
                    // Only the first role is checked for "admin".
                    if (roles.Length > 0)
                        if (roles[0] == "admin")
                            isAdmin = true;

                    string odid=Common.Utility.GetRequestedVal("odid", "0");
                    OrderDetail od = new OrderDetail(odid);

                    // The owner of an order line for this same version is allowed too.
                    if (od.ProdVersionID.ToString() == pvid && od.Order.SiteUserID == Common.AppUser.CurrUserID)
                        isAdmin = true;

                    if (type == "f" && isAdmin)
                    {

                        if (Common.Utility.ToStr(file) != "" && this.CheckPressAvailability(file))
                        {
                            filename = "../press/" + file;
                            pnlVideo.Visible = true;
                            pnlNoVideo.Visible = false;
                        }
                        else
                        {
                            pnlNoVideo.Visible = true;
                            lblMsg.Text = "Press Picture not found";
                            pnlVideo.Visible = false;
                        }

                    }
                    else
                    {
                        pnlNoVideo.Visible = true;
                        lblMsg.Text = "You dont have permissions to see the full size Press Image";
                        pnlVideo.Visible = false;
                    }
                }
            }
        }

        private bool CheckPressAvailability(string fileName)
        {
            // The trailing separator makes the prefix test reject sibling folders such as
            // "press2".
            string pressFolder = Path.GetFullPath(Server.MapPath("../press/"));
            if (!pressFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                pressFolder += Path.DirectorySeparatorChar;
            // GetFullPath collapses "..", so "../x.jpg" resolves outside the folder and fails
            // StartsWith.
            string fullPath = Path.GetFullPath(Path.Combine(pressFolder, fileName));
            return fullPath.StartsWith(pressFolder, StringComparison.OrdinalIgnoreCase) && File.Exists(fullPath);
        }
    }
}
