/*
 * Runs end-to-end buying tests through a Site session. The session posts back report pages to add
 * media to the cart, checks out, and the tests then read the saved Order and OrderDetail rows and
 * the orders page, single downloads and the order zip. Shop.NewCompany saves an active company
 * with a given credit balance. The video test writes its own media and thumbnail files under the
 * site folder and deletes them in a finally block. It also opens a second session to check what a
 * visitor and a different user get for the first user's order.
 */
using System;
using System.IO;
using System.Linq;
using Calletor;
using Xunit;

namespace CytaRen.Tests
{
    /// <summary>Helpers of the buying and company tests.</summary>
    static class Shop
    {
        /// <summary>
        /// Saves the company before returning it so that it has a CompanyCode. Its name comes from
        /// Site.Unique with the "co" prefix, and categories are unlimited.
        /// </summary>
        public static Company NewCompany(int credits)
        {
            var c = new Company { CompanyName = Site.Unique("co"), Credits = credits, UnlimitedCategories = true, Active = true };
            c.Save();
            return c;
        }
    }

    /// <summary>Buying: the cart, its checkout and the orders; the media viewers and downloads.</summary>
    public class CartTests
    {
        [Fact]
        public void CheckoutCreatesTheOrderAndShowsItInOrders()
        {
            // The TV chain and its commercials for the test day are created before the session
            // opens, so the report search has a row to add.
            DateTime day = ReportData.Day();
            var tv = ReportData.NewChain(1, "TVCR", "videos");
            ReportData.Commercials(tv, day, 1);
            using (var site = new Site())
            {
                var co = ReportData.LoginWithModules(site, "/users/report-all-filter.aspx", 1);
                // Credits are switched from unlimited to a balance of 100, so checkout must
                // deduct. An order total of 30 leaves 70, as asserted below.
                co.UnlimitedCredits = false; co.Credits = 100; co.Save();
                // The cart and the order line name the product as "P" followed by the chain's tag.
                string product = "P" + tv.Tag;
                // Adds to the cart from the all-media report as a user does.
                var page = site.Get("users/report-all-filter.aspx");
                // Both calendars pick the same day, so the search covers that one day only.
                page = ReportData.PickDay(site, page, "calS", day);
                page = ReportData.PickDay(site, page, "calE", day);
                page = site.PostBack(page, "btnSearch", ("lstAdvertiser", tv.AdvertiserName));
                // A "target:" postback fires the control whose postback target ReportData.Target
                // reads from the current page.
                page = site.PostBack(page, "target:" + ReportData.Target(page, "btnMediaTypeName"));
                Assert.Contains("added to your cart", site.PostBack(page, "target:" + ReportData.Target(page, "btnAdd2Cart")).Html);

                var cart = site.Get("users/UserCart.aspx");
                Assert.Contains(product, cart.Html);
                Assert.Contains("orders.aspx", site.PostBack(cart, "target:" + ReportData.Target(cart, "lnkCheckout")).Html);

                // Single() fails the test unless exactly one order exists for this company and
                // exactly one line exists for that order, so a doubled checkout would show up
                // here.
                Order order = new OrderCollection().Where("CompanyCode", co.CompanyCode).Load().Single();
                OrderDetail line = new OrderDetailCollection().Where("OrderID", order.OrderID).Load().Single();
                // One array comparison checks the total of 30, the product name and the remaining
                // credits of 100 − 30 = 70. Credits are reloaded from the database rather than
                // read from co.
                Assert.Equal(new object[] { 30m, product, 70 }, new object[] { order.OrderTotal, line.ProductName, new Company(co.CompanyCode).Credits });

                var orders = site.Get("users/orders.aspx");
                Assert.Contains("<td>" + order.OrderID + "</td>", orders.Html);
                // Posting the "E" target expands the order so that its lines and the TV download
                // link appear; "&amp;" is the HTML-encoded ampersand in that link.
                orders = site.PostBack(orders, "target:" + ReportData.Target(orders, "E"));
                Assert.Contains(product, orders.Html);
                Assert.Contains("Download.aspx?type=TV&amp;odid=" + line.OrderDetailID, orders.Html);
            }
        }

        [Fact]
        public void InternetRowOfTheAllMediaReportGoesIntoTheCart()
        {
            using (var site = new Site())
            {
                var (web, page) = ReportData.AllMediaInternetDetail(site, ReportData.Day());
                Assert.Contains("added to your cart", site.PostBack(page, "target:" + ReportData.Target(page, "btnAdd2Cart")).Html);
                var cart = site.Get("users/UserCart.aspx");
                Assert.Contains("P" + web.Tag, cart.Html);

                // Bought, the line downloads the file from the month folder, alone and in the order's zip.
                site.PostBack(cart, "target:" + ReportData.Target(cart, "lnkCheckout"));
                // The line is found by the item's ProdVersionID, and Single() requires exactly one
                // such line.
                OrderDetail line = new OrderDetailCollection().Where("ProdVersionID", web.ProdVersionID).Load().Single();
                // The Internet download returns the stored file's content, expected to be "media "
                // followed by the tag.
                Assert.Equal("media " + web.Tag, site.Get("SiteFiles/Download.aspx?type=Internet&odid=" + line.OrderDetailID).Html);
                var orders = site.Get("users/orders.aspx");
                var zip = site.PostBack(orders, "target:" + ReportData.Target(orders, "btnselectButton"));
                // The zip from btnselectButton must hold exactly one entry, named from the order
                // id, "_Order/" and the file name, for example 42_Order/clip.mp4 for order 42.
                using (var z = Ionic.Zip.ZipFile.Read(new MemoryStream(zip.Bytes)))
                    Assert.Equal(line.OrderID + "_Order/" + web.File, z.Entries.Single().FileName);
            }
        }

        [Fact]
        public void ViewerShowsABoughtVideoAndDownloadServesIt()
        {
            // The video name comes from Site.Unique. Its thumbnail path is the video path with
            // ".JPG" appended and is filled by copying the default template image.
            string file = Site.Unique("v") + ".flv", path = Path.Combine(Site.Folder, "videos", file), picture = path + ".JPG";
            var pv = new ProdVersion { ProdVersionCode = 1, ProdVersionName = file, FullVideo = true, FullVideoFile = file, MediaType = "TV" };
            pv.Save();
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, new byte[] { 1, 2, 3 });
            File.Copy(Path.Combine(Site.Folder, "images", "templates", "_DEFAULT_1.JPG"), picture);
            try
            {
                using (var site = new Site())
                using (var other = new Site())
                {
                    // The order and its line are saved directly for a new user rather than through
                    // the cart, so only the viewer and download pages are exercised.
                    var order = new Order { SiteUserID = new SiteUser("UserName", site.LoginAsNew("user", 1, "/users/orders.aspx")).SiteUserID, DateAdded = DateTime.Now, DateModified = DateTime.Now };
                    order.Save();
                    var od = new OrderDetail { OrderID = order.OrderID, ProdVersionID = pv.ProdVersionID, MediaTypeCode = 1, FullVideoFile = file };
                    od.Save();
                    string video = "SiteFiles/Video.aspx?t=f&pvid=" + pv.ProdVersionID + "&odid=" + od.OrderDetailID, download = "SiteFiles/Download.aspx?type=tv&odid=" + od.OrderDetailID;
                    // The owner's player page refers to the video under ../videos, and the
                    // download returns the three bytes written above.
                    Assert.Contains("../videos/" + file, site.Get(video).Html);
                    Assert.Equal(new byte[] { 1, 2, 3 }, site.Get(download).Bytes);
                    // A thumbnail of an image under images comes back as a bitmap whose body
                    // starts with "BM".
                    Assert.StartsWith("BM", site.Get("get-thumb.aspx?f=images/templates/_DEFAULT_1.JPG&w=70").Html);
                    // A visitor and another user get neither; the thumbnail page reads images only.
                    Assert.NotEqual(new byte[] { 1, 2, 3 }, other.Get(download).Bytes);
                    other.LoginAsNew("user", 1, "/users/orders.aspx");
                    // The second user, logged in, is shown the permission message on the viewer
                    // page instead of the video.
                    Assert.Contains("You dont have permissions", other.Get(video).Html);
                    Assert.NotEqual(new byte[] { 1, 2, 3 }, other.Get(download).Bytes);
                    Assert.Empty(other.Get("get-thumb.aspx?f=videos/" + file + ".JPG").Bytes);
                }
            }
            finally { File.Delete(path); File.Delete(picture); }
        }
    }
}
