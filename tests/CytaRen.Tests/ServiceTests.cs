using System.Net.Http;
using System.Text;
using Xunit;

namespace CytaRen.Tests
{
    /// <summary>The Android web service.</summary>
    public class ServiceTests
    {
        /// <summary>
        /// Posts a SOAP 1.1 checkAdmin call and returns the raw response XML. It blocks on .Result,
        /// so a server that stalls holds the test for up to the client's three-minute timeout.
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
                // The result element is matched as plain text, so any change in how the server
                // writes checkAdminResult breaks both asserts, even if the answer is right.
                Assert.Contains("<checkAdminResult>1</checkAdminResult>", CheckAdmin(site, "Admin", "admin"));
                Assert.Contains("<checkAdminResult>0</checkAdminResult>", CheckAdmin(site, "admin", "secret"));
            }
        }
    }
}
