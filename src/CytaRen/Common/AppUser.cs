/*
 * Static helpers link ASP.NET Membership and Roles accounts to SiteUser rows, whose UserID holds
 * the membership ProviderUserKey, and keep the signed-in user in session state. AddSiteUser and
 * AddSiteUserWithTransaction create the login, its role and the SiteUser row together, and delete
 * the login when the row gets no positive id. Lookups by name, email, key or current identity
 * return a SiteUser loaded by its SiteUserID. SignIn fills the session keys that IsUserLoggedIn
 * and GetCurrentLoggedInUserId read, and those fall back to the forms identity through
 * CheckMembershipUserLogin when the session says nothing. Members that touch Session, Response or
 * User need a current HttpContext with session state.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Data.SqlClient;
using System.Data.Common;

namespace CytaRen.Common
{
    public class AppUser : Calletor.SiteUser
    {
        #region "Membership"

        /// <summary>
        /// Reads the VSiteUser kept in session under "CurrentUser". When none is stored, it returns
        /// a record loaded with SiteUserID 0 and does not put that record into session.
        /// </summary>
        public static Calletor.VSiteUser CurrentUser
        {
            get
            {
                if (HttpContext.Current.Session["CurrentUser"] != null)
                    return (Calletor.VSiteUser)HttpContext.Current.Session["CurrentUser"];
                else
                    return new Calletor.VSiteUser("SiteUserID", 0);
            }
            set { HttpContext.Current.Session["CurrentUser"] = value; }
        }

        public static int CurrUserID
        {
            get { return AppUser.GetCurrentLoggedInUserId(); }
        }

        /// <summary>
        /// Returns the new SiteUserID, or 0 with errMsg explaining why. errMsg is "" only when a
        /// SiteUser row was saved and got a positive id.
        /// </summary>
        public static int AddSiteUser(string Username, string Password, string Role, string Email, Int32 CompanyCode, bool Active, out string errMsg)
        {
            Calletor.SiteUserController suCont = new Calletor.SiteUserController();
            errMsg = "";
            int newUserID = 0;
            MembershipUser u = null;

            // A username already present in SiteUser rows is rejected before any membership
            // account is created, so nothing needs undoing on this path.
            if (Calletor.SiteUser.Query().WHERE("UserName", Username).GetCount("SiteUserId") > 0)
            {
                errMsg = "User with this Username already exists. Write some different Username";
                return 0;
            }

            try
            {
                #region MembershipUser

                MembershipCreateStatus createStatus = MembershipCreateStatus.Success;
                // The password and email are trimmed but the username is not. The fixed question
                // "Q" and answer "a" fill the provider's required fields, and Active becomes the
                // membership approval flag.
                u = Membership.CreateUser(Username, Password.Trim(), Email.Trim(), "Q", "a", Active, out createStatus);

                switch (createStatus)
                {
                    case MembershipCreateStatus.Success:

                        Guid newUserId = (Guid)u.ProviderUserKey;
                        // The role is assigned before the SiteUser row is saved.
                        // Membership.DeleteUser(username) also deletes related data such as role
                        // links, so a later rollback removes the role too.
                        Roles.AddUserToRole(u.UserName, Role);

                        Calletor.SiteUser newUser = new Calletor.SiteUser();
                        // This Guid is the link between the two stores: GetByUserID and
                        // CheckMembershipUserLogin find the SiteUser through it.
                        newUser.UserID = (Guid)u.ProviderUserKey;
                        newUser.Email = u.Email;
                        newUser.UserName = u.UserName;
                        // A CompanyCode of zero or below leaves the new record's CompanyCode at
                        // its default.
                        if (CompanyCode > 0)
                            newUser.CompanyCode = CompanyCode;
                        // Takes the first 6 characters of a fresh Guid with the dashes removed,
                        // giving six lowercase hex digits.
                        string newUnlockCode = Guid.NewGuid().ToString().Replace("-", "").Substring(0, 6);
                        newUser.UnlockCode = newUnlockCode;
                        newUser.Active = Active;

                        string newPromoCode = "";
                        // Concatenates day, month, two-digit year, hour, minute and second without
                        // zero padding. The first operand is an int, but adding a string makes the
                        // whole expression a string. Day 5 and month 3 give "53", while day 15 and
                        // month 11 give "1511", so the code length varies.
                        newPromoCode = DateTime.Now.Date.Day + DateTime.Now.Date.Month.ToString() + DateTime.Now.Date.Year.ToString().Substring(2, 2) + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString();
                        newUser.PromotionCode = newPromoCode;

                        // IsLoggedIn is stored as the text "false", which Convert.ToBoolean in
                        // GetUserByUserName can parse.
                        newUser.IsLoggedIn = "false";

                        // When a row with this Username already exists, Save is skipped and the
                        // unsaved record's SiteUserID is read next. A value of 0 or below there
                        // triggers the rollback below.
                        if (!Exists("Username", newUser.UserName))
                            newUser.Save();

                        newUserID = newUser.SiteUserID;

                        // Rolls back by deleting the membership login, so no account is left
                        // without a SiteUser row. The method then returns 0 with this message.
                        if (newUserID <= 0)
                        {
                            errMsg = "Error!!! User not saved.. Contact Admin for this problem";
                            Membership.DeleteUser(u.UserName);
                        }

                        break;

                    // Both duplicate statuses get the email message, because the username was
                    // already checked against SiteUser rows above.
                    case MembershipCreateStatus.DuplicateUserName:
                    case MembershipCreateStatus.DuplicateEmail:
                        errMsg = "User with this email already exists. Please choose some other email for your new account.";
                        break;

                    case MembershipCreateStatus.InvalidPassword:
                        errMsg = "Wrong password format";
                        break;

                    case MembershipCreateStatus.InvalidUserName:
                        errMsg = "Invalid charachters found in username";
                        break;
                    default:
                        // Any other status is reported by its enum name, e.g. "InvalidEmail".
                        errMsg = createStatus.ToString();
                        break;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception gives 0, and errMsg keeps whatever message was already set with
                // the exception text after it. A membership account created before the failure is
                // deleted, so no login exists without a matching SiteUser.
                if (u != null && newUserID <= 0)
                    Membership.DeleteUser(u.UserName);
                errMsg = errMsg + ". " + ex.Message;
                return 0;
            }

            // For every status other than Success, newUserID is still 0 here, so the call returns
            // 0 and errMsg holds the reason.
            return newUserID > 0 ? newUserID : 0;
        }

        /// <summary>
        /// Follows the same steps as AddSiteUser but leaves IsLoggedIn unset. It runs inside a
        /// required TransactionScope with a 10-minute timeout and a SubSonic shared connection
        /// opened from the "DBCalletor" connection string. Returns the new SiteUserID or 0 with
        /// errMsg.
        /// </summary>
        public static int AddSiteUserWithTransaction(string Username, string Password, string Role, string Email, Int32 CompanyCode, bool Active, out string errMsg)
        {
            Calletor.SiteUserController suCont = new Calletor.SiteUserController();
            errMsg = "";
            int newUserID = 0;

            if (Calletor.SiteUser.Query().WHERE("UserName", Username).GetCount("SiteUserId") > 0)
            {
                errMsg = "User with this Username already exists. Write some different Username";
                return 0;
            }


            using (System.Transactions.TransactionScope scope = new System.Transactions.TransactionScope(System.Transactions.TransactionScopeOption.Required, TimeSpan.FromMinutes(10)))
            {
                // The shared scope makes SubSonic calls inside it, such as Exists and Save, use
                // this one connection.
                using (SubSonic.SharedDbConnectionScope sharedConnectionScope = new SubSonic.SharedDbConnectionScope(System.Configuration.ConfigurationManager.ConnectionStrings["DBCalletor"].ToString()))
                {
                    try
                    {
                        #region MembershipUser

                        MembershipCreateStatus createStatus = MembershipCreateStatus.Success;
                        MembershipUser u = Membership.CreateUser(Username, Password.Trim(), Email.Trim(), "Q", "a", Active, out createStatus);

                        switch (createStatus)
                        {
                            case MembershipCreateStatus.Success:

                                Guid newUserId = (Guid)u.ProviderUserKey;
                                Roles.AddUserToRole(u.UserName, Role);

                                Calletor.SiteUser newUser = new Calletor.SiteUser();
                                newUser.UserID = (Guid)u.ProviderUserKey;
                                newUser.Email = u.Email;
                                newUser.UserName = u.UserName;
                                if (CompanyCode > 0)
                                    newUser.CompanyCode = CompanyCode;
                                string newUnlockCode = Guid.NewGuid().ToString().Replace("-", "").Substring(0, 6);
                                newUser.UnlockCode = newUnlockCode;
                                newUser.Active = Active;

                                string newPromoCode = "";
                                newPromoCode = DateTime.Now.Date.Day + DateTime.Now.Date.Month.ToString() + DateTime.Now.Date.Year.ToString().Substring(2, 2) + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString();
                                newUser.PromotionCode = newPromoCode;

                                if (!Exists("Username", newUser.UserName))
                                    newUser.Save();

                                newUserID = newUser.SiteUserID;

                                if (newUserID <= 0)
                                {
                                    errMsg = "Error!!! User not saved.. Contact Admin for this problem";
                                    Membership.DeleteUser(u.UserName);
                                }

                                break;

                            case MembershipCreateStatus.DuplicateUserName:
                            case MembershipCreateStatus.DuplicateEmail:
                                errMsg = "User with this email already exists. Please choose some other email for your new account.";
                                break;

                            case MembershipCreateStatus.InvalidPassword:
                                errMsg = "Wrong password format";
                                break;

                            case MembershipCreateStatus.InvalidUserName:
                                errMsg = "Invalid charachters found in username";
                                break;
                            default:
                                errMsg = createStatus.ToString();
                                break;
                        }
                        #endregion

                        // Complete is reached after any switch branch, including the error
                        // statuses. An exception skips it, so the scope ends without being marked
                        // complete.
                        scope.Complete();
                    }
                    catch (Exception ex)
                    {
                        sharedConnectionScope.Dispose();
                        scope.Dispose();
                        // Unlike AddSiteUser, this catch does not delete a membership login
                        // created before the exception.
                        errMsg = errMsg + ". " + ex.Message;
                        return 0;
                    }
                }
            }


            return newUserID > 0 ? newUserID : 0;
        }

        /// <summary>
        /// Reads the first row whose UserName matches and takes its SiteUserId. When nothing
        /// matches, uid stays 0 and a SiteUser is loaded with id 0. The reader is closed before the
        /// record loads.
        /// </summary>
        public static Calletor.SiteUser GetUserByUserName(string Username)
        {
            int uid = 0;
            bool activeStatus;
            DbDataReader reader = (DbDataReader)Calletor.SiteUser.FetchByParameter("UserName", Username);
            if (reader.HasRows)
            {
                reader.Read();
                uid = Convert.ToInt32(reader["SiteUserId"]);
                activeStatus = Convert.ToBoolean(reader["IsLoggedIn"]);
            }
            reader.Close();

            Calletor.SiteUser usr = new Calletor.SiteUser(uid);
            return usr;
        }

        /// <summary>
        /// The name check uses Matches, which excludes the user's own row, so keeping the current
        /// name passes. Only the membership password is then changed, and the method returns
        /// ChangePassword's result. GetPassword works only when the membership provider allows
        /// password retrieval.
        /// </summary>
        public static bool UpdateUser(int uid, string newUsername, string newPassword, out string errMsg)
        {
            errMsg = "";

            if (Matches("UserName", newUsername, "SiteUserId", uid.ToString()))
            {
                errMsg = "Another user / client already exists with this Username.";
                return false;
            }

            Calletor.SiteUser currentUser = new Calletor.SiteUser(uid);

            MembershipUser u = Membership.GetUser(currentUser.UserID);

            if (u.ChangePassword(u.GetPassword(), newPassword))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Looks up the user as GetUserByUserName does, matching on Email. With duplicate emails
        /// the first row returned wins.
        /// </summary>
        public static Calletor.SiteUser GetUserByEmail(string email)
        {
            int uid = 0;
            DbDataReader reader = (DbDataReader)Calletor.SiteUser.FetchByParameter("Email", email);
            if (reader.HasRows)
            {
                reader.Read();
                uid = Convert.ToInt32(reader["SiteUserId"]);
            }
            reader.Close();

            Calletor.SiteUser usr = new Calletor.SiteUser(uid);
            return usr;
        }

        /// <summary>
        /// The key is matched as its string form against the UserID column that AddSiteUser fills
        /// from ProviderUserKey.
        /// </summary>
        public static Calletor.SiteUser GetByUserID(Guid guid)
        {
            int uid = 0;
            DbDataReader reader = (DbDataReader)Calletor.SiteUser.FetchByParameter("UserID", guid.ToString());
            if (reader.HasRows)
            {
                reader.Read();
                uid = Convert.ToInt32(reader["SiteUserId"]);
            }
            reader.Close();

            Calletor.SiteUser usr = new Calletor.SiteUser(uid);
            return usr;
        }

        /// <summary>
        /// Matches the forms identity name against the Username column. An anonymous request has an
        /// empty name and usually yields the id-0 record.
        /// </summary>
        public static Calletor.SiteUser GetCurUser()
        {
            int uid = 0;
            DbDataReader reader = (DbDataReader)Calletor.SiteUser.FetchByParameter("Username", System.Web.HttpContext.Current.User.Identity.Name);
            if (reader.HasRows)
            {
                reader.Read();
                uid = Convert.ToInt32(reader["SiteUserId"]);
            }
            reader.Close();

            Calletor.SiteUser usr = new Calletor.SiteUser(uid);
            return usr;
        }

        /// <summary>
        /// Any id of 0 or below throws instead of returning false, so true is the only value ever
        /// returned. The session keys written here are the ones IsUserLoggedIn and
        /// GetCurrentLoggedInUserId check later.
        /// </summary>
        public static bool SignIn(int SiteUserID, bool SetAuthCookie)
        {

            if (SiteUserID > 0)
            {
                Calletor.VSiteUser usr = new Calletor.VSiteUser("SiteUserID", SiteUserID);
                AppUser.CurrentUser = usr;

                HttpContext.Current.Session["UserID"] = usr.SiteUserID;
                HttpContext.Current.Session["Login"] = usr.UserName;
                HttpContext.Current.Session["Name"] = usr.FullName;
                HttpContext.Current.Session["Email"] = usr.Email;
                HttpContext.Current.Session["RoleName"] = usr.RoleName;
                HttpContext.Current.Session["CompanyCode"] = Common.Utility.ToInt(usr.CompanyCode);
                HttpContext.Current.Session["CompanyName"] = Common.Utility.ToStr(usr.CompanyName);
                // The session country comes from the configured default country, not from the
                // user's record.
                AppUser.SetCountry(AppUser.GetCountry(), AppUser.GetCountryName());
                HttpContext.Current.Session["UserCountryActive"] = Common.Utility.ToBool(usr.UserCountryActive);

                // The text "true", not a bool, is what IsUserLoggedIn compares against.
                HttpContext.Current.Session["isLoggedIn"] = "true";

                // A forms cookie is issued in both branches; the flag only chooses a persistent
                // cookie over a session cookie.
                if (SetAuthCookie)
                {
                    System.Web.Security.FormsAuthentication.SetAuthCookie(usr.UserName, true);
                }
                else
                    System.Web.Security.FormsAuthentication.SetAuthCookie(usr.UserName, false);

                return true;
            }
            else
            {
                throw new Exception("No user withiout a valid SiteUserID can be Sign In");
            }
        }

        /// <summary>
        /// Signs out of forms authentication and abandons the session, then writes blank or zero
        /// values to the login keys. Abandon takes effect at the end of the request, so later reads
        /// in the same request see these blanks.
        /// </summary>
        public static bool SignOut(int UserID)
        {
            System.Web.Security.FormsAuthentication.SignOut();
            System.Web.HttpContext.Current.Session.Abandon();
            System.Web.HttpContext.Current.Session.Contents.RemoveAll();

            HttpContext.Current.Session["UserID"] = "";
            HttpContext.Current.Session["Login"] = "";
            HttpContext.Current.Session["Name"] = "";
            HttpContext.Current.Session["Email"] = "";
            HttpContext.Current.Session["Roles"] = "";
            HttpContext.Current.Session["CompanyCode"] = "0";
            HttpContext.Current.Session["CompanyName"] = "";
            HttpContext.Current.Session["isLoggedIn"] = "false";
            HttpContext.Current.Session["UserCountryID"] = null;
            HttpContext.Current.Session["UserCountryName"] = null;

            return true;
        }

        /// <summary>
        /// Returns 0 for an unauthenticated request. When Membership.GetUser finds the current
        /// user, its key is mapped to a SiteUserID through GetByUserID, giving 0 if no SiteUser row
        /// is linked; this path does not sign in.
        /// </summary>
        private static int CheckMembershipUserLogin()
        {
            if (HttpContext.Current.User.Identity.IsAuthenticated == false)
            {
                return 0;
            }

            MembershipUser mu = Membership.GetUser();
            if (mu != null)
            {
                Calletor.SiteUser siteuser = GetByUserID((Guid)mu.ProviderUserKey);
                return siteuser.SiteUserID;
            }
            else
            {
                if (HttpContext.Current.User.Identity.IsAuthenticated && Membership.GetUser().ProviderUserKey != null)
                {
                    Calletor.SiteUser usr = new Calletor.SiteUser(GetByUserID((Guid)Membership.GetUser().ProviderUserKey).SiteUserID);
                    SignIn(usr.SiteUserID, true);
                    return usr.SiteUserID;
                }
                else
                {
                    return 0;
                }
            }
        }

        private static int CheckMembershipUserLogin(int siteUserID)
        {
            // The membership key is the SiteUser's UserID, so its SiteUserID is compared.
            if (HttpContext.Current.User.Identity.IsAuthenticated && Membership.GetUser().ProviderUserKey != null && GetByUserID((Guid)Membership.GetUser().ProviderUserKey).SiteUserID == siteUserID)
            {
                // Signing in refills the session, so later checks take the faster session path.
                SignIn(siteUserID, true);
                return siteUserID;
            }
            else
            {
                return 0;
            }
        }

        /// <returns>0 if not logged in else valid SiteUserID</returns>
        public static int IsUserLoggedIn()
        {
            // A session flag of "true" returns the stored UserID as is. A missing or other flag
            // falls back to the membership check, and any exception yields 0.
            try
            {
                if (HttpContext.Current.Session["isLoggedIn"] == null)
                {
                    return CheckMembershipUserLogin();
                }
                else
                {
                    if (HttpContext.Current.Session["isLoggedIn"].ToString() == "true")
                    {
                        return Convert.ToInt32(HttpContext.Current.Session["UserID"]);
                    }
                    else
                    {
                        return CheckMembershipUserLogin();
                    }
                }
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Trusts the session only when both its flag is "true" and its UserID text equals
        /// siteUserID. Otherwise forcedSignIn decides whether membership may sign that user in. An
        /// exception falls back to the parameterless membership check.
        /// </summary>
        public static int IsUserLoggedIn(int siteUserID, bool forcedSignIn)
        {
            try
            {
                if (HttpContext.Current.Session["isLoggedIn"] != null &&
                    HttpContext.Current.Session["UserID"] != null &&
                    Convert.ToString(HttpContext.Current.Session["UserID"]) == siteUserID.ToString() &&
                    Convert.ToString(HttpContext.Current.Session["isLoggedIn"]) == "true")
                {
                    return Convert.ToInt32(HttpContext.Current.Session["UserID"]);
                }
                else if (forcedSignIn)
                {
                    return CheckMembershipUserLogin(siteUserID);
                }
                else
                {
                    return 0;
                }
            }
            catch
            {
                return CheckMembershipUserLogin();
            }
        }

        /// <summary>
        /// A present but blank UserID, as SignOut writes, or a non-positive one gives 0 with no
        /// membership fallback. A missing key runs IsUserLoggedIn and caches only a positive result
        /// back into session.
        /// </summary>
        public static int GetCurrentLoggedInUserId()
        {
            if (HttpContext.Current.Session["UserID"] != null)
            {
                if (HttpContext.Current.Session["UserId"].ToString().Length > 0)
                {
                    if (Convert.ToInt32(HttpContext.Current.Session["UserID"]) > 0)
                        return Convert.ToInt32(HttpContext.Current.Session["UserId"]);
                    else
                        return 0;
                }
                else
                    return 0;
            }
            else
            {
                int uid = IsUserLoggedIn();
                if (uid > 0)
                {
                    HttpContext.Current.Session["UserID"] = uid;
                }
                return uid;
            }
        }

        /// <summary>
        /// Redirects only when forbidden is true and no user is logged in, passing the page's
        /// SCRIPT_NAME as ReturnUrl. Response.Redirect(url) ends the response, so the return is
        /// reached only when no redirect happens.
        /// </summary>
        public static int ValidateUser(System.Web.UI.Page url, bool forbidden)
        {
            int uid = 0;

            uid = AppUser.IsUserLoggedIn();

            if (uid <= 0)
            {
                if (forbidden)
                    HttpContext.Current.Response.Redirect("~/access-denied.aspx?uid=" + uid + "&ReturnUrl=" + url.Request.ServerVariables["SCRIPT_NAME"]);
            }

            return uid;
        }

        /// <summary>
        /// Approves the membership user and sets Active on the SiteUser row. Type 1, 2 or 3 adds
        /// the admin, company or user role when missing, and any other value adds none. IsApproved
        /// is only stored when Membership.UpdateUser runs at the end.
        /// </summary>
        public static bool Unlock(int siteUserID, byte type)
        {
            Calletor.SiteUser usr = new Calletor.SiteUser("SiteUserId", siteUserID);
            MembershipUser u = Membership.GetUser(usr.UserID);

            u.IsApproved = true;
            usr.Active = true;
            usr.Save();

            switch (type)
            {
                case 1:
                    if (!Roles.IsUserInRole(u.UserName, "admin"))
                    {
                        Roles.AddUserToRole(u.UserName, "admin");
                    }
                    break;
                case 2:
                    if (!Roles.IsUserInRole(u.UserName, "company"))
                    {
                        Roles.AddUserToRole(u.UserName, "company");
                    }
                    break;
                case 3:
                    if (!Roles.IsUserInRole(u.UserName, "user"))
                    {
                        Roles.AddUserToRole(u.UserName, "user");
                    }
                    break;
            }
            Membership.UpdateUser(u);

            return true;
        }

        /// <summary>
        /// Removes only the membership account and its related data; the SiteUser row is left as it
        /// is.
        /// </summary>
        public static bool DeleteSiteUser(string userName)
        {
            if (Membership.DeleteUser(userName))
                return true;
            else
                return false;
        }

        public static bool DeleteSiteUser(Calletor.SiteUser usr)
        {
            if (Membership.DeleteUser(usr.UserName))
                return true;
            else
                return false;
        }

        /// <summary>
        /// The membership approval is stored only when the SQL update changes at least one SiteUser
        /// row. With zero rows the method returns false and membership is untouched.
        /// </summary>
        public static bool SetSiteUserActivation(Calletor.SiteUser usr, bool active)
        {
            MembershipUser u = Membership.GetUser(usr.UserName);
            u.IsApproved = active;

            SubSonic.Update qry = new SubSonic.Update(Calletor.SiteUser.Schema);
            qry.Set("Active").EqualTo(active);
            qry.Where("SiteUserId").IsEqualTo(usr.SiteUserID);

            if (qry.Execute() > 0)
            {
                Membership.UpdateUser(u);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// A uid of 0, or a SiteUser with no membership account, gives a one-element array holding
        /// "", not an empty array.
        /// </summary>
        public static string[] GetUserRoles(int uid)
        {
            if (uid == 0)
                return new string[] { "" };

            Calletor.SiteUser currentUser = new Calletor.SiteUser(uid);

            MembershipUser u = Membership.GetUser(currentUser.UserID);

            if (u == null)
                return new string[] { "" };

            string[] roles = Roles.GetRolesForUser(u.UserName);

            return roles;
        }

        /// <summary>
        /// Resolves the username through the SiteUser's UserID before asking Roles, so it costs a
        /// database load and a membership lookup.
        /// </summary>
        public static bool IsInRole(int uid, string role)
        {
            Calletor.SiteUser currentUser = new Calletor.SiteUser(uid);

            MembershipUser u = Membership.GetUser(currentUser.UserID);

            return Roles.IsUserInRole(u.UserName, role);
        }

        public static bool IsInRole(string username, string role)
        {
            return Roles.IsUserInRole(username, role);
        }

        /// <summary>
        /// Loads a SiteUser by any column and value; a positive SiteUserID counts as found.
        /// </summary>
        public static bool Exists(string ColumnName, string Value)
        {
            Calletor.SiteUser user = new Calletor.SiteUser(ColumnName, Value);
            if (user.SiteUserID > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Counts rows where columnName equals value and excludingColumn differs from
        /// excludingValue. For uid 7 named "ann", UpdateUser counts rows with UserName "ann" and
        /// SiteUserId other than 7.
        /// </summary>
        public static bool Matches(string columnName, string value, string excludingColumn, string excludingValue)
        {
            int counter = Calletor.SiteUser.Query().WHERE(columnName, value).AND(excludingColumn, SubSonic.Comparison.NotEquals, excludingValue).GetCount("SiteUserId");
            if (counter > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Saves the record only when its Username is unused and returns the new id, otherwise 0.
        /// No membership account is created here.
        /// </summary>
        public static int Register(Calletor.SiteUser user)
        {
            if (Exists("Username", user.UserName) == false)
            {
                user.Save();
                return user.SiteUserID;
            }
            else
                return 0;
        }

        #endregion

        #region "Country Methods"

        /// <summary>
        /// Always returns the configured default country, whatever the request's IP.
        /// </summary>
        public static byte GetCurrentCountryByIp()
        {
            return Common.Utility.DefaultCountry;
        }

        public static byte GetCountry()
        {
            return Common.Utility.DefaultCountry;
        }

        public static string GetCountryName()
        {
            // Selects the single CountryName value for the default country and converts it to
            // text.
            return Calletor.Country.Query().SetSelectList("CountryName").WHERE("CountryID", Common.Utility.DefaultCountry).ExecuteScalar().ToString();
        }

        public static void SetCountry(byte countryId, string countryName)
        {
            // SignOut sets both of these keys back to null.
            HttpContext.Current.Session["UserCountryID"] = countryId;
            HttpContext.Current.Session["UserCountryName"] = countryName;
        }

        public static bool IsValidCountry(byte countryID, Enums.Countries country)
        {
            if (countryID == Common.Utility.ToByte(country))
                return true;
            else
                return false;
        }

        //// Methods for Countries

        public static bool IsCountry_DO()
        {
            // Each IsCountry_ check compares the configured default country, not the country
            // stored in session.
            return Common.Utility.DefaultCountry == Common.Utility.ToByte((int)Enums.Countries.DO);
        }

        public static bool IsCountry_PR()
        {
            return Common.Utility.DefaultCountry == Common.Utility.ToByte((int)Enums.Countries.PR);
        }

        public static bool IsCountry_TT()
        {
            return Common.Utility.DefaultCountry == Common.Utility.ToByte((int)Enums.Countries.TT);
        }

        public static bool IsCountry_VE()
        {
            return Common.Utility.DefaultCountry == Common.Utility.ToByte((int)Enums.Countries.VE);
        }

        #endregion
    }
}
