using System;
using System.IO;
using System.Linq;
using Xunit;

namespace CytaRen.Tests
{
    /// <summary>The site's start: entering, registering, logging in and out, recovering a password.</summary>
    public class StartTests
    {
        [Fact]
        public void RootEndsOnTheLoginPage()
        {
            // The site is disposed at the end of each test, so nothing from one test's session
            // carries into the next.
            using (var site = new Site())
            {
                var page = site.Get("/");
                // A request for the root is redirected, and the page that comes back is the login
                // page.
                Assert.EndsWith("/login.aspx", page.Url.AbsolutePath);
                Assert.Contains("LoginButton", page.Html);
            }
        }

        [Fact]
        public void RegisterRefusesAnExistingScreenName()
        {
            using (var site = new Site())
            {
                string name = Site.Unique("reg");
                var page = site.Register(name, "secret1", name + "@example.com", "user");
                Assert.Contains("New User saved successfully.", page.Html);
                // A successful registration leaves a stored user row under that screen name.
                Assert.True(Calletor.SiteUser.FetchByParameter("UserName", name).Read());

                // The second registration differs in password and e-mail address, so the refusal
                // can only come from the screen name.
                page = site.Register(name, "secret2", name + "x@example.com", "user");
                Assert.Contains("User with this screen name already exists", page.Html);
            }
        }
    

        [Fact]
        public void LoginLandsOnTheReturnUrlAndLogoutEndsTheSession()
        {
            using (var site = new Site())
            {
                string name = Site.Unique("log");
                site.Register(name, "secret1", name + "@example.com", "company");
                // The company code is set on the stored user before logging in, so the login runs
                // against the saved value.
                var user = new Calletor.SiteUser("UserName", name);
                user.CompanyCode = 1;
                user.Save();

                // A wrong password leaves the browser on the login page.
                var page = site.Login(name, "wrong");
                Assert.EndsWith("/login.aspx", page.Url.AbsolutePath);

                page = site.Login(name, "secret1", "/client/default.aspx");
                Assert.Equal("/client/default.aspx", page.Url.AbsolutePath);
                user = new Calletor.SiteUser("UserName", name);
                // IsLoggedIn holds the text "True" or "False", not a bool.
                Assert.Equal("True", user.IsLoggedIn);

                site.Get("logout.aspx");
                Assert.Equal("False", new Calletor.SiteUser("UserName", name).IsLoggedIn);
                // After logout the client page sends the browser back to login.
                page = site.Get("client/default.aspx");
                Assert.EndsWith("/login.aspx", page.Url.AbsolutePath);
            }
        }

        [Fact]
        public void PasswordRecoveryMailsTheStoredPassword()
        {
            using (var site = new Site())
            {
                string name = Site.Unique("rec");
                site.Register(name, "kept-secret", name + "@example.com", "user");
                var page = site.Get("login.aspx");
                site.PostBack(page, "SubmitButton", ("pwdRecovery$ctl00$UserName", name));
                // Other tests' mails may share this folder, so the mail is picked by this user's
                // unique address.
                string mail = Directory.GetFiles(Site.MailFolder, "*.eml").Select(File.ReadAllText).FirstOrDefault(m => m.Contains(name + "@example.com"));
                Assert.NotNull(mail);
                // The recovery mail carries the password exactly as given at registration.
                Assert.Contains("kept-secret", mail);
            }
        }
    }
}
