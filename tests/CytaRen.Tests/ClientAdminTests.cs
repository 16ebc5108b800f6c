/*
 * Drives the admin pages through a logged-in admin session and checks both the rendered HTML and
 * the saved records. NewClient saves a company valid from 2020 to 2030, and AddUser posts the user
 * form for it, so the user tests can place dates inside or outside that range. The mail tests read
 * the newest .eml file in the mail folder that mentions the user's address, and Parts decodes that
 * mail's base64 parts. The popup test deletes the file it writes.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace CytaRen.Tests
{
    /// <summary>Admin pages for clients, their users, news templates, e-mails to clients, popups and the contact text.</summary>
    public class ClientAdminTests
    {
        /// <summary>
        /// Logs in a new admin and returns the session; every caller disposes it with using.
        /// </summary>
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
                // Posts credits, a 2020–2030 validity, price key 1, a single module in
                // lstModules$0 and a logo upload. That single module is why exactly one
                // CompanyModule record is expected.
                page = site.PostBack(page, "btnAdd", new[] { ("tbCompanyName", name), ("tbLoginName", login), ("tbPassword", "pw1"), ("tbEmail", login + "@example.com"),
                    ("tbCredits", "100"), ("chkAcitve", "on"), ("tbValidFrom", "01/01/2020"), ("tbValidTo", "12/31/2030"), ("lstPriceKey", "1"), ("lstModules$0", "5") },
                    new[] { ("flLogo", "logo.jpg", File.ReadAllBytes(Path.Combine(Site.Folder, "images/noimage.jpg"))) });
                Assert.Contains("Client added successfully", page.Html);
                var company = new Calletor.Company("CompanyName", name);
                Assert.Single(company.CompanyModuleRecords());
                // The uploaded logo must land in the thumbnails folder under the file name stored
                // in Company.Logo.
                Assert.True(File.Exists(Path.Combine(Site.Folder, "images/companies/tn", company.Logo)));
                Assert.Contains(name, site.Get("admin/company-mgmt-list.aspx").Html);

                page = site.Get("admin/company-mgmt-addedit.aspx?cid=" + company.CompanyCode);
                Assert.Contains(login, page.Html);
                // The edit page shows the login but not the password. The update posts no
                // tbPassword, and the stored password must still be pw1, which is read back
                // through VSiteUser.
                Assert.DoesNotContain("pw1", page.Html);
                page = site.PostBack(page, "btnUpdate", ("tbCompanyName", name + "b"));
                Assert.Contains("Company updated successfully", page.Html);
                Assert.Equal(name + "b", new Calletor.Company(company.CompanyCode).CompanyName);
                Assert.Equal("pw1", new Calletor.VSiteUser("UserName", login).Password);

                // Deleting the company must also remove its user, so SiteUser by that login no
                // longer loads.
                page = site.PostBack(site.Get("admin/company-mgmt-addedit.aspx?cid=" + company.CompanyCode), "btnDelete");
                Assert.Contains("Selected Client deleted successfully", page.Html);
                Assert.DoesNotContain(name, site.Get("admin/company-mgmt-list.aspx").Html);
                Assert.False(new Calletor.SiteUser("UserName", login).IsLoaded);
            }
        }

        static Calletor.Company NewClient()
        {
            // The range from 1 Jan 2020 to 31 Dec 2030 is what AddUser's dates are checked
            // against: a validTo of 12/31/2029 falls inside it and 12/31/2040 falls outside.
            var c = new Calletor.Company { CompanyName = Site.Unique("Client"), Active = true, ValidFrom = new DateTime(2020, 1, 1), ValidTo = new DateTime(2030, 12, 31) };
            c.Save();
            return c;
        }

        static WebPage AddUser(Site site, Calletor.Company c, string login, string validTo, WebPage page = null)
        {
            // When page is given, that already rendered form is posted again instead of fetching a
            // new one. Dates use month/day/year, and users are valid from 01/01/2021.
            page = page ?? site.Get("admin/user-mgmt-addedit.aspx?cid=" + c.CompanyCode);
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
                var id = new Calletor.SiteUser("UserName", login).SiteUserID;

                // Editing shows no stored password and, left empty, keeps it.
                var page = site.Get("admin/user-mgmt-addedit.aspx?uid=" + id + "&cid=" + c.CompanyCode);
                Assert.DoesNotContain("pw1", page.Html);
                Assert.Contains("User updated successfully", site.PostBack(page, "btnUpdate", ("tbEmail", login + "@example.org")).Html);

                // Logging in as the new user with pw1 records a login, which the admin log page
                // for that user id must then list.
                using (var user = new Site()) user.Login(login, "pw1", "/users/default.aspx");
                Assert.Contains(">" + login + "<", site.Get("admin/User_Mgmt_log.aspx?uid=" + id).Html);
            }
        }

        [Fact]
        public void RenderingPostedASecondTimeSavesAgain()
        {
            using (var site = Admin())
            {
                var c = NewClient();
                var page = site.Get("admin/user-mgmt-addedit.aspx?cid=" + c.CompanyCode);
                // Both logins are posted from the same rendered page, so the second post reuses
                // the first form's state and must still save a new user.
                foreach (string login in new[] { Site.Unique("u"), Site.Unique("u") })
                    Assert.Contains("User added successfully", AddUser(site, c, login, "12/31/2029", page).Html);
            }
        }

        [Fact]
        public void ClientUserOutsideTheClientsValidityIsRefused()
        {
            using (var site = Admin())
            {
                string login = Site.Unique("u");
                // 12/31/2040 is after the company's 2030 end date, so the add is refused and no
                // SiteUser row exists for the login.
                Assert.Contains("within the validity period of their parent company", AddUser(site, NewClient(), login, "12/31/2040").Html);
                Assert.False(Calletor.SiteUser.FetchByParameter("UserName", login).Read());
            }
        }

        /// <summary>Picks the two calendar days and sends to the grid's one user; returns that user's mail.</summary>
        static string Send(Site site, string url, string email)
        {
            var page = site.Get(url);
            page = ReportData.PickDay(site, page, "calS", DateTime.Today);
            page = ReportData.PickDay(site, page, "calE", DateTime.Today);
            // The postback ticks the grid's sel box and fires btnSend by its full control name. A
            // 200 status is checked before the mail folder is read.
            page = site.PostBack(page, "target:ctl00$Body$btnSend", ("sel", "on"));
            Assert.Equal(System.Net.HttpStatusCode.OK, page.Status);
            return MailTo(email);
        }

        /// <summary>
        /// Sorts the .eml files by last write time and takes the last one whose text contains the
        /// address, which is the newest mail to that user. Last throws if none matches.
        /// </summary>
        static string MailTo(string email) => Directory.GetFiles(Site.MailFolder, "*.eml").OrderBy(f => File.GetLastWriteTime(f)).Select(File.ReadAllText).Last(m => m.Contains(email));

        [Fact]
        public void NewsAlertsGoWithTheTickedImportanceAfterManyPostbacks()
        {
            using (var site = Admin())
            {
                var c = NewClient();
                string login = Site.Unique("u"), title = Site.Unique("t");
                AddUser(site, c, login, "12/31/2029");
                // Two alerts dated today, marked Alta and Media, test the importance filter. Two
                // more marked Alta, dated one and two days back, test the date range.
                foreach (var important in new[] { "Alta", "Media" })
                    new Calletor.TblNewsAlert { MediaCode = 1, RFDate = DateTime.Today, Title = title + important, Important = important, Company = c.CompanyName }.Save();
                // The day before is within the chosen dates, two days before is not.
                foreach (int day in new[] { -1, -2 })
                    new Calletor.TblNewsAlert { MediaCode = 1, RFDate = DateTime.Today.AddDays(day), Title = title + day, Important = "Alta", Company = c.CompanyName }.Save();
                var page = site.Get("admin/NewsAlert.aspx?cid=" + c.CompanyCode);
                var watch = new System.Diagnostics.Stopwatch();
                // The 22 picks alternate between the two calendars: even i sets calS to yesterday
                // and odd i sets calE to today, so the last range is yesterday to today.
                for (int i = 0; i < 22; i++)
                {
                    // The watch restarts on each pass, so the 1000 ms bound applies only to the
                    // final pick, after many postbacks have built up.
                    watch.Restart();
                    page = ReportData.PickDay(site, page, i % 2 == 0 ? "calS" : "calE", DateTime.Today.AddDays(i % 2 == 0 ? -1 : 0));
                }
                Assert.InRange(watch.ElapsedMilliseconds, 0, 1000);
                // Only Alta is ticked, so the Media alert is left out while both Alta alerts
                // inside the range are sent.
                page = site.PostBack(page, "target:ctl00$Body$btnSend", ("sel", "on"), ("chkListImportant$0", "Alta"));
                // The first base64 part is the body, decoded as UTF-8.
                string body = System.Text.Encoding.UTF8.GetString(Parts(MailTo(login + "@example.com"))[0]);
                Assert.Contains(title + "Alta", body);
                Assert.DoesNotContain(title + "Media", body);
                Assert.Contains(title + "-1", body);
                Assert.DoesNotContain(title + "-2", body);
            }
        }

        /// <summary>The base64 parts of a mail (body, attachments), decoded.</summary>
        static byte[][] Parts(string mail) =>
            System.Text.RegularExpressions.Regex.Matches(mail, "base64\\r?\\n(?:[\\w-]+:.*\\r?\\n)*\\r?\\n([A-Za-z0-9+/=\\r\\n]+)")
                .Cast<System.Text.RegularExpressions.Match>().Select(m => Convert.FromBase64String(m.Groups[1].Value)).ToArray();

        [Fact]
        public void NewsFlashLinkAndNewCommercialsPdfAreMailed()
        {
            using (var site = Admin())
            {
                var c = NewClient();
                string login = Site.Unique("u");
                AddUser(site, c, login, "12/31/2029");
                string mail = Send(site, "admin/User_Mgmt_PdfNews.aspx?cid=" + c.CompanyCode, login + "@example.com");
                // The news-flash body must carry a pdfNews.aspx link with this company's code
                // followed by further query values.
                Assert.Contains("/pdfNews.aspx?cid=" + c.CompanyCode + "&", System.Text.Encoding.UTF8.GetString(Parts(mail)[0]));

                // Random.Next excludes its upper bound, so the media code lies between 100000 and
                // 999998.
                int code = new Random().Next(100000, 999999);
                new Calletor.Medium { MediaCode = code, MediaName = "Channel " + code, MediaTypeCode = 1 }.Save();
                new Calletor.NewCommercialLog { RFDate = DateTime.Today, MediaCode = code, TimeStart = 600, VideoAudioImage = "ad.jpg", DateAdded = DateTime.Now, DateModified = DateTime.Now }.Save();
                // The flag is turned on and saved before the commercials PDF is sent.
                c.UnlimitedCommercialCategories = true;
                c.Save();
                mail = Send(site, "admin/User_Mgmt_Pdf.aspx?cid=" + c.CompanyCode, login + "@example.com");
                Assert.Contains("NewCommercial.pdf", mail);
                // The last base64 part is read as the PDF. Each page's content stream is decoded
                // with code page 1252 and the pages are joined, and the media code must appear as
                // the text operator "(code)Tj".
                var pdf = new iTextSharp.text.pdf.PdfReader(Parts(mail).Last());
                string text = string.Concat(Enumerable.Range(1, pdf.NumberOfPages).Select(n => System.Text.Encoding.GetEncoding(1252).GetString(pdf.GetPageContent(n))));
                Assert.Contains("(" + code + ")Tj", text);
            }
        }

        [Fact]
        public void NewsTemplateIsSavedListedAndDeleted()
        {
            using (var site = Admin())
            {
                string name = Site.Unique("Tpl");
                var jpg = File.ReadAllBytes(Path.Combine(Site.Folder, "images/newcommercialtemplate/firstpage.jpg"));
                // Only the first of the three picture inputs carries a file; the other two are
                // posted with an empty name and no bytes.
                var page = site.PostBack(site.Get("admin/news_template.aspx"), "btnUpload", new[] { ("tbName", name) }, new[] { ("flPicture1", "p.jpg", jpg), ("flPicture2", "", new byte[0]), ("flPicture3", "", new byte[0]) });
                Assert.Contains("Tempate Saved Successfully", page.Html);
                var t = new Calletor.NewsTemplate("TemplateName", name);
                Assert.True(File.Exists(Path.Combine(Site.Folder, "images/templates", t.Picture1)));

                page = site.Get("admin/news-template-list.aspx");
                Assert.Contains(name, page.Html);
                // Finds the first postback link after the template's name cell and captures its
                // target from __doPostBack, where "&#39;" is the encoded quote. Singleline lets
                // ".*?" cross line breaks.
                string target = System.Text.RegularExpressions.Regex.Match(page.Html, name + "</td>.*?__doPostBack\\(&#39;([^&]+)&#39;", System.Text.RegularExpressions.RegexOptions.Singleline).Groups[1].Value;
                page = site.PostBack(page, "target:" + target);
                Assert.Contains("News Template deleted successfully", page.Html);
            }
        }

        [Fact]
        public void NewsTemplatesAreSearchedByNamePrefix()
        {
            using (var site = Admin())
            {
                string name = Site.Unique("Tpl"), other = Site.Unique("Tpl");
                new Calletor.NewsTemplate { TemplateName = name }.Save();
                new Calletor.NewsTemplate { TemplateName = other }.Save();
                // The search posts the first 8 characters of name, and the results must include
                // name but not other, though both were made by Site.Unique("Tpl").
                var page = site.PostBack(site.Get("admin/news-template-list.aspx"), "btnSearch", ("tbTemplateName", name.Substring(0, 8)));
                Assert.Contains(name, page.Html);
                Assert.DoesNotContain(other, page.Html);
            }
        }

        [Fact]
        public void ContactTextEditedByTheAdminIsShown()
        {
            using (var site = Admin())
            {
                string text = Site.Unique("Call us at ");
                // The text is posted through the RadEditor field and must then appear on the
                // public Contact page for a fresh visitor session.
                var page = site.PostBack(site.Get("admin/admin-contactUs.aspx"), "btnContactUs", ("RadEditorContactUS", text));
                Assert.Contains("Text has been changed successfully.", page.Html);
                using (var visitor = new Site()) Assert.Contains(text, visitor.Get("Contact.aspx").Html);
            }
        }

        [Fact]
        public void PopupsShowAndDownloadTheLinkedFiles()
        {
            using (var site = new Site())
            {
                // pdf-popup.aspx shows an image from NewCommercials by id, and shows the not-found
                // message for an FTD file that does not exist.
                Assert.Contains("src=\"NewCommercials/ad.jpg\"", site.Get("pdf-popup.aspx?id=ad.jpg").Html);
                Assert.Contains("Sorry,the file does not exist..!!", site.Get("pdf-popup.aspx?FTD=none.wmv").Html);
                string dir = Path.Combine(Site.Folder, "News/FullPage"), name = Site.Unique("p") + ".jpg";
                Directory.CreateDirectory(dir);
                // The three-byte file written to News/FullPage must come back unchanged from
                // Newspdf-popup.aspx, and is deleted afterwards.
                File.WriteAllBytes(Path.Combine(dir, name), new byte[] { 1, 2, 3 });
                Assert.Equal(new byte[] { 1, 2, 3 }, site.Get("Newspdf-popup.aspx?FTD=" + name).Bytes);
                File.Delete(Path.Combine(dir, name));
            }
        }
    }
}
