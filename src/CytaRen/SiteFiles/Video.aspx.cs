/*
 * Shows a product version's short or full video on the first, non-postback request, switching
 * between a video panel and a message panel. Query values choose the version (pvid), the kind (t)
 * and the player size (w, h). A short video needs its flag set, a non-empty file name and a
 * passing availability check. A full video needs the same checks, and the user must also have
 * access, either through an admin first role or through owning a matching order line. The chosen
 * file and the reduced size are left in the public fields.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Calletor;

namespace CytaRen.SiteFiles
{
    public partial class Video : Calletor.BasePage
    {
        public string curVideo;
        public int width = 300;
        public int height = 250;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string _prodVerId = Common.Utility.GetRequestedVal("pvid","0");
                string _type = Common.Utility.GetRequestedVal("t", "s");
                // Both sizes are reduced by a fixed margin. With no w or h given, 300 and 250
                // become 280 and 225, and w=640 gives 620.
                width = Common.Utility.ToInt(Common.Utility.GetRequestedVal("w", width.ToString())) - 20;
                height = Common.Utility.ToInt(Common.Utility.GetRequestedVal("h", height.ToString())) - 25;
                ProdVersion pv=new ProdVersion(_prodVerId);
                if (_type == "s")
                {                    
                    if (pv.ShortVideo && Common.Utility.ToStr(pv.ShortVideoFile)!="" && Common.Utility.CheckVideoAvailability(pv.ShortVideoFile))
                    {
                        curVideo = pv.ShortVideoFile.ToString();
                        pnlVideo.Visible = true;pnlNoVideo.Visible = false;
                    }
                    else
                    {
                        pnlNoVideo.Visible = true; lblMsg.Text = "Video not found";
                        pnlVideo.Visible = false;
                    }

                }
               else {
                    string[] userRoles = Common.AppUser.GetUserRoles(Common.AppUser.CurrUserID);
                    bool isAdmin = false;
                    // Only the first role is checked, so an admin role listed later does not
                    // count.
                    if(userRoles.Length>0)
                        if(userRoles[0]=="admin")
                            isAdmin=true;
                    string _orderDetailId = Common.Utility.GetRequestedVal("odid", "0");
                    OrderDetail od = new OrderDetail(_orderDetailId);
                    // Despite its name, isAdmin is also set for the user who owns an order line
                    // for this same version, compared as strings.
                    if (od.ProdVersionID.ToString() == _prodVerId && od.Order.SiteUserID == Common.AppUser.CurrUserID)
                        isAdmin = true;

                    if (_type == "f" && isAdmin == true)
                    {
                        if (pv.FullVideo && Common.Utility.ToStr(pv.FullVideoFile) != "" && Common.Utility.CheckVideoAvailability(pv.FullVideoFile))
                        {
                            curVideo = pv.FullVideoFile.ToString();
                            pnlVideo.Visible = true;
                            pnlNoVideo.Visible = false;
                        }
                        else
                        {
                            pnlNoVideo.Visible = true; lblMsg.Text = "Video not found";
                            pnlVideo.Visible = false;
                        }
                    }
                    else
                    {
                        // Reached both without access and for any t value other than s and f, so
                        // an unknown type shows as a permission denial.
                        pnlNoVideo.Visible = true; lblMsg.Text = "You dont have permissions to see the full video file";
                        pnlVideo.Visible = false;
                    }
                }

            }
        }
    }
}
