/*
 * Guards the admin pages that use this master and builds their side menu. On each load it first
 * needs the UserRole, Company and UserID session entries, and redirects to the login page when any
 * of them is missing. When the session is present, a role of exactly "advanced user" turns most
 * menu anchors into inert javascript:void(0) links. Any other role points each anchor at its own
 * admin page under Utility.AppPath. Last, a country value of 0 sends the request to the country
 * selection page, which the change-country link also does on demand.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CytaRen.Common;

namespace CytaRen
{
    public partial class AdminMaster : System.Web.UI.MasterPage
    {
        /// <summary>
        /// Runs on every request, postbacks included, so the session check and the menu targets are
        /// applied on each request.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // All three session entries must be non-null, and any one missing counts as not logged
            // in. Response.Redirect with one argument ends the response, so the country check
            // below is not reached in that case.
            if (Session["UserRole"] == null || Session["Company"] == null || Session["UserID"] == null)
                Response.Redirect("../login.aspx");
            else
            {
                // The comparison is exact and case-sensitive. Only the literal "advanced user"
                // takes the restricted branch, and every other role value gets the full set of
                // working links below.
                if (Session["UserRole"].ToString() == "advanced user")
                {
                    // javascript:void(0) keeps the anchor in the menu, but clicking it navigates
                    // nowhere.
                    aDashBoard.HRef = "javascript:void(0);";

                    aAdvertisers.HRef = "javascript:void(0);";
                    aAgencies.HRef = "javascript:void(0);";
                    aAnnouncer.HRef = "javascript:void(0);";
                    aBodies.HRef = "javascript:void(0);";
                    aBrands.HRef = "javascript:void(0);";
                    aCarrier.HRef = "javascript:void(0);";
                    aCategories.HRef = "javascript:void(0);";
                    aChangePassword.HRef = "javascript:void(0);";
                    aColors.HRef = "javascript:void(0);";
                    aContactUs.HRef = "javascript:void(0);";
                    aCountryMngmt.HRef = "javascript:void(0);";
                    aDataManagement.HRef = "javascript:void(0);";
                    aInternet.HRef = "javascript:void(0);";
                    aMediaManagement.HRef = "javascript:void(0);";
                    aNew.HRef = "javascript:void(0);";
                    aNews.HRef = "javascript:void(0);";
                    aNewsAlert.HRef = "javascript:void(0);";
                    aNewsTemplates.HRef = "javascript:void(0);";
                    aOutdoor.HRef = "javascript:void(0);";
                    aPlanning.HRef = "javascript:void(0);";
                    aPress.HRef = "javascript:void(0);";
                    aProducts.HRef = "javascript:void(0);";
                    aPrograms.HRef = "javascript:void(0);";
                    aRFInternet.HRef = "javascript:void(0);";
                    aRFNewCommercial.HRef = "javascript:void(0);";
                    aRFNews.HRef = "javascript:void(0);";
                    aRFNewsAlert.HRef = "javascript:void(0);";
                    aRFOUTDOOR.HRef = "javascript:void(0);";
                    aRFPLANNING.HRef = "javascript:void(0);";
                    aRFPress.HRef = "javascript:void(0);";
                    aRFRadio.HRef = "javascript:void(0);";
                    aRFTRAFFIC.HRef = "javascript:void(0);";
                    aRFTV.HRef = "javascript:void(0);";
                    aRoleMngmt.HRef = "javascript:void(0);";
                    aSectors.HRef = "javascript:void(0);";
                    aTraffic.HRef = "javascript:void(0);";
                    aTV.HRef = "javascript:void(0);";
                    aTypeofBuy.HRef = "javascript:void(0);";
                    aVisibility.HRef = "javascript:void(0);";
                    aAddNewClient.HRef = "javascript:void(0);";
                    aUserManagement.HRef = "javascript:void(0);";
                    aAddNewUser.HRef = "javascript:void(0);";
                    // The people link is the one entry this role keeps live, with the same target
                    // as in the other branch. aVideoManagement is not set in this branch, so for
                    // this role it keeps whatever target the markup gives it.
                    aPeopleLink.HRef = Utility.AppPath + "/admin/PeopleLink.aspx";
                }
                else
                {
                    // Each target is Utility.AppPath plus a path under /admin, so moving an admin
                    // page means changing its string here. For example, if AppPath were "/app",
                    // the dashboard link would be "/app/admin/default.aspx".
                    aDashBoard.HRef = Utility.AppPath + "/admin/default.aspx";
                    aChangePassword.HRef = Utility.AppPath + "/admin/admin-changepassword.aspx";
                    aContactUs.HRef = Utility.AppPath + "/admin/admin-contactUs.aspx";
                    aCountryMngmt.HRef = Utility.AppPath + "/admin/country-mgmt.aspx";
                    aRoleMngmt.HRef = Utility.AppPath + "/admin/SetUserAsAdminstrator.aspx";
                    // Anchor names do not map to file names one for one: the TV entry goes to
                    // rf-upload-puerto-rico and the radio entry to plain rf-upload.
                    aRFTV.HRef = Utility.AppPath + "/admin/rf-upload-puerto-rico.aspx";
                    aRFRadio.HRef = Utility.AppPath + "/admin/rf-upload.aspx";
                    aRFPress.HRef = Utility.AppPath + "/admin/rf-upload-press.aspx";
                    aRFNews.HRef = Utility.AppPath + "/admin/rf-upload-news.aspx";
                    aRFNewCommercial.HRef = Utility.AppPath + "/admin/rf-upload-newcommercial.aspx";
                    aRFInternet.HRef = Utility.AppPath + "/admin/rf-upload-internet.aspx";
                    aRFOUTDOOR.HRef = Utility.AppPath + "/admin/rf-upload-outdoor.aspx";
                    aRFPLANNING.HRef = Utility.AppPath + "/admin/rf-upload-planning.aspx";
                    aRFTRAFFIC.HRef = Utility.AppPath + "/admin/rf-upload-traffic.aspx";
                    aRFNewsAlert.HRef = Utility.AppPath + "/admin/rf-upload-NewsAlert.aspx";
                    aDataManagement.HRef = Utility.AppPath + "/admin/data-mgmt.aspx";
                    aMediaManagement.HRef = Utility.AppPath + "/admin/data-mgmt-media.aspx";
                    aTV.HRef = Utility.AppPath + "/admin/data-mgmt-commercial.aspx";
                    aPress.HRef = Utility.AppPath + "/admin/data-mgmt-press.aspx";
                    aNews.HRef = Utility.AppPath + "/admin/data-mgmt-news.aspx";
                    aNew.HRef = Utility.AppPath+"/admin/data-mgmt-newcommercial.aspx";
                    aInternet.HRef = Utility.AppPath + "/admin/data-mgmt-internet.aspx";
                    aOutdoor.HRef = Utility.AppPath + "/admin/data-mgmt-outdoor.aspx";
                    aPlanning.HRef = Utility.AppPath + "/admin/data-mgmt-planning.aspx";
                    aTraffic.HRef = Utility.AppPath + "/admin/data-mgmt-traffic.aspx";
                    aNewsAlert.HRef = Utility.AppPath + "/admin/data-mgmt-NewsAlert.aspx";
                    aAdvertisers.HRef = Utility.AppPath + "/admin/data-mgmt-advertiser.aspx";
                    aAgencies.HRef = Utility.AppPath + "/admin/data-mgmt-agency.aspx";
                    aBrands.HRef = Utility.AppPath + "/admin/data-mgmt-brand.aspx";
                    aCategories.HRef = Utility.AppPath + "/admin/data-mgmt-category.aspx";
                    aProducts.HRef = Utility.AppPath + "/admin/data-mgmt-product.aspx";
                    aPrograms.HRef = Utility.AppPath + "/admin/data-mgmt-program.aspx";
                    aSectors.HRef = Utility.AppPath + "/admin/data-mgmt-sector.aspx";
                    aAnnouncer.HRef = Utility.AppPath + "/admin/data-mgmt-press-announcer.aspx";
                    aTypeofBuy.HRef = Utility.AppPath + "/admin/data-mgmt-typeofbuy.aspx";
                    aBodies.HRef = Utility.AppPath + "/admin/data-mgmt-press-body.aspx";
                    aColors.HRef = Utility.AppPath + "/admin/data-mgmt-press-color.aspx";
                    aNewsTemplates.HRef = Utility.AppPath + "/admin/news-template-list.aspx";
                    aVisibility.HRef = Utility.AppPath + "/admin/data-mgmt-od-visibility.aspx";
                    aCarrier.HRef = Utility.AppPath + "/admin/data-mgmt-od-carrier.aspx";
                    aAddNewClient.HRef = Utility.AppPath + "/admin/company-mgmt-addedit.aspx";
                    aUserManagement.HRef = Utility.AppPath + "/admin/user-mgmt-list.aspx";
                    aAddNewUser.HRef = Utility.AppPath + "/admin/user-mgmt-addedit.aspx";
                    // Only this branch gives the video management anchor a target.
                    aVideoManagement.HRef = Utility.AppPath + "/admin/media-mgmt-addedit.aspx";
                    aPeopleLink.HRef = Utility.AppPath + "/admin/PeopleLink.aspx";
                }
            }
            //--------------- To check whether country has been chosen or not
            if (Common.AppUser.GetCountry() == 0)
            {
                // A country value of 0 counts as none chosen. Server.Transfer ends the current
                // page and runs select-country.aspx on the server, with the browser address
                // unchanged. Passing false means the form and query string collections are not
                // carried over. This check runs after the menu setup, so it applies to the
                // advanced user role as well.
                Server.Transfer("select-country.aspx", false);
            }
        }
        /// <summary>
        /// Sends the user to the same selection page as the 0-country check, whatever country is
        /// currently stored.
        /// </summary>
        protected void lnkChangeCountry_Clicked(object sender, EventArgs e)
        {
            Server.Transfer("select-country.aspx", false);
        }
    }
}
