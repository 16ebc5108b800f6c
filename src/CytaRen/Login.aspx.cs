/*
 * Drives a login page that sets its heading and registration link from the requested ReturnUrl,
 * then signs the user in when the Login control authenticates. A successful check fills session
 * values, writes a summary cookie and a forms-authentication ticket cookie, records the login
 * address, runs an update through SqlDataSource1 and redirects. A failed check calls
 * AjaxFuncs.LoginScreen instead. Session["UserID"] must be stored before the role lookup reads it
 * back, and the role must be in session before the ticket is built.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using CytaRen.Common;
using Calletor;
using System.Data.SqlClient;

namespace CytaRen
{
    public partial class Login : Calletor.BasePage
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string returnUrl = null;
                returnUrl = Utility.GetRequestedVal("ReturnUrl", "");
                // The link can be missing from the Login control's template, so each assignment
                // below checks lnk for null first.
                HyperLink lnk= loginx.FindControl("lnkReg") as HyperLink;
                string Title = null;
                
                if (!string.IsNullOrEmpty(returnUrl))
                {
                    // Tests run in this order, so a URL holding both "/users/" and "/admin/"
                    // counts as a user login; "/admin/x.aspx" gives type=1 and "Admin's login
                    // required".
                    if (returnUrl.Contains("/users/"))
                    {
                        Title = "User's login required";
                        if (lnk != null) lnk.NavigateUrl = Utility.AppPath + "/register.aspx?type=3&returnUrl=" + returnUrl;
                    }
                    else if (returnUrl.Contains("/client/"))
                    {
                        Title = "Company's login required";
                        if (lnk != null) lnk.NavigateUrl = Utility.AppPath + "/register.aspx?type=2&returnUrl=" + returnUrl;
                    }
                    else if (returnUrl.Contains("/admin/"))
                    {
                        Title = "Admin's login required";
                        if (lnk != null) lnk.NavigateUrl = Utility.AppPath + "/register.aspx?type=1&returnUrl=" + returnUrl;
                    }
                    else
                    {
                        Title = "User's login required";
                        if (lnk != null) lnk.NavigateUrl = Utility.AppPath + "/register.aspx?type=3&returnUrl=" + returnUrl;
                    }
                }
                else
                {
                    // With no ReturnUrl the link still ends in "returnUrl=" followed by nothing.
                    Title = "User's login required";
                    if (lnk != null) lnk.NavigateUrl = Utility.AppPath + "/register.aspx?type=3&returnUrl=" + returnUrl;
                }

                ltrHeading.Text = Title;
            }
        }


        protected void login_Authenticate(object sender, AuthenticateEventArgs e)
        {
            //====================LogIn======
            string username = loginx.UserName;
            string password = loginx.Password;
            bool Require_email = loginx.RememberMeSet;
            ReportFuncs Rp = new ReportFuncs();
            int UserID = 0; 

            MembershipUser USER = Membership.GetUser(loginx.UserName);
            if (Membership.ValidateUser(loginx.UserName, loginx.Password))
            {
                SiteUser SiteUser_ = AppUser.GetUserByUserName(loginx.UserName);
                AppUser.SignIn(SiteUser_.SiteUserID, loginx.RememberMeSet);

                 UserID = SiteUser_.SiteUserID;
                Session["UserID"] = UserID;

               
                Session["Company"] = SiteUser_.Company;
                Session["Name"] = SiteUser_.FullName;
                Session["CompanyCode"] = SiteUser_.CompanyCode;
                // The query takes the ID back from session, so it depends on the assignment just
                // above; the role is the third column of the first row.
                DataTable Dt = Rp.GetUserIDAndRolle(Session["UserID"].ToString());

                Session["UserRole"] = Dt.Rows[0][2].ToString();

                // This cookie lasts 24 hours, separately from the ticket's 50 minutes.
                HttpCookie NoSummary = new HttpCookie("NoSummary");
                NoSummary.Value = GetCompanyNoSummary(Convert.ToInt32(SiteUser_.CompanyCode));
                NoSummary.Expires = DateTime.Now.AddHours(24);
                Response.Cookies.Add(NoSummary);

                // Version 1 ticket valid for 50 minutes, persistent when remember-me is set,
                // carrying the role string as its user data; the cookie below has no Expires
                // value.
                FormsAuthenticationTicket tkt = new FormsAuthenticationTicket(1, username, DateTime.Now, DateTime.Now.AddMinutes(50), Require_email, Session["UserRole"].ToString(), FormsAuthentication.FormsCookiePath);
                string cookiestr = FormsAuthentication.Encrypt(tkt);
                HttpCookie ck = new HttpCookie(FormsAuthentication.FormsCookieName, cookiestr);

                Response.Cookies.Add(ck);

                bool loggedIn = Convert.ToBoolean(SiteUser_.IsLoggedIn);
                
                string returnUrl;
                if (Request["ReturnUrl"] != null)
                {
                    returnUrl = Server.UrlDecode(Request["ReturnUrl"]).ToString();
                    // The match is case-sensitive for just these two spellings and can fall
                    // anywhere in the decoded URL.
                    if (returnUrl.Contains("users") || returnUrl.Contains("Users"))
                    {
                        if (UserID > 0)
                        {
                            SaveLoginUserDetails(UserID);
                        }
                    }
                    // The parameter is added on each call; the update statement itself is defined
                    // in the page markup.
                    SqlDataSource1.UpdateParameters.Add("SiteUserID", UserID.ToString());
                    SqlDataSource1.Update();
                    // Only a value accepted by IsLocalUrl is followed; anything else goes to the
                    // users home page.
                    Response.Redirect(IsLocalUrl(Request["ReturnUrl"]) ? Request["ReturnUrl"] : "~/users/default.aspx");
                   
                }
                else
                {
                    if (UserID > 0)
                    {
                        SaveLoginUserDetails(UserID);
                    }
                    Response.Redirect("~/users/default.aspx");
                }
             }else
            {
                // Runs when Membership.ValidateUser rejects the name and password.
                AjaxFuncs.LoginScreen(this.Page, true);
                
            }
   
        }
        private void SaveLoginUserDetails(int UserID)
        {
            string ipAddress = string.Empty;
            // The forwarded header is used as sent, including any comma-separated list;
            // REMOTE_ADDR is used only when the header is absent.
            ipAddress = Request.ServerVariables["HTTP_X_FORWARDED_FOR"];

            if (ipAddress == null)
            {
                ipAddress = Request.ServerVariables["REMOTE_ADDR"];
            }

            // No row is inserted when neither source gives an address.
            if (!string.IsNullOrEmpty(ipAddress))
            {
                RfController.SiteUser_Insert(UserID, ipAddress);
            }
        }
        private static bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url)) return false;
            if (url.StartsWith("~/")) return true;
            return url.StartsWith("/") && !url.StartsWith("//") && !url.StartsWith("/\\");
        }
        private string GetCompanyNoSummary(int companyCode)
        {
            // The stored procedure's single scalar result is returned as text.
            string CompanySummary = SPs.GetCompanyNoSummary(companyCode).ExecuteScalar().ToString();

            return CompanySummary;
        }
 }
         }
