/*
 * Calls the Android SOAP service's checkAdmin over the site's HttpClient and checks that it
 * answers 1 only for an admin account with its exact password.
 */
using System.Net.Http;
using System.Text;
using Xunit;

namespace CytaRen.Tests
{
    /// <summary>The Android web service.</summary>
    public class ServiceTests
    {
        /// <summary>
        /// Builds the SOAP envelope by string concatenation, blocks on both async calls and returns
        /// the raw response XML for the test to search.
        /// </summary>
        static string CheckAdmin(Site site, string user, string password) =>
            site.Http.PostAsync("WebServicesForAndroid/WebService1.asmx", new StringContent("<?xml version=\"1.0\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + "<checkAdmin xmlns=\"http://ws.example/\"><username>" + user + "</username><password>" + password + "</password></checkAdmin></soap:Body></soap:Envelope>", Encoding.UTF8, "text/xml"))
                .Result.Content.ReadAsStringAsync().Result;

        [Fact]
        public void CheckAdminAnswersOneForAdminOnly()
        {
            using (var site = new Site())
            {
                // Unique names keep each run from meeting accounts left by earlier runs.
                string admin = Site.Unique("admin"), user = Site.Unique("user");
                site.Register(admin, "secret1", admin + "@example.com", "admin");
                site.Register(user, "secret1", user + "@example.com", "user");
                // An admin with its own password is the only case answering 1.
                Assert.Contains("<checkAdminResult>1</checkAdminResult>", CheckAdmin(site, admin, "secret1"));
                // The password is the account's own, in its own case; a user account is no admin.
                foreach (var (name, password) in new[] { (admin, "SECRET1"), ("admin", "admin"), (user, "secret1") })
                    Assert.Contains("<checkAdminResult>0</checkAdminResult>", CheckAdmin(site, name, password));
            }
        }
    }
}
