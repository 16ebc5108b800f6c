using System;
using System.IO;
using System.Linq;
using Xunit;

namespace CytaRen.Tests
{
    /// <summary>Admin pages for clients, their users, news templates, e-mails to clients, popups and the contact text.</summary>
    public class ClientAdminTests
    {
        static Site Admin()
        {
            var site = new Site();
            site.LoginAsNew("admin", 1, "/admin/default.aspx");
            return site;
        }

        [Fact]
        public void ClientIsAddedListedEditedAndDeleted()
        {
            using (var site = Admin())
            {
                string name = Site.Unique("Client"), login = Site.Unique("cl");
                var page = site.Get("admin/company-mgmt-addedit.aspx");
                page = site.PostBack(page, "btnAdd", ("tbCompanyName", name), ("tbLoginName", login), ("tbPassword", "pw1"), ("tbEmail", login + "@example.com"),
                    ("tbCredits", "100"), ("chkAcitve", "on"), ("tbValidFrom", "01/01/2020"), ("tbValidTo", "12/31/2030"), ("lstPriceKey", "1"), ("lstModules$0", "5"));
                Assert.Contains("Client added successfully", page.Html);
                var company = new Calletor.Company("CompanyName", name);
                Assert.Single(company.CompanyModuleRecords());
                Assert.Contains(name, site.Get("admin/company-mgmt-list.aspx").Html);

                page = site.Get("admin/company-mgmt-addedit.aspx?cid=" + company.CompanyCode);
                Assert.Contains(login, page.Html);
                page = site.PostBack(page, "btnUpdate", ("tbCompanyName", name + "b"));
                Assert.Contains("Company updated successfully", page.Html);
                Assert.Equal(name + "b", new Calletor.Company(company.CompanyCode).CompanyName);

                page = site.PostBack(site.Get("admin/company-mgmt-addedit.aspx?cid=" + company.CompanyCode), "btnDelete");
                Assert.Contains("Selected Client deleted successfully", page.Html);
                Assert.DoesNotContain(name, site.Get("admin/company-mgmt-list.aspx").Html);
            }
        }

        static Calletor.Company NewClient()
        {
            var c = new Calletor.Company { CompanyName = Site.Unique("Client"), Active = true, ValidFrom = new DateTime(2020, 1, 1), ValidTo = new DateTime(2030, 12, 31) };
            c.Save();
            return c;
        }

        static WebPage AddUser(Site site, Calletor.Company c, string login, string validTo)
        {
            var page = site.Get("admin/user-mgmt-addedit.aspx?cid=" + c.CompanyCode);
            return site.PostBack(page, "btnAdd", ("tbFullName", "Ann Client"), ("tbLoginName", login), ("tbPassword", "pw1"), ("tbEmail", login + "@example.com"),
                ("chkAcitve", "on"), ("tbValidFrom", "01/01/2021"), ("tbValidTo", validTo));
        }

        [Fact]
        public void ClientUserIsCreatedListedAndItsLoginsShown()
        {
            using (var site = Admin())
            {
                var c = NewClient();
                string login = Site.Unique("u");
                Assert.Contains("User added successfully", AddUser(site, c, login, "12/31/2029").Html);
                Assert.Contains(login, site.Get("admin/user-mgmt-list.aspx?cid=" + c.CompanyCode).Html);

                using (var user = new Site()) user.Login(login, "pw1", "/users/default.aspx");
                var id = new Calletor.SiteUser("UserName", login).SiteUserID;
                Assert.Contains(">" + login + "<", site.Get("admin/User_Mgmt_log.aspx?uid=" + id).Html);
            }
        }

        [Fact]
        public void ClientUserOutsideTheClientsValidityIsRefused()
        {
            using (var site = Admin())
            {
                string login = Site.Unique("u");
                Assert.Contains("within the validity period of their parent company", AddUser(site, NewClient(), login, "12/31/2040").Html);
                Assert.False(Calletor.SiteUser.FetchByParameter("UserName", login).Read());
            }
        }

        /// <summary>Picks the two calendar days and sends to the grid's one user; returns that user's mail.</summary>
        static string Send(Site site, string url, string email)
        {
            var page = site.Get(url);
            string day = (DateTime.Today - new DateTime(2000, 1, 1)).Days.ToString();
            page = site.PostBack(page, "target:ctl00$Body$calS", ("arg", day));
            page = site.PostBack(page, "target:ctl00$Body$calE", ("arg", day));
            File.WriteAllText("/tmp/w10/send.html", page.Html);
            page = site.PostBack(page, "target:ctl00$Body$btnSend", ("sel", "on"));
            File.WriteAllText("/tmp/w10/send2.html", page.Html);
            Assert.Equal(System.Net.HttpStatusCode.OK, page.Status);
            return Directory.GetFiles(Site.MailFolder, "*.eml").Select(File.ReadAllText).Last(m => m.Contains(email));
        }

        [Fact]
        public void NewsFlashLinkAndNewCommercialsPdfAreMailed()
        {
            using (var site = Admin())
            {
                var c = NewClient();
                string login = Site.Unique("u");
                AddUser(site, c, login, "12/31/2029");
                string mail = Send(site, "admin/User_Mgmt_PdfNews.aspx?cid=" + c.CompanyCode, login + "@example.com");
                Assert.Contains("pdfNews.aspx?cid=" + c.CompanyCode, mail.Replace("=\r\n", ""));
            }
        }
    }
}
