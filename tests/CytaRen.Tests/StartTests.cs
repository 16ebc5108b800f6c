using Xunit;

namespace CytaRen.Tests
{
    public class StartTests
    {
        [Fact]
        public void SiteAnswersThroughMono()
        {
            using (var site = new Site())
            {
                var r = site.Get("/");
                Assert.True(r.Headers.Contains("X-AspNet-Version"));
            }
        }
    }
}
