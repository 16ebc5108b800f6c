using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace CytaRen.Tests
{
    /// <summary>A page as the browser got it.</summary>
    public class WebPage
    {
        public HttpStatusCode Status;
        public Uri Url;
        public string Html;
        public byte[] Bytes;
        public string ContentType;
        public override string ToString() => Url + " " + Status;
    }

    /// <summary>A browser-like client of the started site (start.sh): keeps cookies, follows redirects,
    /// posts WebForms forms back with their hidden fields.</summary>
    public class Site : IDisposable
    {
        /// <summary>The site's folder (src/CytaRen), where pages read and write their files.</summary>
        public static readonly string Folder = System.IO.Path.GetFullPath(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../src/CytaRen"));
        public static readonly string BaseUrl = Environment.GetEnvironmentVariable("CYTAREN_URL") ?? "http://127.0.0.1:8080/";
        public static readonly string MailFolder = "/tmp/cytaren-mail";
        public readonly CookieContainer Cookies = new CookieContainer();
        public readonly HttpClient Http;

        public Site()
        {
            Http = new HttpClient(new HttpClientHandler { CookieContainer = Cookies, AllowAutoRedirect = true }) { BaseAddress = new Uri(BaseUrl), Timeout = TimeSpan.FromMinutes(3) };
        }

        public HttpResponseMessage Send(string path) => Http.GetAsync(path).Result;

        public WebPage Get(string path) => Read(Http.GetAsync(path).Result);

        static WebPage Read(HttpResponseMessage r)
        {
            var bytes = r.Content.ReadAsByteArrayAsync().Result;
            return new WebPage { Status = r.StatusCode, Url = r.RequestMessage.RequestUri, Bytes = bytes, ContentType = r.Content.Headers.ContentType?.MediaType, Html = System.Text.Encoding.UTF8.GetString(bytes) };
        }

        static string Attr(string tag, string name)
        {
            var m = Regex.Match(tag, "\\s" + name + "\\s*=\\s*(\"([^\"]*)\"|'([^']*)')", RegexOptions.IgnoreCase);
            return m.Success ? WebUtility.HtmlDecode(m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value) : null;
        }

        /// <summary>The fields a browser would send from the page's form, before the user changes any.</summary>
        public static List<KeyValuePair<string, string>> FormFields(string html)
        {
            var f = new List<KeyValuePair<string, string>>();
            foreach (Match m in Regex.Matches(html, "<input\\b[^>]*>", RegexOptions.IgnoreCase))
            {
                string tag = m.Value, name = Attr(tag, "name"), type = (Attr(tag, "type") ?? "text").ToLowerInvariant();
                if (name == null || type == "submit" || type == "button" || type == "image" || type == "file") continue;
                if ((type == "checkbox" || type == "radio") && !Regex.IsMatch(tag, "\\schecked", RegexOptions.IgnoreCase)) continue;
                f.Add(new KeyValuePair<string, string>(name, Attr(tag, "value") ?? (type == "checkbox" ? "on" : "")));
            }
            foreach (Match m in Regex.Matches(html, "<select\\b([^>]*)>(.*?)</select>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                string name = Attr(m.Groups[1].Value, "name");
                var opts = Regex.Matches(m.Groups[2].Value, "<option\\b([^>]*)>(.*?)</option>", RegexOptions.IgnoreCase | RegexOptions.Singleline).Cast<Match>().ToList();
                var sel = opts.FirstOrDefault(o => Regex.IsMatch(o.Groups[1].Value, "selected", RegexOptions.IgnoreCase)) ?? opts.FirstOrDefault();
                if (name != null && sel != null) f.Add(new KeyValuePair<string, string>(name, Attr(sel.Groups[1].Value, "value") ?? WebUtility.HtmlDecode(sel.Groups[2].Value)));
            }
            foreach (Match m in Regex.Matches(html, "<textarea\\b([^>]*)>(.*?)</textarea>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                string name = Attr(m.Groups[1].Value, "name");
                if (name != null) f.Add(new KeyValuePair<string, string>(name, WebUtility.HtmlDecode(m.Groups[2].Value)));
            }
            return f;
        }

        /// <summary>The UniqueID that the first __doPostBack link of the html whose target ends with "$id" posts, or null.</summary>
        public static string PostBackTarget(string html, string id)
        {
            var m = Regex.Match(html, @"__doPostBack\((?:'|&#39;)([^'&]*\$" + Regex.Escape(id) + ")(?:'|&#39;)");
            return m.Success ? m.Groups[1].Value : null;
        }

        /// <summary>The full name of the form field whose name is <paramref name="id"/> or ends with "$id".</summary>
        public static string FieldName(string html, string id)
        {
            foreach (Match m in Regex.Matches(html, "\\sname=\"([^\"]*)\""))
                if (m.Groups[1].Value == id || m.Groups[1].Value.EndsWith("$" + id)) return m.Groups[1].Value;
            throw new Exception("No field " + id + " on the page");
        }

        /// <summary>Posts the page's form back as a browser would: <paramref name="values"/> are (control id, value)
        /// pairs; a button id is sent as the clicked submit button, "target:ID" raises a LinkButton's __doPostBack
        /// and "arg" sets its argument; files are (control id, file name, bytes).</summary>
        public WebPage PostBack(WebPage page, string button, params (string id, string value)[] values) => PostBack(page, button, values, null);

        public WebPage PostBack(WebPage page, string button, (string id, string value)[] values, (string id, string file, byte[] data)[] files)
        {
            string html = page.Html;
            var fields = FormFields(html);
            void Set(string name, string value) { fields.RemoveAll(k => k.Key == name); if (value != null) fields.Add(new KeyValuePair<string, string>(name, value)); }
            foreach (var (id, value) in values ?? new (string, string)[0])
            {
                if (id == "arg") Set("__EVENTARGUMENT", value);
                else Set(FieldName(html, id), value);
            }
            if (button != null)
            {
                if (button.StartsWith("target:")) Set("__EVENTTARGET", button.Substring(7));
                else
                {
                    string name = FieldName(html, button);
                    var tag = Regex.Match(html, "<input\\b[^>]*name=\"" + Regex.Escape(name) + "\"[^>]*>").Value;
                    if ((Attr(tag, "type") ?? "").ToLowerInvariant() == "image") { Set(name + ".x", "1"); Set(name + ".y", "1"); }
                    else Set(name, Attr(tag, "value") ?? "");
                }
            }
            string action = Attr(Regex.Match(html, "<form\\b[^>]*>", RegexOptions.IgnoreCase).Value, "action") ?? page.Url.PathAndQuery;
            var target = new Uri(page.Url, action);
            HttpContent content;
            if (files == null) content = new FormUrlEncodedContent(fields);
            else
            {
                var mp = new MultipartFormDataContent();
                foreach (var kv in fields) mp.Add(new StringContent(kv.Value), "\"" + kv.Key + "\"");
                foreach (var (id, file, data) in files) mp.Add(new ByteArrayContent(data), "\"" + FieldName(html, id) + "\"", "\"" + file + "\"");
                content = mp;
            }
            return Read(Http.PostAsync(target, content).Result);
        }

        /// <summary>Registers an account through /register.aspx as a visitor would.</summary>
        public WebPage Register(string screenName, string password, string email, string role)
        {
            var page = Get("register.aspx?type=3");
            return PostBack(page, "btnSave", ("tbScreenName", screenName), ("tbPassword", password), ("tbEmail", email), ("lstRole", role));
        }

        /// <summary>Logs in through /login.aspx; returnUrl as the site would carry it.</summary>
        public WebPage Login(string userName, string password, string returnUrl = null)
        {
            var page = Get("login.aspx" + (returnUrl == null ? "" : "?ReturnUrl=" + Uri.EscapeDataString(returnUrl)));
            return PostBack(page, "LoginButton", ("UserName", userName), ("Password", password));
        }

        /// <summary>Registers a new account with the role, puts it in the company (the register page sets none;
        /// see README: how the first admin comes to be), and logs in for returnUrl. Returns the user name.</summary>
        public string LoginAsNew(string role, int companyCode, string returnUrl)
        {
            string name = Unique(role.Replace(" ", ""));
            Register(name, "secret1", name + "@example.com", role);
            var user = new Calletor.SiteUser("UserName", name);
            user.CompanyCode = companyCode;
            user.Save();
            Login(name, "secret1", returnUrl);
            return name;
        }

        public static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 8);

        public void Dispose() => Http.Dispose();
    }
}
