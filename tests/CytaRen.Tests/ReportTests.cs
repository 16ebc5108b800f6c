/*
 * Drives the site's report pages end to end. ReportData saves lookup chains and log rows through
 * Calletor's entity classes, writes each version's media file, and logs in a fresh company. The
 * tests then replay the filter pages' postbacks and check the report HTML, grid paging, Excel
 * exports, zips and a PDF. Each test opens its own Site and works on a random day with unique
 * tags, so its rows can be told apart by name. A filter flow loads the filter page, posts back
 * list choices and the start and end days, posts a search button, and then drills, pages or
 * exports from the result page.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Calletor;
using Xunit;

namespace CytaRen.Tests
{
    /// <summary>Monitoring rows for the report tests, inserted through Calletor's classes: one chain of lookups
    /// (medium, sector .. version) per medium, on a day of its own.</summary>
    public static class ReportData
    {
        /// <summary>
        /// One shared generator. Code gives values from 1000000 up to 1999999999, and Day gives a
        /// day up to 4999 days after a fixed base, so codes and days vary between runs.
        /// </summary>
        static readonly Random R = new Random();
        public static int Code() => R.Next(1000000, 2000000000);
        public static DateTime Day() => new DateTime(2031, 1, 1).AddDays(R.Next(5000));

        /// <summary>A company that sees every category and has the modules; a new user of it is logged in.</summary>
        public static Company LoginWithModules(Site site, string returnUrl, params int[] modules)
        {
            // CompanyCode is read from the company after Save, then given to each module row and
            // to the login, so the company must be saved first.
            var c = new Company { CompanyName = Site.Unique("Co"), Active = true, UnlimitedCategories = true, UnlimitedCredits = true };
            c.Save();
            foreach (int m in modules) new CompanyModule { CompanyCode = c.CompanyCode, ModuleID = m }.Save();
            site.LoginAsNew("user", c.CompanyCode, returnUrl);
            return c;
        }

        /// <summary>
        /// Ids and names of one medium's saved lookup chain, kept so tests can build log rows, post
        /// filter values and search the output. Tag is the unique suffix behind every name the
        /// chain creates.
        /// </summary>
        public class Chain
        {
            public int MediaCode, MediaType, SectorID, SubSectorID, CategoryID, AdvertiserID, AgencyID, BrandID, ProductID, ProdVersionID;
            public string Tag, MediaName, CategoryName, AdvertiserName, File;
        }

        /// <summary>New lookups for a medium of the media type; the version's file is written into the site's folder.</summary>
        public static Chain NewChain(int mediaType, string mt, string folder, Chain like = null)
        {
            var c = new Chain { Tag = Site.Unique(""), MediaType = mediaType };
            // tv holds for every media type except 6, which is flagged Pr instead; od holds only
            // for 7. These flags go on the sector, subsector, category, advertiser and agency made
            // here.
            bool tv = mediaType != 6, od = mediaType == 7;
            var m = new Medium { MediaCode = Code(), MediaName = "M" + c.Tag, MediaTypeCode = mediaType }; m.Save();
            c.MediaCode = m.MediaCode; c.MediaName = m.MediaName;
            // With like, the sector, subsector and category are reused, so both chains fall under
            // one category and reports filtered by it see both. The medium, advertiser, agency,
            // brand, product and version are still new.
            if (like != null) { c.SectorID = like.SectorID; c.SubSectorID = like.SubSectorID; c.CategoryID = like.CategoryID; c.CategoryName = like.CategoryName; }
            else
            {
                var s = new Sector { SectorCode = Code(), SectorName = "S" + c.Tag, MediaType = mt, Tv = tv, Pr = !tv, Od = od }; s.Save();
                var ss = new SubSector { SubSectorCode = Code(), SubSectorName = "SS" + c.Tag, SectorID = s.SectorID, MediaType = mt, Tv = tv, Pr = !tv, Od = od }; ss.Save();
                var ca = new Category { CategoryCode = Code(), CategoryName = "C" + c.Tag, SubSectorID = ss.SubSectorID, MediaType = mt, Tv = tv, Pr = !tv, Od = od }; ca.Save();
                c.SectorID = s.SectorID; c.SubSectorID = ss.SubSectorID; c.CategoryID = ca.CategoryID; c.CategoryName = ca.CategoryName;
            }
            var a = new Advertiser { AdvertiserCode = Code(), AdvertiserName = "A" + c.Tag, MediaType = mt, Tv = tv, Pr = !tv, Od = od }; a.Save();
            var ag = new Agency { AgencyCode = Code(), AgencyName = "G" + c.Tag, MediaType = mt, Tv = tv, Pr = !tv, Od = od }; ag.Save();
            var b = new Brand { BrandCode = Code(), BrandName = "B" + c.Tag, MediaType = mt }; b.Save();
            var p = new Product { ProductCode = Code(), ProductName = "P" + c.Tag, BrandID = b.BrandID, MediaType = mt }; p.Save();
            // Type 6 gets a .jpg and any other type a .flv. The version stores the name as its
            // press file for 6, its internet file for 9, and in both video fields otherwise.
            c.File = "f" + c.Tag + (mediaType == 6 ? ".jpg" : ".flv");
            var v = new ProdVersion { ProdVersionCode = Code(), ProdVersionName = "V" + c.Tag, BrandID = b.BrandID, ProductID = p.ProductID, MediaType = mt, PricePerSecond = 1, Duration = 30 };
            if (mediaType == 6) v.PressFile = c.File; else if (mediaType == 9) v.InternetFile = c.File; else { v.ShortVideoFile = c.File; v.FullVideoFile = c.File; }
            v.Save();
            // CreateDirectory does nothing when the folder already exists. The written file holds
            // only a short text marker, which is enough for the zip export to find and pack it.
            Directory.CreateDirectory(SiteFolder(folder));
            File.WriteAllText(Path.Combine(SiteFolder(folder), c.File), "media " + c.Tag);
            c.AdvertiserID = a.AdvertiserID; c.AdvertiserName = a.AdvertiserName; c.AgencyID = ag.AgencyID; c.BrandID = b.BrandID; c.ProductID = p.ProductID; c.ProdVersionID = v.ProdVersionID;
            return c;
        }

        /// <summary>
        /// Folder is resolved under the site's own folder, where the site reads media files from.
        /// </summary>
        public static string SiteFolder(string folder) => Path.Combine(Site.Folder, folder);

        /// <summary>n TV/radio/cable insertions of the chain on the day.</summary>
        public static void Commercials(Chain c, DateTime day, int n, decimal cost = 100)
        {
            // Every row has Duration 30 and the given cost, so n rows total n × cost; 12 rows at
            // the default 100 give the 1,200.00 the competition check expects. Start and end times
            // shift by i so the rows differ.
            for (int i = 0; i < n; i++)
                new CommercialLog { RFDate = day, MediaCode = c.MediaCode, TimeStart = 80000 + i, TimeEnd = 80030 + i, Duration = 30, RealCost = cost, PositionInBreak = 1,
                    SectorID = c.SectorID, SubSectorID = c.SubSectorID, CategoryID = c.CategoryID, AdvertiserID = c.AdvertiserID, AgencyID = c.AgencyID,
                    BrandID = c.BrandID, ProductID = c.ProductID, ProdVersionID = c.ProdVersionID }.Save();
        }

        /// <summary>
        /// Same as Commercials for press, with a default cost of 50 per row and no times.
        /// </summary>
        public static void Press(Chain c, DateTime day, int n, decimal cost = 50)
        {
            for (int i = 0; i < n; i++)
                new PressLog { RFDate = day, MediaCode = c.MediaCode, RealCost = cost, PageNumber = 1, SectorID = c.SectorID, SubSectorID = c.SubSectorID,
                    CategoryID = c.CategoryID, AdvertiserID = c.AdvertiserID, AgencyID = c.AgencyID, BrandID = c.BrandID, ProductID = c.ProductID, ProdVersionID = c.ProdVersionID }.Save();
        }

        /// <summary>
        /// One row per call at a fixed cost of 40.
        /// </summary>
        public static void Internet(Chain c, DateTime day) =>
            new InternetLog { RFDate = day, MediaCode = c.MediaCode, RealCost = 40, PageNumber = 1, SectorID = c.SectorID, SubSectorID = c.SubSectorID,
                CategoryID = c.CategoryID, AdvertiserID = c.AdvertiserID, AgencyID = c.AgencyID, BrandID = c.BrandID, ProductID = c.ProductID, ProdVersionID = c.ProdVersionID }.Save();

        /// <summary>
        /// One row per call at a fixed cost of 70; the map report places it by LatLong.
        /// </summary>
        public static void Outdoor(Chain c, DateTime day) =>
            new OutdoorLog { RFDate = day, MediaCode = c.MediaCode, RealCost = 70, LatLong = "183000/695500", SectorID = c.SectorID, SubSectorID = c.SubSectorID,
                CategoryID = c.CategoryID, AdvertiserID = c.AdvertiserID, AgencyID = c.AgencyID, BrandID = c.BrandID, ProductID = c.ProductID, ProdVersionID = c.ProdVersionID }.Save();

        /// <summary>An internet row of the day, whose file stands in that month's folder, shown in the all-media report's
        /// Internet detail: the filter chooses its category and "download all", and the summary drills into Internet.</summary>
        public static (Chain, WebPage) AllMediaInternetDetail(Site site, DateTime day)
        {
            // The month name is formatted with the invariant culture, so the folder name does not
            // depend on the machine's culture.
            var web = NewChain(9, "IN", "internet/" + day.ToString("MMMM", System.Globalization.CultureInfo.InvariantCulture));
            Internet(web, day);
            LoginWithModules(site, "/users/report-all-filter.aspx", 9);
            var page = site.Get("users/report-all-filter.aspx");
            // The category list posts back on its own; Site.FieldName gives its form name, which
            // is used as the event target.
            page = site.PostBack(page, "target:" + Site.FieldName(page.Html, "lstCategory"), ("lstCategory", web.CategoryName));
            page = PickDay(site, page, "calS", day);
            page = PickDay(site, page, "calE", day);
            page = site.PostBack(page, "btnSearch", ("chkDownload", "on"));
            // btnMediaTypeName is the summary's drill-down link. Its postback returns the Internet
            // detail page, which is paired with the chain.
            return (web, site.PostBack(page, "target:" + Target(page, "btnMediaTypeName")));
        }

        /// <summary>Picks the day on a RadCalendar (its postback argument counts days from 1 Jan 2000).</summary>
        public static WebPage PickDay(Site site, WebPage page, string calendarId, DateTime day) =>
            site.PostBack(page, "target:" + Target(page, calendarId), ("arg", (day - new DateTime(2000, 1, 1)).Days.ToString()));

        /// <summary>The UniqueID of the control whose __doPostBack target ends with id.</summary>
        public static string Target(WebPage page, string id) => Site.PostBackTarget(page.Html, id) ?? throw new Exception("No postback target " + id);

        /// <summary>How many data rows of the export (header row found by the column name) hold the value in that column.</summary>
        public static int ExcelRows(WebPage xlsx, string column, string value)
        {
            // The export's bytes are opened in memory as a workbook.
            using (var pck = new OfficeOpenXml.ExcelPackage(new MemoryStream(xlsx.Bytes)))
            {
                var ws = pck.Workbook.Worksheets[1];
                // Last takes the bottom-most cell with the column text as the header, and throws
                // if no cell has it.
                var cell = ws.Cells.Last(c => c.Text == column);
                // Example: header on row 9 and last used row 21 gives Range(10, 12), rows 10–21;
                // cells in the header's column equal to value are counted.
                return Enumerable.Range(cell.Start.Row + 1, ws.Dimension.End.Row - cell.Start.Row).Count(r => ws.Cells[r, cell.Start.Column].Text == value);
            }
        }

        /// <summary>The cell of the export in the named column, on the row whose first cell is key.</summary>
        public static string ExcelCell(WebPage xlsx, string column, string key)
        {
            using (var pck = new OfficeOpenXml.ExcelPackage(new MemoryStream(xlsx.Bytes)))
            {
                var ws = pck.Workbook.Worksheets[1];
                // The first cell with the column text gives the column; the key is searched only
                // in column 1. First throws if either is missing.
                var cell = ws.Cells.First(c => c.Text == column);
                // Example: key in A11 and the column title in E9 returns the text of E11.
                return ws.Cells[ws.Cells.First(c => c.Start.Column == 1 && c.Text == key).Start.Row, cell.Start.Column].Text;
            }
        }

        /// <summary>
        /// Counts text only as an element's whole content between '&gt;' and '&lt;'; Regex.Escape
        /// makes characters such as '&amp;' or '.' in names match literally.
        /// </summary>
        public static int Rows(WebPage page, string text) => Regex.Matches(page.Html, ">" + Regex.Escape(text) + "<").Count;
    }

    /// <summary>
    /// Each test owns its Site, disposed at the end, and inserts its own rows, so no shared setup
    /// is needed.
    /// </summary>
    public class ReportTests
    {
        /// <summary>All media: the filter's dates, advertiser and category reach report-all; the summary counts per
        /// media type, the TV detail pages, the Excel export holds the rows and the zip the category's files.</summary>
        [Fact]
        public void AllMediaReportFiltersPagesExportsAndZips()
        {
            using (var site = new Site())
            {
                DateTime day = ReportData.Day();
                var tv = ReportData.NewChain(1, "TVCR", "videos");
                var category = new Category(tv.CategoryID);
                // The category name is given an '&', which has to survive the filter postback, the
                // HTML checks and the zip's folder path. The chain's copy is updated too, and pr
                // and other below share this category.
                category.CategoryName = tv.CategoryName = "C&" + tv.Tag;
                category.Save();
                var pr = ReportData.NewChain(6, "PR", "press", tv);
                var other = ReportData.NewChain(1, "TVCR", "videos", tv);
                ReportData.Commercials(tv, day, 12);
                // This row falls five days after the chosen range and must not be counted.
                ReportData.Commercials(tv, day.AddDays(5), 1);
                // other shares the category but has its own advertiser, so the advertiser filter
                // must leave its row out of the detail.
                ReportData.Commercials(other, day, 1);
                // The press row is saved with tv's advertiser, so it passes the same advertiser
                // filter and gives the press count of 1.
                pr.AdvertiserID = tv.AdvertiserID;
                ReportData.Press(pr, day, 1);
                ReportData.LoginWithModules(site, "/users/report-all-filter.aspx", 1, 3, 5, 6, 9);

                // The category is chosen by its own postback while Sector stays "- ALL -", as a user does.
                var page = site.Get("users/report-all-filter.aspx");
                page = site.PostBack(page, "target:" + Site.FieldName(page.Html, "lstCategory"), ("lstCategory", tv.CategoryName));
                page = ReportData.PickDay(site, page, "calS", day);
                page = ReportData.PickDay(site, page, "calE", day);
                page = site.PostBack(page, "btnSearch", ("lstAdvertiser", tv.AdvertiserName), ("chkDownload", "on"));
                Assert.Contains("report-all.aspx", page.Url.ToString());
                // 12 TV insertions in range, and 1 press row checked on the next line.
                Assert.Contains(">12<", page.Html);
                Assert.Contains(">1<", page.Html);

                page = site.PostBack(page, "target:" + ReportData.Target(page, "btnMediaTypeName"));
                // The grid shows 10 rows per page, so the 12 rows split into 10 on page 1 and 2 on
                // page 2.
                Assert.Equal(10, ReportData.Rows(page, tv.AdvertiserName));
                Assert.Equal(0, ReportData.Rows(page, other.AdvertiserName));
                // radGrid$M targets the grid's pager and Page$2 asks for the second page. page
                // still holds the first page for the postbacks below.
                var next = site.PostBack(page, "target:" + ReportData.Target(page, "radGrid$M"), ("arg", "Page$2"));
                Assert.Equal(2, ReportData.Rows(next, tv.AdvertiserName));

                // The group-by-advertiser link shows the grouping key with tv's advertiser.
                Assert.Contains("AdvertiserName: " + tv.AdvertiserName, site.PostBack(page, "target:" + ReportData.Target(page, "lnkGrp_Adv")).Html);
                Assert.Contains("added to your cart", site.PostBack(page, "target:" + ReportData.Target(page, "btnAdd2Cart")).Html);

                // Export is posted from the first detail page, yet it holds all rows, not just one
                // page.
                var xlsx = site.PostBack(page, "btnExport");
                using (var pck = new OfficeOpenXml.ExcelPackage(new MemoryStream(xlsx.Bytes)))
                {
                    var ws = pck.Workbook.Worksheets[1];
                    // Header row 9 is searched for the AdvertiserName title; data starts on row
                    // 10.
                    int col = Enumerable.Range(1, ws.Dimension.End.Column).First(i => ws.Cells[9, i].Text == "AdvertiserName");
                    var advs = Enumerable.Range(10, ws.Dimension.End.Row - 9).Select(r => ws.Cells[r, col].Text).ToList();
                    // Exactly 12 rows, all tv's: the out-of-range row, other's row and the press
                    // row that shares tv's advertiser are all absent.
                    Assert.Equal(Enumerable.Repeat(tv.AdvertiserName, 12), advs);
                }

                // The zip holds both TV files of the category, other's included although the
                // advertiser filter dropped its rows, and no press file.
                var zip = site.PostBack(page, "btnDownloadAll");
                using (var z = Ionic.Zip.ZipFile.Read(new MemoryStream(zip.Bytes)))
                    Assert.Equal(new[] { tv.CategoryName + "/" + tv.File, tv.CategoryName + "/" + other.File }.OrderBy(x => x), z.Entries.Select(e => e.FileName).OrderBy(x => x));

                // The same filter, as a competition report of the category's brand: investment and insertions per media, chart, Excel.
                page = site.Get("users/report-all-filter.aspx");
                page = ReportData.PickDay(site, page, "calS", day);
                page = ReportData.PickDay(site, page, "calE", day);
                // Media type 1, the type tv's chain was saved with, is chosen before the category
                // posts back.
                page = site.PostBack(page, "target:" + Site.FieldName(page.Html, "lstMediaType"), ("lstMediaType", "1"));
                page = site.PostBack(page, "target:" + Site.FieldName(page.Html, "lstCategory"), ("lstCategory", tv.CategoryName));
                // The competition brands are a checkbox list. The regex collects each checkbox's
                // label in page order, FindIndex finds tv's brand among them, and the form field
                // name is built from that index.
                string brand = Site.FieldName(page.Html, "chkLstCompetition$" + Regex.Matches(page.Html, @"chkLstCompetition_\d+""[^>]*>\s*<label[^>]*>([^<]*)<").Cast<Match>().ToList().FindIndex(m => m.Groups[1].Value == "B" + tv.Tag));
                page = site.PostBack(page, "btnSearch", (brand, "B" + tv.Tag));
                Assert.Contains("report-competition.aspx", page.Url.ToString());
                // 12 insertions × 100 = 1,200.00 TV investment; pr's brand has no TV rows and must
                // not appear.
                Assert.Contains(">1,200.00<", page.Html);
                Assert.Contains(">12<", page.Html);
                Assert.Equal(0, ReportData.Rows(page, "B" + pr.Tag));
                // The export's row keyed by tv's brand holds the same 1200 under
                // TelevisionInvestment.
                Assert.Equal(1200, double.Parse(ReportData.ExcelCell(site.PostBack(page, "btnExport"), "TelevisionInvestment", "B" + tv.Tag)));
            }
        }
        /// <summary>The all-media zip of a category takes an internet row's file from the month folder of its day.</summary>
        [Fact]
        public void AllMediaZipOfTheCategoryHoldsTheInternetFile()
        {
            using (var site = new Site())
            {
                // AllMediaInternetDetail returns the Internet detail page, from which the zip is
                // posted.
                var (web, page) = ReportData.AllMediaInternetDetail(site, ReportData.Day());
                // Single asserts exactly one entry: the internet file under its category's folder.
                using (var z = Ionic.Zip.ZipFile.Read(new MemoryStream(site.PostBack(page, "btnDownloadAll").Bytes)))
                    Assert.Equal(web.CategoryName + "/" + web.File, z.Entries.Single().FileName);
            }
        }

            /// <summary>TV/radio/cable and press share one code path (filter by ids → summary → paged detail → Excel); the TV
        /// filter starts on TV and takes the chosen medium, the press one is switched to Press and takes all its media.</summary>
        [Fact]
        public void TvcrAndPressReportsShowOnlyTheChosenRows()
        {
            using (var site = new Site())
            {
                DateTime day = ReportData.Day();
                var tv = ReportData.NewChain(1, "TVCR", "videos");
                var pr = ReportData.NewChain(6, "PR", "press");
                ReportData.Commercials(tv, day, 11);
                // The next-day commercial lies outside the one-day range.
                ReportData.Commercials(tv, day.AddDays(1), 1);
                ReportData.Press(pr, day, 2);
                // The previous-day press row lies outside the range.
                ReportData.Press(pr, day.AddDays(-1), 1);
                ReportData.LoginWithModules(site, "/users/report-tvcr-filter.aspx", 1, 6);

                var page = site.Get("users/report-tvcr-filter.aspx");
                page = ReportData.PickDay(site, page, "calS", day);
                page = ReportData.PickDay(site, page, "calE", day);
                // The sector postback refills the dependent lists before the medium is looked up.
                page = site.PostBack(page, "target:" + Site.FieldName(page.Html, "lstSector"), ("lstSector", tv.SectorID.ToString()));
                // The medium checkbox's index is found either by a value attribute equal to the
                // media code or by a label with the medium's name. Skip(1) drops the whole match,
                // and First takes the group of the alternative that matched.
                string media = Site.FieldName(page.Html, "lstMedia$" + Regex.Match(page.Html, @"id=""[^""]*lstMedia_(\d+)""[^>]*value=""" + tv.MediaCode + @"""|lstMedia_(\d+)""[^>]*/><label[^>]*>" + tv.MediaName).Groups.Cast<Group>().Skip(1).First(g => g.Success).Value);
                // This filter takes advertiser and subsector by id, where the all-media filter
                // took names.
                page = site.PostBack(page, "btnSearch", (media, tv.MediaCode.ToString()), ("lstAdvertiser", tv.AdvertiserID.ToString()), ("lstSubSector", tv.SubSectorID.ToString()));
                Assert.Contains("report-tvcr.aspx", page.Url.ToString());
                page = site.PostBack(page, "target:" + ReportData.Target(page, "btnMediaTypeName"));
                // 11 in-range rows give 10 on page 1 and 1 on page 2; the Excel export holds all
                // 11.
                Assert.Equal(10, ReportData.Rows(page, tv.AdvertiserName));
                Assert.Equal(1, ReportData.Rows(site.PostBack(page, "target:" + ReportData.Target(page, "radGrid$M"), ("arg", "Page$2")), tv.AdvertiserName));
                Assert.Equal(11, ReportData.ExcelRows(site.PostBack(page, "btnExport"), "Advertiser", tv.AdvertiserName));

                page = site.Get("users/report-press-filter.aspx");
                // The press sector is listed on the first load, before any postback.
                Assert.Contains(">S" + pr.Tag + "<", page.Html);
                page = site.PostBack(page, "target:" + Site.FieldName(page.Html, "lstSector"), ("lstSector", pr.SectorID.ToString()));
                // The sector postback fills the category list with pr's category.
                Assert.Contains(">" + pr.CategoryName + "<", page.Html);
                page = ReportData.PickDay(site, page, "calS", day);
                page = ReportData.PickDay(site, page, "calE", day);
                page = site.PostBack(page, "btnSearch", ("chkAllMedia", "on"), ("lstAdvertiser", pr.AdvertiserID.ToString()), ("lstCategory", pr.CategoryID.ToString()));
                Assert.Contains("report-press.aspx", page.Url.ToString());
                page = site.PostBack(page, "target:" + ReportData.Target(page, "btnMediaTypeName"));
                // Two rows on the day; the previous-day row is left out of both the grid and the
                // export.
                Assert.Equal(2, ReportData.Rows(page, pr.AdvertiserName));
                Assert.Equal(2, ReportData.ExcelRows(site.PostBack(page, "btnExport"), "Advertiser", pr.AdvertiserName));
            }
        }

        /// <summary>Internet: the filter's dates reach report-internet, whose summary counts the chosen rows, its detail
        /// shows them and its Excel holds them; a range without rows gives an empty summary.</summary>
        [Fact]
        public void InternetReportShowsTheChosenRows()
        {
            using (var site = new Site())
            {
                DateTime day = ReportData.Day();
                var c = ReportData.NewChain(9, "IN", "internet");
                // Two rows on the day and one on the next.
                foreach (var d in new[] { day, day, day.AddDays(1) }) ReportData.Internet(c, d);
                ReportData.LoginWithModules(site, "/users/report-internet-filter.aspx", 9);

                // The first pass searches the day and expects 2 rows. The second searches the day
                // before, which has none.
                foreach (var (to, rows) in new[] { (day, 2), (day.AddDays(-1), 0) })
                {
                    var page = site.Get("users/report-internet-filter.aspx");
                    page = site.PostBack(page, "target:" + Site.FieldName(page.Html, "lstMediaType"), ("lstMediaType", "9"));
                    page = ReportData.PickDay(site, page, "calS", to);
                    page = ReportData.PickDay(site, page, "calE", to);
                    // A brand typed in part and not picked chooses no brand.
                    site.Http.PostAsync(page.Url.AbsolutePath + "/AutoComplete_FillBrand", new System.Net.Http.StringContent("{\"prefixText\":\"B\",\"count\":10}", System.Text.Encoding.UTF8, "application/json")).Wait();
                    page = site.PostBack(page, "btnSearch", ("chkAllMedia", "on"));
                    Assert.Contains("report-internet.aspx", page.Url.ToString());
                    // The drill-down link exists only when the summary has rows.
                    Assert.Equal(rows > 0, Site.PostBackTarget(page.Html, "btnMediaTypeName") != null);
                    if (rows == 0) continue;
                    Assert.Contains(">2<", page.Html);
                    page = site.PostBack(page, "target:" + ReportData.Target(page, "btnMediaTypeName"));
                    Assert.Equal(2, ReportData.Rows(page, c.AdvertiserName));
                    Assert.Equal(2, ReportData.ExcelRows(site.PostBack(page, "btnExport"), "Advertiser", c.AdvertiserName));
                }
            }
        }

        /// <summary>The outdoor filter's planning mode (media type 10): the chosen avenue's planning rows, put in by SQL, reach
        /// report-outdoorplanning and its Excel; another avenue's rows do not.</summary>
        [Fact]
        public void OutdoorPlanningShowsTheChosenAvenuesRows()
        {
            using (var site = new Site())
            {
                string tag = Site.Unique("");
                // Two media of type 10, named with the same tag, act as the avenues.
                var avenues = new[] { "AV" + tag, "AW" + tag }.Select(n => { var m = new Medium { MediaCode = ReportData.Code(), MediaName = n, MediaTypeCode = 10 }; m.Save(); return m; }).ToArray();
                // Two planning rows for the first avenue and one for the second.
                foreach (var (m, carrier) in new[] { (avenues[0], "C1" + tag), (avenues[0], "C2" + tag), (avenues[1], "C3" + tag) })
                    new PlanningLog { MediaCode = m.MediaCode, Carriers = carrier, Billboardstype = "Board", DateAdded = DateTime.Now, DateModified = DateTime.Now }.Save();
                ReportData.LoginWithModules(site, "/users/report-outdoor-filter.aspx", 7);

                var page = site.Get("users/report-outdoor-filter.aspx");
                page = site.PostBack(page, "target:" + Site.FieldName(page.Html, "lstMediaType"), ("lstMediaType", "10"));
                // Planning rows get no RFDate here; today's date is picked for both ends.
                page = ReportData.PickDay(site, page, "calS", DateTime.Today);
                page = ReportData.PickDay(site, page, "calE", DateTime.Today);
                // The first avenue's checkbox index is read from the input whose label holds its
                // name.
                string media = Site.FieldName(page.Html, "lstMedia$" + Regex.Match(page.Html, @"lstMedia_(\d+)""[^>]*/>\s*<label[^>]*>" + avenues[0].MediaName).Groups[1].Value);
                page = site.PostBack(page, "btnSearch1", (media, avenues[0].MediaCode.ToString()));
                Assert.Contains("report-outdoorplanning.aspx", page.Url.ToString());
                // Each of the first avenue's carriers appears once, and the other avenue's carrier
                // not at all.
                Assert.Equal(new[] { 1, 1, 0 }, new[] { "C1", "C2", "C3" }.Select(c => ReportData.Rows(page, c + tag)));
                var xlsx = site.PostBack(page, "btnExport");
                Assert.Equal(new[] { 1, 1, 0 }, new[] { "C1", "C2", "C3" }.Select(c => ReportData.ExcelRows(xlsx, "Carriers", c + tag)));
            }
        }

        /// <summary>Outdoor and news filters (one filter pattern): the outdoor filter's dates and advertiser reach the map page,
        /// which shows only the matching billboards, and its Search the report with the day's rows and their Excel; the news
        /// filter's choices reach report-news.aspx, which lists the day's news and gives them as a PDF.</summary>
        [Fact]
        public void OutdoorAndNewsReportsShowTheChosenRows()
        {
            using (var site = new Site())
            {
                DateTime day = ReportData.Day();
                var od = ReportData.NewChain(7, "OD", "outdoor");
                // other shares od's category but has its own advertiser.
                var other = ReportData.NewChain(7, "OD", "outdoor", od);
                ReportData.Outdoor(od, day);
                ReportData.Outdoor(od, day.AddDays(1));
                ReportData.Outdoor(other, day);
                var ns = ReportData.NewChain(8, "NS", "press");
                // Two news rows on the day and one on the next.
                foreach (var nd in new[] { day, day, day.AddDays(1) })
                    new NewsLog { RFDate = nd, MediaTypeCode = 8, MediaCode = ns.MediaCode, NewsTitle = "T" + ns.Tag, CategoryID = ns.CategoryID, ProductID = ns.ProductID, RealCost = 10 }.Save();
                ReportData.LoginWithModules(site, "/users/report-outdoor-filter.aspx", 7, 8);

                var page = site.Get("users/report-outdoor-filter.aspx");
                page = site.PostBack(page, "target:" + Site.FieldName(page.Html, "lstMediaType"), ("lstMediaType", "7"));
                page = ReportData.PickDay(site, page, "calS", day);
                page = ReportData.PickDay(site, page, "calE", day);
                page = site.PostBack(page, "btnSearchMap1", ("lstAdvertiser", od.AdvertiserID.ToString()));
                Assert.Contains("report-outdoor-map.aspx", page.Url.ToString());
                // One marker only: other's row is dropped by the advertiser and od's next-day row
                // by the dates.
                Assert.Single(Regex.Matches(page.Html, "class=\"marker\""));
                // The marker's title is od's product name.
                Assert.Contains("title=\"P" + od.Tag + "\"", page.Html);

                page = site.Get("users/report-outdoor-filter.aspx");
                page = site.PostBack(page, "target:" + Site.FieldName(page.Html, "lstMediaType"), ("lstMediaType", "7"));
                page = ReportData.PickDay(site, page, "calS", day);
                page = ReportData.PickDay(site, page, "calE", day);
                // No advertiser this time, so both advertisers' rows on the day are reported.
                page = site.PostBack(page, "btnSearch1");
                Assert.Contains("report-outdoor.aspx", page.Url.ToString());
                // Two rows in range, od's and other's; the next-day row is excluded.
                Assert.Contains(">2<", page.Html);
                page = site.PostBack(page, "target:" + ReportData.Target(page, "btnMediaTypeName"));
                Assert.Equal(new[] { 1, 1 }, new[] { ReportData.Rows(page, od.AdvertiserName), ReportData.Rows(page, other.AdvertiserName) });
                var xlsx = site.PostBack(page, "btnExport");
                Assert.Equal(new[] { 1, 1 }, new[] { ReportData.ExcelRows(xlsx, "AdvertiserName", od.AdvertiserName), ReportData.ExcelRows(xlsx, "AdvertiserName", other.AdvertiserName) });

                page = site.Get("users/report-news-filter.aspx");
                page = site.PostBack(page, "target:" + Site.FieldName(page.Html, "lstMediaType"), ("lstMediaType", "8"));
                page = ReportData.PickDay(site, page, "calS", day);
                page = ReportData.PickDay(site, page, "calE", day);
                page = site.PostBack(page, "btnSearch", ("chkAllMedia", "on"));
                // The result URL carries both days in this M_d_yyyy form, along with media type 8
                // and the all-media flag.
                string d = day.ToString("M_d_yyyy", System.Globalization.CultureInfo.InvariantCulture);
                Assert.Contains("report-news.aspx?sd=" + d + "&ed=" + d + "&mtc=8&mc=True", page.Url.ToString());
                Assert.Equal(2, ReportData.Rows(page, "T" + ns.Tag));
                var pdf = site.PostBack(page, "btnPdf");
                Assert.Equal("application/pdf", pdf.ContentType);
                // Code page 28591 is Latin-1, one character per byte, so regex match indices are
                // also byte offsets into pdf.Bytes.
                string raw = System.Text.Encoding.GetEncoding(28591).GetString(pdf.Bytes), text = "";
                // +2 and -2 skip the two-byte zlib header, which DeflateStream does not read.
                // Streams that are not deflate data throw InvalidDataException and are skipped.
                foreach (Match m in Regex.Matches(raw, "stream\r?\n(.*?)endstream", RegexOptions.Singleline))
                    using (var z = new System.IO.Compression.DeflateStream(new MemoryStream(pdf.Bytes, m.Groups[1].Index + 2, m.Groups[1].Length - 2), System.IO.Compression.CompressionMode.Decompress))
                        try { text += new StreamReader(z, System.Text.Encoding.GetEncoding(28591)).ReadToEnd(); } catch (InvalidDataException) { }
                // Shown text stands in parentheses in the content streams; two matches fit the two
                // news rows on the day.
                Assert.Equal(2, Regex.Matches(text, "\\(T" + ns.Tag + "\\)").Count);
            }
        }
    }
}
