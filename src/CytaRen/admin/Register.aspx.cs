/*
 * Handles the admin form that registers a new site user. On save it rejects a screen name that is
 * already taken, creates a membership account with the screen name as user name, adds it to the
 * selected role, and then writes a matching SiteUser record through AppUser.Register. If that
 * record is not saved, the membership account is deleted again. The outcome, or any exception
 * text, is shown in lblMsg.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using CytaRen.Common;
using Calletor;

namespace CytaRen.Admin
{
    public partial class Register : Calletor.BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Nothing is created unless the page validators pass.
            if (!Page.IsValid) return;

            SiteUserController sc = new SiteUserController();
            string msg = "";



            if (AppUser.GetUserByEmail(tbEmail.Text.Trim()).SiteUserID > 0)
            {
            }

            // The screen name is checked up front because it also becomes the membership user
            // name.
            if (AppUser.GetUserByUserName(tbScreenName.Text.Trim()).SiteUserID > 0)
            {
                AjaxFuncs.MsgBox(Page, "User with this screen name already exists. Write some different screen name");
                lblMsg.Text = "User with this screen name already exists. Write some different screen name";
                return;
            }



            try
            {
                MembershipCreateStatus createStatus = MembershipCreateStatus.Success;
                // The password question and answer are fixed values, and the account is created
                // approved.
                MembershipUser newUser = Membership.CreateUser(tbScreenName.Text.Trim(), tbPassword.Text.Trim(),
                tbEmail.Text.Trim(), "Q", "a", true, out createStatus);

                // The role is added whenever an account comes back, before the status is checked.
                if (newUser != null)
                    Roles.AddUserToRole(newUser.UserName, lstRole.SelectedItem.Text);

                switch (createStatus)
                {
                    case MembershipCreateStatus.Success:                      

                        // new user created.. save user into db
                        Guid user_id = (Guid)newUser.ProviderUserKey;

                        SiteUser us = new SiteUser();
                        us.UserID = (Guid)newUser.ProviderUserKey;
                        us.Email = newUser.Email;
                        us.UserName = newUser.UserName;
                        us.ScreenName = tbScreenName.Text.Trim();
                        // The unlock code is the first six hex digits of a new GUID with the
                        // hyphens removed.
                        string p = Guid.NewGuid().ToString().Replace("-", "").Substring(0, 6);
                        us.UnlockCode = p;
                        us.Active = true;

                        string uniquestring = "";
                        // The parts are not zero-padded, so the length varies. Hour 9, minute 5
                        // and second 7 end the code with "957", while hour 19, minute 45 and
                        // second 30 end it with "194530".
                        uniquestring = (DateTime.Now.Date.Day.ToString() +
                            DateTime.Now.Date.Month.ToString() + DateTime.Now.Date.Year.ToString().Substring(2, 2)) +
                            DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString();
                        us.PromotionCode = uniquestring;

                        int userId = 0;

                        userId = AppUser.Register(us);                        
                        
                        if (userId <= 0)
                        {
                            msg = "<b>Error!!! User not saved.. Contact Admin for this problem</b>";
                            // Deleting the membership account keeps it from existing without a
                            // SiteUser row.
                            Membership.DeleteUser(newUser.UserName);          
                        }
                        else
                        {
                            msg = "New User saved successfully.";
                        }

                        break;
                    case MembershipCreateStatus.DuplicateUserName:
                    case MembershipCreateStatus.DuplicateEmail:
                        msg = "<b>User with this Username already exists.</b><br /> Please choose some other email for your new account.";
                        break;
                    case MembershipCreateStatus.InvalidPassword:
                        msg = "<b>Wrong password format</b>";
                        break;
                    case MembershipCreateStatus.InvalidUserName:
                        msg = "<b>Invalid charachters found in username</b>";
                        break;
                    default:
                        msg = createStatus.ToString();
                        break;
                }
            }
            catch (Exception ex)
            {
                // The exception text is added to whatever msg already holds.
                msg += ". " + ex.Message;
            }

            lblMsg.Text = msg;
        }
    }
}
