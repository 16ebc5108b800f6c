/*
 * Shows a news alert's picture, or a message in its place, based on query-string values read on
 * the first request only. Type "s" shows the picture whenever the record names a file that exists
 * under ../NewsAlert. Any other type needs an admin user and is then served only for type "f". The
 * resolved path goes into the public filename field, and the width and height fields are adjusted
 * from the request. The designer panels pnlVideo and pnlNoVideo are toggled so exactly one of them
 * is visible.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace CytaRen.SiteFiles
{
    public partial class NewsAlertPress : Calletor.BasePage
    {
        public string curVideo;
        /// <summary>
        /// Default dimensions, used as fallbacks when the w and h request values are absent.
        /// </summary>
        public int width = 600;
        public int height = 700;
        /// <summary>
        /// Relative path of the picture, set only when the file was found; it is left null
        /// otherwise.
        /// </summary>
        public string filename;

        protected void Page_Load(object sender, EventArgs e)
        {
            // On postback nothing is recomputed, so the panels keep their view-state visibility.
            if (!IsPostBack)
            {
                string id = Common.Utility.GetRequestedVal("ID", "0");
                string type = Common.Utility.GetRequestedVal("t", "s");
                // The requested size is reduced by 20 horizontally and 25 vertically; a w of 800
                // gives a width of 780.
                width = Common.Utility.ToInt(Common.Utility.GetRequestedVal("w", width.ToString())) - 20;
                height = Common.Utility.ToInt(Common.Utility.GetRequestedVal("h", height.ToString())) - 25;
                string file = Common.Utility.GetRequestedVal("file", "");

                // Loads the news alert whose key is the ID value; the default passed for a missing
                // ID is "0".
                Calletor.TblNewsAlert pv = new Calletor.TblNewsAlert(id);
                // Any t value other than "s", including one absent from the request, goes down the
                // privileged branch below.
                if (type == "s")
                {
                    // Both checks are needed: a record with no file name, or a name whose file is
                    // missing on disk, falls into the "not found" message.
                    if (Common.Utility.ToStr(pv.ImageAudioVideoName) != "" && CheckPressAvailability(Common.Utility.ToStr(pv.ImageAudioVideoName)))
                    {
                        filename = "../NewsAlert/" + Common.Utility.ToStr(pv.ImageAudioVideoName);
                        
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
                    // Only the first role returned is checked, and it must be exactly "admin" for
                    // access.
                    string[] roles = Common.AppUser.GetUserRoles(Common.AppUser.CurrUserID);
                    bool hasPriv = false;
                    if (roles.Length > 0)
                        if (roles[0] == "admin")
                            hasPriv = true;

                    string odid = Common.Utility.GetRequestedVal("ID", "0");
                    Calletor.TblNewsAlert od = new Calletor.TblNewsAlert(odid);
                    // The alert is loaded a second time from the same ID value, and its Id text
                    // must equal the requested id string for the privilege to hold.
                    hasPriv = hasPriv && od.Id.ToString() == id;

                    // A privileged user with a t other than "f" also gets the permission message.
                    if (type == "f" && hasPriv)
                    {
                        if (Common.Utility.ToStr(pv.ImageAudioVideoName) != ""
                            && CheckPressAvailability(Common.Utility.ToStr(pv.ImageAudioVideoName)))
                        {
                            filename = "../NewsAlert/" + Common.Utility.ToStr(pv.ImageAudioVideoName);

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

        /// <summary>
        /// Check the press image file available or not
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool CheckPressAvailability(string fileName)
        {
            // Maps the same ../NewsAlert folder used when building filename, so the existence test
            // and the displayed path point at the same file.
            return System.IO.File.Exists(Server.MapPath("../NewsAlert/" + fileName));
        }
    }
}
