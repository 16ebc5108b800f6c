/*
 * Tests what a company account sees in the client area and the news PDF that pdfNews.aspx builds
 * for a company. Users are registered through the web site and then moved into a company by saving
 * SiteUser directly. Orders are written straight to the database. The tests then read pages, or
 * the PDF's page content, to check what was shown.
 */
using System;
using System.Linq;
using System.Text;
using Calletor;
using Xunit;

namespace CytaRen.Tests
{
    /// <summary>The company's pages and its daily news-flash PDF.</summary>
    public class CompanyTests
    {
        /// <summary>
        /// Registers the user in a short-lived session, then reloads the SiteUser by name and sets
        /// the company code, which registration does not set.
        /// </summary>
        static SiteUser NewUser(int companyCode)
        {
            string name = Site.Unique("u");
            using (var site = new Site()) site.Register(name, "secret1", name + "@example.com", "user");
            var u = new SiteUser("UserName", name) { CompanyCode = companyCode };
            u.Save();
            return u;
        }

        static Order NewOrder(SiteUser u)
        {
            // The order takes its company from the user, which is what puts it in or out of a
            // company's order list.
            var o = new Order { SiteUserID = u.SiteUserID, CompanyCode = u.CompanyCode, OrderStatus = 3, OrderTotal = 5, DateAdded = DateTime.Now, DateModified = DateTime.Now };
            o.Save();
            return o;
        }

        [Fact]
        public void CompanySeesItsOwnOrdersAndUsersOnly()
        {
            var co = Shop.NewCompany(0);
            // The mate joins the new company, and the other user joins company 1, so the other
            // user's data must stay hidden.
            SiteUser mate = NewUser(co.CompanyCode), other = NewUser(1);
            Order mine = NewOrder(mate);
            NewOrder(other);
            using (var site = new Site())
            {
                string boss = site.LoginAsNew("company", co.CompanyCode, "/client/default.aspx");
                // The company user logged in by LoginAsNew must appear in its own users list next
                // to the mate.
                string orders = site.Get("client/Company_Orders.aspx").Html, users = site.Get("client/Company_Users.aspx").Html;
                Assert.Contains("<td>" + mine.OrderID + "</td>", orders);
                Assert.Contains(mate.UserName, users);
                Assert.Contains(boss, users);
                // Checking the joined HTML of both pages keeps the other user out of each of them.
                Assert.DoesNotContain(other.UserName, orders + users);
            }
        }

        [Fact]
        public void NewsFlashPdfHoldsTheDaysNews()
        {
            var co = Shop.NewCompany(0);
            string title = Site.Unique("News");
            new NewsLog { RFDate = DateTime.Today, NewsTitle = title, DateAdded = DateTime.Now, DateModified = DateTime.Now }.Save();
            // Both sd and ed get today's date in the MM_dd_yyyy form, so the PDF covers exactly
            // the day of the news row saved above.
            string day = DateTime.Today.ToString("MM_dd_yyyy");
            using (var site = new Site())
            {
                var pdf = site.Get("pdfNews.aspx?cid=" + co.CompanyCode + "&sd=" + day + "&ed=" + day);
                Assert.Equal("application/pdf", pdf.ContentType);
                var reader = new iTextSharp.text.pdf.PdfReader(pdf.Bytes);
                // Page numbers in PdfReader start at 1. The raw content of all pages is joined as
                // ASCII and searched for the title.
                Assert.Contains(title, string.Concat(Enumerable.Range(1, reader.NumberOfPages).Select(p => Encoding.ASCII.GetString(reader.GetPageContent(p)))));
            }
        }
    }
}
