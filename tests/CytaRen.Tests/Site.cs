using System;
using System.Net;
using System.Net.Http;

namespace CytaRen.Tests
{
    /// <summary>A browser-like client of the started site (start.sh): keeps cookies, follows redirects.</summary>
    public class Site : IDisposable
    {
        public static readonly string BaseUrl = Environment.GetEnvironmentVariable("CYTAREN_URL") ?? "http://127.0.0.1:8080/";
        public readonly CookieContainer Cookies = new CookieContainer();
        public readonly HttpClient Http;

        public Site()
        {
            Http = new HttpClient(new HttpClientHandler { CookieContainer = Cookies, AllowAutoRedirect = true }) { BaseAddress = new Uri(BaseUrl), Timeout = TimeSpan.FromMinutes(3) };
        }

        public HttpResponseMessage Get(string path) => Http.GetAsync(path).Result;

        public void Dispose() => Http.Dispose();
    }
}
