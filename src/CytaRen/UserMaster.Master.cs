/*
 * Handles the master page's menu links, each checking the signed-in member's module rights before
 * sending them to a report page. Single-module links pass a Modules value to
 * RfController.GetSiteUsers_ModuleStatus and treat 0 as no right. The combined TV and multimedia
 * links fetch GetSiteUsers_ModuleStatusAll as one string and search it for digit characters. When
 * no member is signed in, an empty user id is sent. A refused check shows a message box and stays
 * on the page, while a granted one redirects under Utility.AppPath.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Services;
using LumenWorks.Framework.IO.Csv;
using Telerik.Web.UI;
using System.Net.Mail;
using CytaRen;
using CytaRen.Common;
using SubSonic;
namespace CytaRen
{
    public partial class UserMaster : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
       

        /// <summary>
        /// Rights are queried on every click rather than cached, so the check reflects the stored
        /// state at the moment of the click.
        /// </summary>
        protected void lnkPress_Click(object sender, EventArgs e)
        {
            int isModulePrivileges = 0;
            string sUserID = string.Empty;
            int moduleID = 0;
            moduleID = (int)(Modules.Press);
            // GetUser returns null for an anonymous visitor, which leaves sUserID empty for the
            // rights lookup.
            MembershipUser usr = Membership.GetUser();
            if (usr != null)
            {
                sUserID = usr.ProviderUserKey.ToString();
            }
            // Any nonzero result counts as granted; only 0 shows the administrator message.
            isModulePrivileges = Calletor.RfController.GetSiteUsers_ModuleStatus(sUserID, moduleID);
            
            if (isModulePrivileges == 0)
            {
                AjaxFuncs.MsgBox(this.Page, "Please contact the Administrator to add this module.");
            }
            else
            {
                // Redirect ends the response, so nothing after it runs on the granted path.
                Response.Redirect(Utility.AppPath + "/users/report-press-filter.aspx");
            }
        }

        /// <summary>
        /// Same check as the press link, keyed on Modules.News instead.
        /// </summary>
        protected void lnkNews_Click(object sender, EventArgs e)
        {
            int isModulePrivileges = 0;
            string sUserID = string.Empty;
            int moduleID = 0;
            moduleID = (int)(Modules.News);
            MembershipUser usr = Membership.GetUser();
            if (usr != null)
            {
                sUserID = usr.ProviderUserKey.ToString();
            }
            isModulePrivileges = Calletor.RfController.GetSiteUsers_ModuleStatus(sUserID, moduleID);
            
            if (isModulePrivileges == 0)
            {
                AjaxFuncs.MsgBox(this.Page, "Please contact the Administrator to add this module.");
            }
            else
            {
                Response.Redirect(Utility.AppPath + "/users/report-news-filter.aspx");
            }
        }
     
        /// <summary>
        /// Same pattern, keyed on Modules.Internet; a refusal leaves the visitor on the current
        /// page.
        /// </summary>
        protected void lnkInternet_Click(object sender, EventArgs e)
        {
            int isModulePrivileges = 0;
            string sUserID = string.Empty;
            int moduleID = 0;
            moduleID = (int)(Modules.Internet);
            MembershipUser usr = Membership.GetUser();
            if (usr != null)
            {
                sUserID = usr.ProviderUserKey.ToString();
            }
            isModulePrivileges = Calletor.RfController.GetSiteUsers_ModuleStatus(sUserID, moduleID);
           
            if (isModulePrivileges == 0)
            {
                AjaxFuncs.MsgBox(this.Page, "Please contact the Administrator to add this module.");
            }
            else
            {
                Response.Redirect(Utility.AppPath + "/users/report-internet-filter.aspx");
            }
        }
        /// <summary>
        /// Same pattern, keyed on Modules.OutDoor.
        /// </summary>
        protected void lnkOutdoor_Click(object sender, EventArgs e)
        {
            int isModulePrivileges = 0;
            string sUserID = string.Empty;
            int moduleID = 0;
            moduleID = (int)(Modules.OutDoor);
            MembershipUser usr = Membership.GetUser();
            if (usr != null)
            {
                sUserID = usr.ProviderUserKey.ToString();
            }
            isModulePrivileges = Calletor.RfController.GetSiteUsers_ModuleStatus(sUserID, moduleID);
           
            if (isModulePrivileges == 0)
            {
                AjaxFuncs.MsgBox(this.Page, "Please contact the Administrator to add this module.");
            }
            else
            {
                Response.Redirect(Utility.AppPath + "/users/report-outdoor-filter.aspx");
            }
        }
        protected void lnkTVRadioCable_Click(object sender, EventArgs e)
        {
            string sIsModulePrivileges = string.Empty;
            string sUserID = string.Empty;
            MembershipUser usr = Membership.GetUser();
            if (usr != null)
            {
                sUserID = usr.ProviderUserKey.ToString();
            }

            // Unlike the single-module links, the rights come back as one string, and the test
            // below only looks for the characters 1, 3 or 5 anywhere in it.
            sIsModulePrivileges = Calletor.RfController.GetSiteUsers_ModuleStatusAll(sUserID);
            // Contains matches characters, not whole values: a result of "2,5" passes through its
            // 5, "2,4" is refused, and "12" passes through its 1.
            if (!sIsModulePrivileges.Contains("1") && !sIsModulePrivileges.Contains("3") && !sIsModulePrivileges.Contains("5"))
            {
                AjaxFuncs.MsgBox(this.Page, "Please contact the Administrator to add this module.");
            }
            else
            {
                Response.Redirect(Utility.AppPath + "/users/report-tvcr-filter.aspx");
            }
        }
        protected void lnkReportMultimedia_Click(object sender, EventArgs e)
        {
            string sIsModulePrivileges = string.Empty;
            string sUserID = string.Empty;
            MembershipUser usr = Membership.GetUser();
            if (usr != null)
            {
                sUserID = usr.ProviderUserKey.ToString();
            }
            
            // Same string lookup as the TV link, but with a wider set of accepted characters.
            sIsModulePrivileges = Calletor.RfController.GetSiteUsers_ModuleStatusAll(sUserID);
            // Access is refused only when none of 1, 3, 5, 6, 7 or 9 appears, so holding any one
            // of them is enough for the combined report.
            if (!sIsModulePrivileges.Contains("1") && !sIsModulePrivileges.Contains("3") && !sIsModulePrivileges.Contains("5")
                && !sIsModulePrivileges.Contains("6") && !sIsModulePrivileges.Contains("7") && !sIsModulePrivileges.Contains("9"))
            {
                AjaxFuncs.MsgBox(this.Page, "Please contact the Administrator to add this module.");
            }
            else
            {
                Response.Redirect(Utility.AppPath + "/users/report-all-filter.aspx");
            }
        }

        /// <summary>
        /// Same single-module check, keyed on Modules.NewsAlert, and it leads to the alert page
        /// rather than to a report filter.
        /// </summary>
        protected void lnkNewsAlert_Click(object sender, EventArgs e)
        {
            int isModulePrivileges = 0;
            string sUserID = string.Empty;
            int moduleID = 0;
            moduleID = (int)(Modules.NewsAlert);
            MembershipUser usr = Membership.GetUser();
            if (usr != null)
            {
                sUserID = usr.ProviderUserKey.ToString();
            }
            isModulePrivileges = Calletor.RfController.GetSiteUsers_ModuleStatus(sUserID, moduleID);
            
            if (isModulePrivileges == 0)
            {
                AjaxFuncs.MsgBox(this.Page, "Please contact the Administrator to add this module.");
            }
            else
            {
                Response.Redirect(Utility.AppPath + "/users/NewsAlert.aspx");
            }
        }
    }
}
