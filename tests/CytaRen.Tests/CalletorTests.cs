using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.SessionState;
using Calletor;
using CytaRen.Common;
using Xunit;

namespace CytaRen.Tests
{
    /// <summary>The data classes through the code that uses them: Country's own SQL, RfController, the cart.</summary>
    public class CalletorTests
    {
        [Fact]
        public void CountryMediaMapIsReplacedReadAndDeletedThroughBracketedSql()
        {
            Country.SaveMediaTypeMap(218, new[] { 1, 6 });
            Country.SaveMediaTypeMap(218, new[] { 3, 6 });
            Assert.Equal(new[] { "Radio", "Press" }, Country.GetMediaTypeCollection(218).Select(m => m.MediaTypeName).ToArray());
            Country.DeleteMediaTypeMap(218);
            Assert.Empty(new Country(218).CountryMedia());
        }

        [Fact]
        public void AddOrUpdateKeepsOneRowPerCodeAndRenamesIt()
        {
            int code = new Random().Next(1, int.MaxValue);
            RfController.AddOrUpdateVisibility(new Visibility { VisibilityCode = code, VisibilityName = "a" });
            RfController.AddOrUpdateVisibility(new Visibility { VisibilityCode = code, VisibilityName = "b" });
            Assert.Equal(new[] { "b" }, new VisibilityCollection().Where("VisibilityCode", code).Load().Select(v => v.VisibilityName).ToArray());
        }

        [Fact]
        public void CheckoutSavesOrderAndItemsAndTakesTheCreditsOrRefusesWithoutThem()
        {
            var co = new Company { CompanyName = "C" + Guid.NewGuid(), Credits = 100 };
            co.Save();
            var user = new SiteUser { UserID = Guid.NewGuid(), UserName = co.CompanyName, CompanyCode = co.CompanyCode };
            user.Save();
            // A context outside a hosted site puts System.Web's configuration in place, which cannot read App.config: keep the one we had.
            var cfg = typeof(System.Configuration.ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            object app = cfg.GetValue(null);
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(TextWriter.Null));
            cfg.SetValue(null, app);
            SessionStateUtility.AddHttpSessionStateToContext(HttpContext.Current, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current.Session["UserID"] = user.SiteUserID;
            string msg;
            try
            {
                Cart.AddItem(Cart.CreateCartItem(1, 1, "v1", 1, "p", 30, null, null, false, false, null, null, null, null, null, "01/02/2020"));
                Cart.AddItem(Cart.CreateCartItem(1, 2, "v2", 1, "p", 20, null, null, false, false, null, null, null, null, null, "01/02/2020"));
                Assert.True(Cart.Checkout(out msg), msg);
                Order order = new OrderCollection().Where("SiteUserID", user.SiteUserID).Load().Single();
                Assert.Equal(50m, order.OrderTotal);
                Assert.Equal(2, new OrderDetailCollection().Where("OrderID", order.OrderID).Load().Count);
                Assert.Equal(50, new Company(co.CompanyCode).Credits);
                Assert.Empty(Cart.GetCart());

                Cart.AddItem(Cart.CreateCartItem(1, 3, "v3", 1, "p", 60, null, null, false, false, null, null, null, null, null, "01/02/2020"));
                Assert.False(Cart.Checkout(out msg));
                Assert.Single(new OrderCollection().Where("SiteUserID", user.SiteUserID).Load());
            }
            finally { HttpContext.Current = null; }
        }
    }
}
