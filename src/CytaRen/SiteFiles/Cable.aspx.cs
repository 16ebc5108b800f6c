/*
 * Picks, on first load only, whether the page shows the cable file of a product version in the
 * video panel or a message in the other panel. Query values give the product version, a mode and
 * the size. Mode "s" shows the file whenever the availability check passes. Other modes first work
 * out a privilege flag from the user's roles and from an order detail, and only mode "f" with that
 * flag can show the file.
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
    public partial class Cable : Calletor.BasePage
    {
        /// <summary>
        /// Stays null unless a branch sets it to the file's text just before the video panel is
        /// made visible.
        /// </summary>
        public string curVideo;
        public int width = 300;
        public int height = 250;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string pvid = Common.Utility.GetRequestedVal("pvid", "0");
                string type = Common.Utility.GetRequestedVal("t", "s");
                // The margin is subtracted from the default too: w=320 gives 300, while no w gives
                // 300 - 20 = 280 (and no h gives 250 - 25 = 225).
                width = Common.Utility.ToInt(Common.Utility.GetRequestedVal("w", width.ToString())) - 20;
                height = Common.Utility.ToInt(Common.Utility.GetRequestedVal("h", height.ToString())) - 25;

                Calletor.ProdVersion pv = new Calletor.ProdVersion(pvid);
                if (type == "s")
                {
                    if (Common.Utility.CheckCableAvailability(pv.CableFile))
                    {
                        curVideo = pv.CableFile.ToString();
                        
                        pnlVideo.Visible = true;
                        pnlNoVideo.Visible = false;
                    }
                    else
                    {
                        pnlNoVideo.Visible = true;
                        lblMsg.Text = "Cable File not found";
                        pnlVideo.Visible = false;
                    }
                }
                else
                {
                    // Only the first role is checked; an empty role array skips the check and
                    // leaves the flag false.
                    string[] roles = Common.AppUser.GetUserRoles(Common.AppUser.CurrUserID);
                    bool hasPriv = false;
                    if (roles.Length > 0)
                        if (roles[0] == "admin")
                            hasPriv = true;

                    string odid = Common.Utility.GetRequestedVal("odid", "0");
                    Calletor.OrderDetail od = new Calletor.OrderDetail(odid);
                    // A user who isn't admin still gets the privilege if the order detail is for
                    // this same product version and its order belongs to the current user.
                    if (od.ProdVersionID.ToString() == pvid && od.Order.SiteUserID == Common.AppUser.CurrUserID)
                        hasPriv = true;

                    // Any mode other than "s" or "f" lands in the else branch and gets the
                    // permission message, even with the privilege.
                    if (type == "f" && hasPriv)
                    {
                        if (Common.Utility.CheckCableAvailability(pv.CableFile))
                        {
                            curVideo = pv.CableFile.ToString();

                            pnlVideo.Visible = true;
                            pnlNoVideo.Visible = false;
                        }
                        else
                        {
                            pnlNoVideo.Visible = true;
                            lblMsg.Text = "Cable File not found";
                            pnlVideo.Visible = false;

                        }
                    }
                    else
                    {
                        pnlNoVideo.Visible = true;
                        lblMsg.Text = "You dont have permissions to the Cable File";
                        pnlVideo.Visible = false;
                    }
                 }
                
            }
            
        }
    }
}
