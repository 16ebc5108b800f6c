using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace CytaRen.Tests
{
    /// <summary>An admin uploads monitoring (RF) files and reviews and deletes them by date.</summary>
    public class UploadTests
    {
        /// <summary>
        /// Test files are read from the Data folder beside the test assembly.
        /// </summary>
        static byte[] Data(string file) => File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", file));

        /// <summary>The TV, press and outdoor channels the test files name (the uploads take each row's media type from its
        /// channel, read once per site start), made before any upload.</summary>
        static UploadTests()
        {
            // A channel is saved only if missing, so repeated runs against the same store do not
            // add it twice.
            foreach (var (code, type) in new[] { (9901, 1), (9906, 6), (9907, 7) })
                if (!new Calletor.Medium(code).IsLoaded) new Calletor.Medium { MediaCode = code, MediaName = "Channel " + code, MediaTypeCode = type }.Save();
        }

        /// <summary>Posts the file in the first slot and, as a browser does, the six other slots empty.</summary>
        static WebPage Upload(Site site, string url, string file, byte[] data = null) =>
            site.PostBack(site.Get(url), "btnUpload", null, Enumerable.Range(1, 7).Select(i => ("flRF" + i, i == 1 ? file : "", i == 1 ? data ?? Data(file) : new byte[0])).ToArray());

        [Fact]
        public void PressAndTvFilesStoreTheirRowsAndLookups()
        {
            using (var site = new Site())
            {
                site.LoginAsNew("admin", 1, "/admin/rf-upload-press.aspx");
                Assert.Contains("Data Uploaded Successfully", Upload(site, "admin/rf-upload-press.aspx", "press.csv").Html);
                Assert.Contains("Data Uploaded Successfully", Upload(site, "admin/rf-upload.aspx", "tv.csv").Html);
            }
            var press = new Calletor.PressLog("RFDate", new DateTime(2001, 1, 5));
            // Exactly one press row exists for this date, so the row loaded by date above is the
            // uploaded one.
            Assert.Equal(1, Calletor.PressLog.Query().WHERE("RFDate", new DateTime(2001, 1, 5)).GetCount("PressLogID"));
            // The start time is formatted without a leading zero on the hour.
            Assert.Equal("9:00:00", press.TimeStartFormatted);
            Assert.Equal("Daily, Test", new Calletor.PressBody("PressBodyCode", press.PressBodyCode).PressBodyName);
            Assert.Equal("Press Advertiser", new Calletor.Advertiser(press.AdvertiserID).AdvertiserName);
            // The advertiser takes the press flag because its row came from a press file.
            Assert.True(new Calletor.Advertiser(press.AdvertiserID).Pr);

            // tv.csv holds two rows dated 6 Jan 2001.
            Assert.Equal(2, Calletor.CommercialLog.Query().WHERE("RFDate", new DateTime(2001, 1, 6)).GetCount("CommercialLogID"));
            var tv = new Calletor.CommercialLog("RFDate", new DateTime(2001, 1, 6));
            Assert.Equal("Evening News", new Calletor.Program(tv.ProgramCode).ProgramName);
            Assert.Equal("Regular", new Calletor.TypeOfBuy(tv.TypeOfBuyCode).TypeOfBuyName);
            Assert.True(new Calletor.Brand(tv.BrandID).Tv);
        }

        /// <summary>The outdoor upload stores its version under the outdoor media type, where the outdoor filter's version box reads it.</summary>
        [Fact]
        public void OutdoorFileStoresItsVersionUnderOutdoor()
        {
            using (var site = new Site())
            {
                site.LoginAsNew("admin", 1, "/admin/rf-upload-outdoor.aspx");
                Assert.Contains("Data Uploaded Successfully", Upload(site, "admin/rf-upload-outdoor.aspx", "outdoor.csv").Html);
            }
            Assert.Equal("OD", new Calletor.ProdVersion("ProdVersionCode", 990604).MediaType);
        }

        /// <summary>A channel added on the media page after an upload has read the channels is known to the next upload:
        /// the new sector of its row carries the channel's media type.</summary>
        [Fact]
        public void ChannelAddedOnTheMediaPageIsKnownToTheNextUpload()
        {
            // Fresh codes ensure that neither the channel nor the sector exists before this test.
            int channel = ReportData.Code(), sectorCode = ReportData.Code();
            using (var site = new Site())
            {
                site.LoginAsNew("admin", 1, "/admin/rf-upload-press.aspx");
                // This first upload reads the channel list before the new channel exists.
                Upload(site, "admin/rf-upload-press.aspx", "press.csv");
                var page = site.Get("admin/data-mgmt-media.aspx");
                page = site.PostBack(page, "btnAddNew", ("tbMediaCode", channel.ToString()), ("tbMediaName", Site.Unique("ch")), ("lstMediaType", "6"));
                Assert.Contains("New Media / channel saved successfully.", page.Html);
                // The press row is pointed at the new channel and a new sector by rewriting the
                // "9906," and "9931,Press Sector" text in press.csv.
                string csv = System.Text.Encoding.UTF8.GetString(Data("press.csv")).Replace("9906,", channel + ",").Replace("9931,Press Sector", sectorCode + ",Sector " + channel);
                Assert.Contains("Data Uploaded Successfully", Upload(site, "admin/rf-upload-press.aspx", "press.csv", System.Text.Encoding.UTF8.GetBytes(csv)).Html);
            }
            var sector = new Calletor.Sector("SectorCode", sectorCode);
            // The sector can take "PR" only from the channel added as media type 6, which shows
            // the second upload reread the channels.
            Assert.Equal("PR", sector.MediaType);
            Assert.True(sector.Pr);
        }

        /// <summary>A file whose rows fail to save (two rows without a type of buy) leaves the rows stored for its date as they were.</summary>
        [Fact]
        public void FailedFileLeavesTheDatesRowsAsTheyWere()
        {
            // The first tv.csv row is taken with its type-of-buy code and name blanked, and is
            // later sent twice.
            string row = System.Text.Encoding.UTF8.GetString(Data("tv.csv")).Split('\n')[0].Replace(",9971,Regular,", ",,,");
            using (var site = new Site())
            {
                site.LoginAsNew("admin", 1, "/admin/rf-upload.aspx");
                Assert.Contains("Data Uploaded Successfully", Upload(site, "admin/rf-upload.aspx", "tv.csv").Html);
                Assert.Contains("System fails to upload data process", Upload(site, "admin/rf-upload.aspx", "tv.csv", System.Text.Encoding.UTF8.GetBytes(row + "\n" + row + "\n")).Html);
            }
            // These are still the two rows of the first upload, so the failed file neither removed
            // nor added rows for that date.
            Assert.Equal(2, Calletor.CommercialLog.Query().WHERE("RFDate", new DateTime(2001, 1, 6)).GetCount("CommercialLogID"));
        }

        /// <summary>Traffic files posted together in one upload are all kept.</summary>
        [Fact]
        public void TrafficFilesOfOneUploadAreAllKept()
        {
            using (var site = new Site())
            {
                site.LoginAsNew("admin", 1, "/admin/rf-upload-traffic.aspx");
                // Slots 1 and 2 carry the same file name with different content (the second is one
                // row for channel 9902), and the other five slots are empty.
                var files = Enumerable.Range(1, 7).Select(i => ("flRF" + i, i < 3 ? "traffic.csv" : "", i == 1 ? Data("traffic.csv") : i == 2 ? System.Text.Encoding.UTF8.GetBytes("9902,1,2,3,4,5,6,7\n") : new byte[0])).ToArray();
                Assert.Contains("Data Uploaded Successfully", site.PostBack(site.Get("admin/rf-upload-traffic.aspx"), "btnUpload", null, files).Html);
            }
            // One row per channel shows that the second slot was not dropped for sharing the first
            // slot's name.
            Assert.Equal(1, Calletor.TblTrafficLog.Query().WHERE("MediaCode", "9901").GetCount("TrafficLogID"));
            Assert.Equal(1, Calletor.TblTrafficLog.Query().WHERE("MediaCode", "9902").GetCount("TrafficLogID"));
        }

        [Fact]
        public void FileWithOtherColumnsIsRejected()
        {
            using (var site = new Site())
            {
                site.LoginAsNew("admin", 1, "/admin/rf-upload-press.aspx");
                // bad.csv has a different number of columns from a press file.
                Assert.Contains("Not a valid RF file. Field length is different", Upload(site, "admin/rf-upload-press.aspx", "bad.csv").Html);
            }
        }

        [Fact]
        public void ReviewListsADatesRowsAndDeletesADateRange()
        {
            using (var site = new Site())
            {
                site.LoginAsNew("admin", 1, "/admin/rf-upload.aspx");
                Upload(site, "admin/rf-upload.aspx", "tv.csv");
                var page = site.Get("admin/data-mgmt-commercial.aspx");
                // The postback target may be quoted with ' or with &#39;, so both forms are
                // matched.
                page = site.PostBack(page, "target:" + Regex.Match(page.Html, ">1/6/2001[^']*?__doPostBack\\((?:'|&#39;)([^'&]*\\$E)", RegexOptions.Singleline).Groups[1].Value);
                Assert.Equal(2, Regex.Matches(page.Html, "Evening News").Count);

                // Deleting before any date is chosen is refused, and the rows stay.
                var undated = site.PostBack(page, "target:" + Regex.Match(page.Html, "[\\w$]*\\$btnDeleteAll").Value);
                Assert.Contains("Please select dates first!", undated.Html);
                Assert.Equal(2, Calletor.CommercialLog.Query().WHERE("RFDate", new DateTime(2001, 1, 6)).GetCount("CommercialLogID"));

                // The calendar postback argument counts days from 1 Jan 2000: 6 Jan 2001 gives 366
                // + 5 = 371.
                string day = (new DateTime(2001, 1, 6) - new DateTime(2000, 1, 1)).Days.ToString();
                string cal = Regex.Match(page.Html, "[\\w$]*\\$cal").Value;
                // The same day as start (S) and end (E) selects a one-day range.
                page = site.PostBack(page, "target:" + cal + "S", ("arg", day));
                page = site.PostBack(page, "target:" + cal + "E", ("arg", day));
                page = site.PostBack(page, "target:" + Regex.Match(page.Html, "[\\w$]*\\$btnDeleteAll").Value);
                Assert.Contains("Records are deleted successfully.", page.Html);
                Assert.DoesNotContain(">1/6/2001", page.Html);
            }
            Assert.Equal(0, Calletor.CommercialLog.Query().WHERE("RFDate", new DateTime(2001, 1, 6)).GetCount("CommercialLogID"));
        }

        [Fact]
        public void NewsAlertReviewAsksForDatesBeforeDeleting()
        {
            // An alert saved before the refused delete must survive it.
            var alert = new Calletor.TblNewsAlert { RFDate = new DateTime(2000, 1, 1, 10, 0, 0), Title = Site.Unique("na") };
            alert.Save();
            using (var site = new Site())
            {
                site.LoginAsNew("admin", 1, "/admin/data-mgmt-NewsAlert.aspx");
                var page = site.Get("admin/data-mgmt-NewsAlert.aspx");
                Assert.Contains("Please select dates first!", site.PostBack(page, "target:" + Regex.Match(page.Html, "[\\w$]*\\$btnDeleteAll").Value).Html);
                Assert.True(new Calletor.TblNewsAlert(alert.Id).IsLoaded);

                var day = new DateTime(2003, 3, 19);
                // The 20:00 alert is removed while the next morning's alert stays, so the end day
                // covers its whole day and no further.
                var chosen = new Calletor.TblNewsAlert { RFDate = day.AddHours(20), Title = Site.Unique("na") };
                var next = new Calletor.TblNewsAlert { RFDate = day.AddDays(1).AddHours(9), Title = Site.Unique("na") };
                chosen.Save();
                next.Save();
                page = ReportData.PickDay(site, page, "calS", day);
                page = ReportData.PickDay(site, page, "calE", day);
                Assert.Contains("Records are deleted successfully.", site.PostBack(page, "target:" + ReportData.Target(page, "btnDeleteAll")).Html);
                Assert.False(new Calletor.TblNewsAlert(chosen.Id).IsLoaded);
                Assert.True(new Calletor.TblNewsAlert(next.Id).IsLoaded);
            }
        }
    }
}
