/*
 * Chooses, on first load only, whether the page shows a radio player or a message, from query
 * values. Query "t" sets the mode. With "s", any product version's radio file is shown if it is
 * available. With "f", the user must have "admin" as their first role, or the order detail in
 * "odid" must be for this version and belong to the current user. It fills curVideo, width and
 * height for the markup and switches between pnlVideo and pnlNoVideo, with lblMsg giving the
 * reason.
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
public partial class Radio : Calletor.BasePage
{
    /// <summary>
    /// Stays null whenever the no-video panel is shown.
    /// </summary>
    public string curVideo;
    public int width = 300;
    public int height = 250;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string pvid = Utility.GetRequestedVal("pvid", "0");
            string strtype = Utility.GetRequestedVal("t", "s");
            // The requested size is reduced before rendering; for example, w=320 and h=275 give a
            // width of 300 and a height of 250.
            width = Utility.ToInt(Utility.GetRequestedVal("w", width.ToString()))-20;
            height = Utility.ToInt(Utility.GetRequestedVal("h", height.ToString()))-25;
            
            Calletor.ProdVersion objVersion = new Calletor.ProdVersion(pvid);
            if (strtype == "s")
            {
                if (Utility.CheckRadioAvailability(objVersion.RadioFile))
                {
                    curVideo = objVersion.RadioFile.ToString();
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
                string[] roles = CytaRen.Common.AppUser.GetUserRoles(CytaRen.Common.AppUser.CurrUserID);
                bool IsAdmin = false;
                // Only the first role is checked, so "admin" at any later position does not count.
                if (roles.Length > 0)
                    if (roles[0] == "admin")
                        IsAdmin = true;
                string odid = Utility.GetRequestedVal("odid", "0");
                Calletor.OrderDetail objDetail = new Calletor.OrderDetail(odid);
                // Despite its name, the flag also grants access to the buyer of this version; the
                // version ID's string form must equal the raw pvid text.
                if (objDetail.ProdVersionID.ToString() == pvid && objDetail.Order.SiteUserID == CytaRen.Common.AppUser.CurrUserID) IsAdmin = true;
                // Any mode other than "s" or "f" ends in the permission message, even for admins.
                if (strtype == "f" && IsAdmin)
                {
                        if (Utility.CheckRadioAvailability(objVersion.RadioFile))
                        {
                            curVideo = objVersion.RadioFile.ToString();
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
