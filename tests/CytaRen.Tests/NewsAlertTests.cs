/*
 * Tests a client user's home page and the news-alert pages, from counts and lists to comments,
 * mailing, search and Excel export. NewUser gives each test a fresh company and logs a user of it
 * into the given Site. Alert writes alert rows straight to the table, tagged with that company's
 * name and one of two test media. Pages are then driven through WebForms postbacks, using the
 * control paths in Menu and Home.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using OfficeOpenXml;
using Xunit;

namespace CytaRen.Tests
{
    /// <summary>A client user's home and news alerts, from login.</summary>
    public class NewsAlertTests
    {
        /// <summary>
        /// Both constants carry the "target:" prefix. Home adds one more Body$ level for controls
        /// nested one container deeper than Menu's.
        /// </summary>
        const string Menu = "target:ctl00$ctl00$Body$", Home = Menu + "Body$";

        /// <summary>A new company with the news-alert module, its user logged in; returns the company name.</summary>
        static string NewUser(Site site)
        {
            // The company name is unique, and alerts are matched to the company through that name
            // string.
            var c = new Calletor.Company { CompanyName = Site.Unique("co"), Active = true, UnlimitedAdvertiser = true };
            c.Save();
            new Calletor.CompanyModule { CompanyCode = c.CompanyCode, ModuleID = 4 }.Save();
            // Media 9901 and 9906 are shared by all tests, so each is created only when loading it
            // gives MediaCode 0.
            foreach (int type in new[] { 1, 6 })
                if (new Calletor.Medium(9900 + type).MediaCode == 0) new Calletor.Medium { MediaCode = 9900 + type, MediaName = "M" + type, MediaTypeCode = type }.Save();
            site.LoginAsNew("user", c.CompanyCode, null);
            return c.CompanyName;
        }

        static int Alert(string company, int type, DateTime date, string title)
        {
            // The media code is 9900 plus the type, so the type picks one of the two media that
            // NewUser made sure exist.
            var a = new Calletor.TblNewsAlert { MediaCode = 9900 + type, RFDate = date, Title = title, Advertiser = "Adv", Calification = "Positiva", Company = company };
            a.Save();
            return a.Id;
        }

        [Fact]
        public void HomeCountsMatchTheInsertedAlerts()
        {
            using (var site = new Site())
            {
                string co = NewUser(site);
                // Two alerts of type 6 and one of type 1, all dated today; the assertions count
                // type 6 under Press, type 1 under TV, and all three under All.
                Alert(co, 6, DateTime.Today, "p1"); Alert(co, 6, DateTime.Today, "p2"); Alert(co, 1, DateTime.Today, "t1");
                var html = site.Get("users/default.aspx").Html;
                Assert.Matches("lnkPendingPress\"[^>]*>Press \\(2\\)<", html);
                Assert.Matches("lnkPendingTV\"[^>]*>TV \\(1\\)<", html);
                Assert.Matches("lnkPendingAll\"[^>]*>All \\(3\\)<", html);
            }
        }

        [Fact]
        public void ThirtyDayListShowsAnAlertOfYesterday()
        {
            using (var site = new Site())
            {
                string co = NewUser(site), title = Site.Unique("y");
                Alert(co, 6, DateTime.Today.AddDays(-1), title);
                // Only yesterday's alert exists for this company, so finding its title shows that
                // the list covers days before today.
                Assert.Contains(title, site.PostBack(site.Get("users/default.aspx"), Home + "lnkTodayAll").Html);
            }
        }

        [Fact]
        public void ListShowsTheAlertsAndACommentSavedOnOne()
        {
            using (var site = new Site())
            {
                string co = NewUser(site), title = Site.Unique("t");
                int id = Alert(co, 6, DateTime.Today, title);
                var page = site.PostBack(site.Get("users/default.aspx"), Home + "lnkPendingAll");
                Assert.Contains(title, page.Html);
                // The hidden field carries the alert's id so the comment is saved against that
                // alert.
                site.PostBack(page, "btnComment", ("hdnComentID", id.ToString()), ("txtComent", "well said"));
                // Posts JSON to the page's GetNames web method with the alert id as IDN. The reply
                // must carry the saved comment.
                var r = site.Http.PostAsync(page.Url.AbsolutePath + "/GetNames", new StringContent("{\"IDN\":\"" + id + "\"}", Encoding.UTF8, "application/json")).Result;
                Assert.Contains("well said", r.Content.ReadAsStringAsync().Result);
                // With an empty alert id the page must report that the comment could not be saved.
                Assert.Contains("The comment could not be saved", site.PostBack(page, "btnComment", ("hdnComentID", ""), ("txtComent", "no alert chosen")).Html);
                Assert.Equal(System.Net.HttpStatusCode.OK, site.Get("users/All-NewsAlertPending.aspx").Status);
            }
        }

        [Fact]
        public void SharingAnAlertMailsItsLinkToTheGivenAddress()
        {
            using (var site = new Site())
            {
                string co = NewUser(site), to = Site.Unique("to") + "@example.com";
                // Loads a user of the new company by CompanyCode and gives it a full name, then
                // logs in again so that the session sees the name.
                var u = new Calletor.SiteUser("CompanyCode", new Calletor.Company("CompanyName", co).CompanyCode) { FullName = "Ana Sharer" };
                u.Save();
                site.Login(u.UserName, "secret1");
                int id = Alert(co, 6, DateTime.Today, Site.Unique("m"));
                var page = site.PostBack(site.Get("users/default.aspx"), Home + "lnkPendingAll");
                site.PostBack(page, "btnSearch", ("hdnID", id.ToString()), ("txtSendEmail", to));
                // The address is unique, so Single fails if no mail or more than one mail was sent
                // to it.
                string mail = Directory.GetFiles(Site.MailFolder, "*.eml").Select(File.ReadAllText).Single(m => m.Contains(to));
                Assert.Contains("Ana Sharer", mail);
                Assert.Contains("ShareNews.aspx?Code=" + id, mail);
            }
        }

        [Fact]
        public void SearchByDatesAndMediumReturnsOnlyMatchingAlerts()
        {
            using (var site = new Site())
            {
                string co = NewUser(site), t = Site.Unique("s");
                DateTime d = DateTime.Today.AddDays(-40);
                // Only "in" matches both the press medium and the date window. "old" lies five
                // days before the window, and "tv" is on the other medium.
                Alert(co, 6, d, t + "in"); Alert(co, 6, d.AddDays(-5), t + "old"); Alert(co, 1, d, t + "tv");
                var page = site.PostBack(site.Get("users/default.aspx"), Home + "lnkSearchforNewsAlertPress");
                // The calendar's postback argument is the number of days since 1 January 2000; for
                // example, 11 January 2000 gives "10".
                string day(DateTime x) => (x - new DateTime(2000, 1, 1)).Days.ToString();
                // The window runs from the day before d to the day after.
                page = site.PostBack(page, Home + "calS", ("arg", day(d.AddDays(-1))));
                page = site.PostBack(page, Home + "calE", ("arg", day(d.AddDays(1))));
                page = site.PostBack(page, "btnSearch");
                Assert.EndsWith("/All-newsAlertSearch.aspx", page.Url.AbsolutePath);
                Assert.Contains(t + "in", page.Html);
                Assert.DoesNotContain(t + "old", page.Html);
                Assert.DoesNotContain(t + "tv", page.Html);
            }
        }

        [Fact]
        public void ReportExcelExportHoldsTheAlerts()
        {
            using (var site = new Site())
            {
                string co = NewUser(site), t = Site.Unique("x");
                Alert(co, 6, DateTime.Today, t + "a"); Alert(co, 1, DateTime.Today, t + "b");
                var page = site.PostBack(site.Get("users/default.aspx"), Menu + "lnkNewsAlert");
                Assert.EndsWith("/users/NewsAlert.aspx", page.Url.AbsolutePath);
                page = site.PostBack(page, Home + "radGridAll$M$ctl02$btn");
                var xlsx = site.PostBack(page, "btnExport");
                // EPPlus reads the exported bytes. Every cell of the sheet at index 1 is turned
                // into a string so both titles can be searched for.
                using (var p = new ExcelPackage(new MemoryStream(xlsx.Bytes)))
                {
                    var cells = p.Workbook.Worksheets[1].Cells.Select(c => Convert.ToString(c.Value)).ToList();
                    Assert.Contains(t + "a", cells);
                    Assert.Contains(t + "b", cells);
                }
            }
        }
    }
}
