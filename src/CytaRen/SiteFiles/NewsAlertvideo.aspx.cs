/*
 * Shows a news alert's video by making one of two panels visible: the video panel with curVideo
 * set, or a message panel with the reason in lblMsg. On first load only, query values choose the
 * alert (ID), the mode (t) and the player size (w, h). Mode "s" shows the video whenever the alert
 * has a video name and Utility.CheckVideoAvailabilityNewsAlert accepts it. Any other mode also
 * needs an admin user, and only mode "f" can then show the video.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using CytaRen.Common;

namespace CytaRen.SiteFiles
{
public partial class NewsAlertvideo : Calletor.BasePage
{
    /// <summary>
    /// Set only when the video panel is made visible; otherwise it stays null.
    /// </summary>
    public string curVideo;
    /// <summary>
    /// These defaults are used only when w or h is missing from the query.
    /// </summary>
    public int width = 300;
    public int height = 250;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string id = Utility.GetRequestedVal("ID", "0");
            string strtype = Utility.GetRequestedVal("t", "s");
            // The requested size is reduced before use: w=300 and h=250, or no w and h at all,
            // give 280 by 225.
            width = Utility.ToInt(Utility.GetRequestedVal("w", width.ToString()))-20;
            height = Utility.ToInt(Utility.GetRequestedVal("h", height.ToString()))-25;
            
            Calletor.TblNewsAlert objVersion = new Calletor.TblNewsAlert(id);
            // A missing t defaults to "s", so only an explicit other value reaches the permission
            // check below.
            if (strtype == "s")
            {
                if (Utility.ToStr(objVersion.ImageAudioVideoName) != "" && Utility.CheckVideoAvailabilityNewsAlert(objVersion.ImageAudioVideoName))
                {
                    curVideo = objVersion.ImageAudioVideoName.ToString();
                    pnlVideo.Visible = true;
                    pnlNoVideo.Visible = false;
                }
                else
                {
                    pnlNoVideo.Visible = true;
                    lblMsg.Text = "Video not found";
                    pnlVideo.Visible = false;
                }
            }
            else
            {
                // Only the first role is checked, so an admin whose "admin" role is not first in
                // the array is refused.
                string[] roles = CytaRen.Common.AppUser.GetUserRoles(CytaRen.Common.AppUser.CurrUserID);
                bool IsAdmin = false;
                if (roles.Length > 0)
                    if (roles[0] == "admin")
                        IsAdmin = true;
                string odid = Utility.GetRequestedVal("ID", "0");
                Calletor.TblNewsAlert objDetail = new Calletor.TblNewsAlert(odid);
                // odid comes from the same ID key as id, so this also requires the loaded alert's
                // Id, as text, to equal the requested string.
                IsAdmin = IsAdmin && objDetail.Id.ToString() == id;
                if (strtype == "f" && IsAdmin)
                {
                    if (Utility.ToStr(objVersion.ImageAudioVideoName) != "" && Utility.CheckVideoAvailabilityNewsAlert(objVersion.ImageAudioVideoName))
                    {
                        curVideo = objVersion.ImageAudioVideoName.ToString();
                        pnlVideo.Visible = true;
                        pnlNoVideo.Visible = false;
                    }
                    else
                    {
                        pnlNoVideo.Visible = true;
                        lblMsg.Text = "Video not found";
                        pnlVideo.Visible = false;
                    }
                }
                else
                {
                    pnlNoVideo.Visible = true;
                    lblMsg.Text = "You dont have permissions to see the full video file";
                    pnlVideo.Visible = false;
                }

            }

        }

    }
}
}
