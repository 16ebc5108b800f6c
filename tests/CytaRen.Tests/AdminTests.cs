/*
 * Drives the admin pages through a logged-in browser session and checks both the returned HTML and
 * the database rows or files behind them. Each test opens its own Site through Admin and disposes
 * it at the end. Rows are created with random codes and Site.Unique names so the tests can find
 * them in shared tables. Row and Target locate a grid row by its text and the postback target of a
 * link inside it. Site.PostBack then replays the page's form against that target or button.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace CytaRen.Tests
{
    /// <summary>Admin pages I: the shell, country, password, roles, lookup tables, media channels, product videos.</summary>
    public class AdminTests
    {
        /// <summary>
        /// Gives back a Site that is already logged in as a new "admin" user and has landed on the
        /// admin home page. The generated user name comes out through the out parameter. The caller
        /// owns the Site and must dispose it.
        /// </summary>
        static Site Admin(out string name)
        {
            var site = new Site();
            name = site.LoginAsNew("admin", 1, "/admin/default.aspx");
            return site;
        }

        /// <summary>The __doPostBack target of the link (id ending in <paramref name="link"/>) in the row holding <paramref name="text"/>, else the first after it.</summary>
        static string Target(WebPage page, string text, string link = "btn") => "target:" + (Site.PostBackTarget(Row(page, text) ?? "", link) ?? Site.PostBackTarget(page.Html.Substring(page.Html.IndexOf(text)), link));

        /// <summary>
        /// Returns the first table row whose markup contains the text, or null if none does. The
        /// pattern only lets a row run up to the next tr tag, opening or closing, so a match cannot
        /// span two rows. Singleline lets it cross line breaks. Tests use a null result to prove a
        /// deleted row is gone from the page.
        /// </summary>
        static string Row(WebPage page, string text) => Regex.Matches(page.Html, "<tr[^>]*>(?:(?!</?tr).)*</tr>", RegexOptions.Singleline).Cast<Match>().FirstOrDefault(m => m.Value.Contains(text))?.Value;

        /// <summary>
        /// Builds the postback target of the control whose id matches, anywhere in the page, with
        /// the same "target:" prefix that Target uses.
        /// </summary>
        static string Link(string html, string id) => "target:" + Site.PostBackTarget(html, id);

        [Fact]
        public void ShellShowsTheMenuAndChangesTheCountry()
        {
            using (var site = Admin(out _))
            {
                var page = site.Get("/admin/default.aspx");
                Assert.Contains("/admin/country-mgmt.aspx", page.Html);
                Assert.Contains("Data management", site.Get("/admin/data-mgmt.aspx").Html);

                // Follows the change-country link first, so that the next post goes to the page
                // that holds lstCountry and btnGo.
                page = site.PostBack(page, Link(page.Html, "lnkChangeCountry"));
                page = site.PostBack(page, "btnGo", ("lstCountry", "58"));
                Assert.EndsWith("/admin/default.aspx", page.Url.AbsolutePath);
                // Reading the select-country page again checks that the chosen country was stored,
                // not just echoed back.
                Assert.Matches("<option selected=\"selected\" value=\"58\"", site.Get("/admin/select-country.aspx").Html);
            }
        }

        [Fact]
        public void AdminChangesOwnPassword()
        {
            string name;
            using (var site = Admin(out name))
            {
                var page = site.Get("/admin/admin-changepassword.aspx");
                // The wrong attempt is posted from the same page as the right one, and its result
                // is only inspected, so the second post starts from an untouched form.
                var wrong = site.PostBack(page, "btnChangePassword", ("tbCurrentPassword", "nope"), ("tbNewPassword", "newpass1"), ("tbNewConfirmPassword", "newpass1"));
                Assert.Contains("Invalid Current Password.", wrong.Html);
                // "secret1" is the password the Site helpers give new users. The same password is
                // used when logging in the user from CompanyTests and NewsAlertTests.
                page = site.PostBack(page, "btnChangePassword", ("tbCurrentPassword", "secret1"), ("tbNewPassword", "newpass1"), ("tbNewConfirmPassword", "newpass1"));
                Assert.Contains("Password has been changed successfully.", page.Html);
                // Any .eml file in the mail folder naming this user counts as the change notice,
                // so older mails in the folder do not matter.
                Assert.Contains(Directory.GetFiles(Site.MailFolder, "*.eml").Select(File.ReadAllText), m => m.Contains("Username: " + name));
            }
            // A fresh Site has no session cookie, so landing on the admin home here proves the new
            // password works on a real login.
            using (var site = new Site())
                Assert.Equal("/admin/default.aspx", site.Login(name, "newpass1", "/admin/default.aspx").Url.AbsolutePath);
        }

        [Fact]
        public void CountryGetsTheTickedMediaTypes()
        {
            using (var site = Admin(out _))
            {
                var page = site.Get("/admin/country-mgmt.aspx");
                // Posting back with lstCountry's own field name as the target mimics its
                // auto-postback, so the page loads the country's ticks before the save.
                page = site.PostBack(page, "target:" + Site.FieldName(page.Html, "lstCountry"), ("lstCountry", "218"));
                // Items 0 and 5 of the checkbox list are ticked with values 5 and 6. The database
                // check below expects exactly those two codes.
                page = site.PostBack(page, "btnSave", ("lstMediaType$0", "5"), ("lstMediaType$5", "6"));
                Assert.Contains("Media Combination saved successfully.", page.Html);
                var codes = Calletor.CountryMedium.Query().WHERE("CountryID", 218).ExecuteDataSet().Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => r["MediaTypeCode"].ToString());
                // The codes are sorted before comparing because the query returns rows in no set
                // order.
                Assert.Equal(new[] { "5", "6" }, codes.OrderBy(c => c));
            }
        }

        [Fact]
        public void AdminGivesAUserARole()
        {
            using (var site = Admin(out _))
            {
                string user = Site.Unique("role");
                site.Register(user, "secret1", user + "@example.com", "user");
                var page = site.Get("/admin/SetUserAsAdminstrator.aspx");
                // The user's checkbox is found by its name ending in $sel inside the row holding
                // the new user name, because the grid prefix of the name is generated by the page.
                string box = Regex.Match(Row(page, user), "name=\"([^\"]*\\$sel)\"").Groups[1].Value;
                site.PostBack(page, "imgbtnSave", (box, "on"), ("ddlRoles", "00000000-0000-0000-0001-000000000002"));
                // The row is read from a fresh GET, so the role text comes from stored data.
                Assert.Contains("advanced user", Row(site.Get("/admin/SetUserAsAdminstrator.aspx"), user));
            }
        }

        [Fact]
        public void LookupRowsAreListedAndDeleted()
        {
            using (var site = Admin(out _))
            {
                // Codes are drawn from 100000 to 999999 so that they stay clear of other rows. The
                // agency and the category reuse both the code and the name.
                int code = new Random().Next(100000, 999999);
                string name = Site.Unique("lk");
                new Calletor.Agency { AgencyCode = code, AgencyName = name }.Save();
                new Calletor.Category { CategoryCode = code, CategoryName = name }.Save();
                foreach (var url in new[] { "/admin/data-mgmt-agency.aspx", "/admin/data-mgmt-category.aspx" })
                {
                    var page = site.Get(url);
                    // Target picks the delete link ("btn") in the row holding the name, and the
                    // page returned by the postback is checked for that row.
                    page = site.PostBack(page, Target(page, name));
                    Assert.Null(Row(page, name));
                }
                // Summing both counts proves each lookup page deleted its own table's row.
                Assert.Equal(0, Calletor.Agency.Query().WHERE("AgencyName", name).GetCount("AgencyID") + Calletor.Category.Query().WHERE("CategoryName", name).GetCount("CategoryID"));
            }
        }

        [Fact]
        public void AdvertiserInUseIsKept()
        {
            using (var site = Admin(out _))
            {
                string name = Site.Unique("adv");
                var adv = new Calletor.Advertiser { AdvertiserCode = new Random().Next(100000, 999999), AdvertiserName = name };
                adv.Save();
                // A commercial log that points at the advertiser is the child record that makes
                // the delete be refused.
                new Calletor.CommercialLog { AdvertiserID = adv.AdvertiserID }.Save();
                var page = site.Get("/admin/data-mgmt-advertiser.aspx");
                page = site.PostBack(page, Target(page, name));
                Assert.Contains("related data (child records) exists", page.Html);
                // IsLoaded on a fresh load by id shows that the row survived the refused delete.
                Assert.True(new Calletor.Advertiser(adv.AdvertiserID).IsLoaded);
            }
        }

        [Fact]
        public void DeletedDetailRowLeavesThePage()
        {
            using (var site = Admin(out _))
            {
                string name = Site.Unique("sec");
                var sector = new Calletor.Sector { SectorCode = new Random().Next(100000, 999999), SectorName = name };
                sector.Save();
                // The subsector reuses the sector's code and links to it by SectorID, so it only
                // appears once its sector is opened.
                new Calletor.SubSector { SubSectorCode = sector.SectorCode, SubSectorName = name + "sub", SectorID = sector.SectorID }.Save();
                var page = site.Get("/admin/data-mgmt-sector.aspx");
                // The "E" link in the sector's row opens its detail rows. The next assertion
                // checks that the subsector appears before it is deleted.
                page = site.PostBack(page, Target(page, name, "E"));
                Assert.NotNull(Row(page, name + "sub"));
                page = site.PostBack(page, Target(page, name + "sub"));
                Assert.Null(Row(page, name + "sub"));
                // Counting by SectorID checks that the detail row left the database, not only the
                // page.
                Assert.Equal(0, Calletor.SubSector.Query().WHERE("SectorID", sector.SectorID).GetCount("SubSectorID"));
            }
        }

        [Fact]
        public void TwoRenderingsOfAPageEachDeleteTheRowTheyShow()
        {
            using (var site = Admin(out _))
            {
                var random = new Random();
                string first = Site.Unique("ag"), second = Site.Unique("ag");
                foreach (var name in new[] { first, second }) new Calletor.Agency { AgencyCode = random.Next(100000, 999999), AgencyName = name }.Save();
                // Both renderings list both agencies before either delete.
                var older = site.Get("/admin/data-mgmt-agency.aspx");
                var newer = site.Get("/admin/data-mgmt-agency.aspx");
                // The newer page is posted first, so the older page's grid no longer matches the
                // table when its delete arrives. The test needs each post to remove the row it
                // displayed.
                site.PostBack(newer, Target(newer, first));
                site.PostBack(older, Target(older, second));
                Assert.Equal(0, Calletor.Agency.Query().WHERE("AgencyName", first).OR("AgencyName", second).GetCount("AgencyID"));
            }
        }

        [Fact]
        public void MediaChannelIsAddedRefusedTwiceAndDeleted()
        {
            using (var site = Admin(out _))
            {
                string code = new Random().Next(100000, 999999).ToString(), name = Site.Unique("ch");
                var page = site.Get("/admin/data-mgmt-media.aspx");
                page = site.PostBack(page, "btnAddNew", ("tbMediaCode", code), ("tbMediaName", name));
                Assert.Contains("New Media / channel saved successfully.", page.Html);
                // The duplicate is posted from the page returned by the add, with the same code
                // and a different name. Only the message is read, so page still holds the add's
                // result for the delete.
                Assert.Contains("This media code already exists", site.PostBack(page, "btnAddNew", ("tbMediaCode", code), ("tbMediaName", name + "x")).Html);
                page = site.PostBack(page, Target(page, name));
                Assert.Null(Row(page, name));
                // The count is taken by MediaCode, the code that was typed in, because the channel
                // was created through the page and has no object here.
                Assert.Equal(0, Calletor.Medium.Query().WHERE("MediaCode", code).GetCount("MediaCode"));
            }
        }

        [Fact]
        public void VersionVideoIsUploadedAndDeleted()
        {
            using (var site = Admin(out _))
            {
                int code = new Random().Next(100000, 999999);
                string name = Site.Unique("vid");
                var adv = new Calletor.Advertiser { AdvertiserCode = code, AdvertiserName = name }; adv.Save();
                var brand = new Calletor.Brand { BrandCode = code, BrandName = name }; brand.Save();
                var prod = new Calletor.Product { ProductCode = code, ProductName = name, BrandID = brand.BrandID }; prod.Save();
                var ver = new Calletor.ProdVersion { ProdVersionCode = code, ProdVersionName = name, ProductID = prod.ProductID, BrandID = brand.BrandID }; ver.Save();
                // The commercial log ties advertiser, brand and version together. Choosing the
                // advertiser below depends on that row to reach this version.
                new Calletor.CommercialLog { AdvertiserID = adv.AdvertiserID, BrandID = brand.BrandID, ProdVersionID = ver.ProdVersionID }.Save();

                var page = site.Get("/admin/media-mgmt-addedit.aspx");
                page = site.PostBack(page, "target:" + Site.FieldName(page.Html, "lstAdvertiser"), ("lstAdvertiser", adv.AdvertiserID.ToString()));
                // The upload sends one file part for flVideo: a file named clip.mp4 holding three
                // bytes, with no other form fields.
                page = site.PostBack(page, "btnUpload", null, new[] { ("flVideo", "clip.mp4", new byte[] { 1, 2, 3 }) });
                Assert.Contains("Full sized video uploaded successfully", page.Html);
                // The version is reloaded because the page sets FullVideo and FullVideoFile in the
                // database, not on this object.
                ver = new Calletor.ProdVersion(ver.ProdVersionID);
                // Five levels up from the test's base directory, then src/CytaRen/videos, a folder
                // named after the version code, and the stored file name.
                string file = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../src/CytaRen/videos", code.ToString(), ver.FullVideoFile));
                Assert.True(ver.FullVideo && File.Exists(file));

                page = site.Get("/admin/data-mgmt-product.aspx");
                page = site.PostBack(page, Target(page, name, "E"));
                // lnkDelFull is reached by first opening the product's row with its "E" link.
                page = site.PostBack(page, Link(page.Html, "lnkDelFull"));
                Assert.Equal(System.Net.HttpStatusCode.OK, page.Status);
                // Both the flag on a freshly loaded version and the file on disk must be cleared.
                Assert.False(new Calletor.ProdVersion(ver.ProdVersionID).FullVideo || File.Exists(file));
            }
        }
    }
}
