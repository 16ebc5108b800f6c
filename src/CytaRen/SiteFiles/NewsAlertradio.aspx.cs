/*
 * The page loads the TblNewsAlert named by the ID query value and shows either the player panel,
 * with curVideo set to the file name, or a message panel. Type "s" needs only the file to be
 * available. Any other type needs type "f", a first role of "admin" and a record whose Id text
 * matches the requested ID. Width and height from the query string are shrunk before the markup
 * reads them.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using Calletor;

namespace CytaRen.SiteFiles
{
    public partial class NewsAlertradio : Calletor.BasePage
    {
        /// <summary>
        /// These are public so the markup can read them. On postbacks they keep these defaults,
        /// because Page_Load sets them only on the first load.
        /// </summary>
        public int width = 300;
        public int height = 250;
        public string curVideo;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string mediaId = Common.Utility.GetRequestedVal("ID", "0");
                string type = Common.Utility.GetRequestedVal("t", "s");
                // Margins are taken off the requested size, so with no w or h given, 300 becomes
                // 280 and 250 becomes 225.
                width = Common.Utility.ToInt(Common.Utility.GetRequestedVal("w", width.ToString()))-20;
                height = Common.Utility.ToInt(Common.Utility.GetRequestedVal("h", height.ToString()))-25;

               TblNewsAlert tblNewsAlert = new TblNewsAlert(mediaId);

                if (type == "s")
                {
                    if (Common.Utility.CheckRadioAvailabilityNewsAlert(tblNewsAlert.ImageAudioVideoName))
                    {
                        curVideo = tblNewsAlert.ImageAudioVideoName.ToString();
                        pnlVideo.Visible = true;
                        pnlNoVideo.Visible = false;
                    }
                    else
                    {
                        pnlNoVideo.Visible = true;
                        lblMsg.Text = "Radio file not found";
                        pnlVideo.Visible = false;
                    }
                }
                else
                { 

                    string[] roles = Common.AppUser.GetUserRoles(Common.AppUser.CurrUserID);
                    bool isAdmin = false;
                    // Only the first role is checked, so a user whose "admin" role comes later in
                    // the list is not treated as admin.
                    if (roles.Length > 0)
                        if (roles[0] == "admin")
                            isAdmin = true;

                    string TLB_Id = Common.Utility.GetRequestedVal("ID", "0");
                   TblNewsAlert tblNewsAlertObj = new TblNewsAlert(TLB_Id);

                    isAdmin = isAdmin && tblNewsAlertObj.Id.ToString() == mediaId;

                    if (type == "f" && isAdmin)
                    {
                        if (Common.Utility.CheckRadioAvailabilityNewsAlert(tblNewsAlert.ImageAudioVideoName))
                        {
                            curVideo = tblNewsAlert.ImageAudioVideoName.ToString();
                            pnlVideo.Visible = true;
                            pnlNoVideo.Visible = false;
                        }
                        else
                        {
                            pnlNoVideo.Visible = true;
                            lblMsg.Text = "Radio File not found";
                            pnlVideo.Visible = false;
                        }
                    }
                    else
                    {
                        pnlNoVideo.Visible = true;
                        lblMsg.Text = "You dont have permissions to the Radio File";
                        pnlVideo.Visible = false;
                    }
                }
            }
        }

       
    }
}
