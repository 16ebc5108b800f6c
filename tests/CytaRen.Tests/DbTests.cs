/*
 * Runs Calletor's generated data classes against a real database: controller insert, fetch, update
 * and delete, the Query builder and the Select builder. Each test tags its rows with a short
 * random string so that the filters only see its own data. Rows made by the tests are deleted
 * again, in finally blocks where the test has any.
 */
using System;
using System.Data;
using Calletor;
using SubSonic;
using Xunit;

namespace CytaRen.Tests
{
    /// <summary>The data layer (Calletor's generated classes on stubs/SubSonic) against the MariaDB that start.sh starts.</summary>
    public class DbTests
    {
        /// <summary>
        /// Five hex characters from a new GUID; short enough to fit in name and MediaType values.
        /// </summary>
        static string Tag() => Guid.NewGuid().ToString("N").Substring(0, 5);

        static Brand NewBrand(string name, string mediaType)
        {
            // BrandCode is always 1, so the tests tell brands apart by name and use MediaType as
            // the tag to filter on.
            var b = new Brand { BrandCode = 1, BrandName = name, MediaType = mediaType };
            b.Save();
            return b;
        }

        [Fact]
        public void ControllerSavesFetchesUpdatesAndDeletes()
        {
            var ctl = new ProdVersionController();
            string name = "pv" + Tag();
            // The arguments are positional. The later FetchByID and Update checks show that 7 is
            // the code, true and false the full and short video flags, 2.5 the price per second
            // and 30 the duration.
            ctl.Insert(7, name, null, null, true, false, "a.flv", null, null, null, null, null, 2.5, 30, "TV", DateTime.Today, DateTime.Today, null, null, null, null, null, null, null, null);
            ProdVersion pv = new ProdVersionCollection().Where("ProdVersionName", name).Load()[0];
            Assert.Equal(2.5, ctl.FetchByID(pv.ProdVersionID)[0].PricePerSecond);

            ctl.Update(pv.ProdVersionID, 8, name, null, null, false, true, "a.flv", null, null, null, null, null, 3, 40, "TV", DateTime.Today, DateTime.Today, null, null, null, null, null, null, null, null);
            ProdVersion upd = ctl.FetchByID(pv.ProdVersionID)[0];
            // The update changes code 7 to 8, swaps the two video flags and changes the duration
            // from 30 to 40. Comparing one array checks all four at once.
            Assert.Equal(new object[] { 8, false, true, 40 }, new object[] { upd.ProdVersionCode, upd.FullVideo, upd.ShortVideo, upd.Duration });

            // Delete must report success, and a later fetch by the same id must return nothing.
            Assert.True(ctl.Delete(pv.ProdVersionID));
            Assert.Empty(ctl.FetchByID(pv.ProdVersionID));
        }

        [Fact]
        public void QueryFiltersOrdersAndFormatsDates()
        {
            string tag = Tag();
            // "B" is saved before "A", so the sorted result cannot come from insertion order.
            Brand b = NewBrand("B " + tag, tag), a = NewBrand("A " + tag, tag);
            try
            {
                DataTable dt = Brand.Query().SetSelectList("*, CONVERT(VARCHAR, DateModified, 101) AS LastModifiedDate ")
                    .WHERE("MediaType", tag).ORDER_BY("BrandName").ExecuteDataSet().Tables[0];
                Assert.Equal(new[] { "A " + tag, "B " + tag }, new[] { dt.Rows[0]["BrandName"], dt.Rows[1]["BrandName"] });
                // The converted date must read as today in month/day/year form, which holds only
                // if saving sets DateModified to the current time.
                Assert.Equal(DateTime.Now.ToString("MM/dd/yyyy"), dt.Rows[0]["LastModifiedDate"]);
                // Two brands share the tag, so DISTINCT on MediaType must collapse them into one
                // row.
                Assert.Equal(1, Brand.Query().DISTINCT().SetSelectList("MediaType").WHERE("MediaType", tag).ExecuteDataSet().Tables[0].Rows.Count);
            }
            finally { Brand.Delete(a.BrandID); Brand.Delete(b.BrandID); }
        }

        [Fact]
        public void SelectReadsAJoinedViewOnePageAtATime()
        {
            string tag = Tag();
            Brand b = NewBrand("Brand " + tag, tag);
            var ctl = new ProdVersionController();
            // v2 is inserted before v1, so getting v1 from Top 1 shows that the ascending sort
            // decided the row.
            foreach (string v in new[] { "v2", "v1" })
                ctl.Insert(1, v + tag, b.BrandID, null, false, false, null, null, null, null, null, null, 1, 10, "TV", DateTime.Today, DateTime.Today, null, null, null, null, null, null, null, null);
            try
            {
                DataTable dt = new Select().Top("1").From(VProdVersion.Schema).Where(VProdVersion.Columns.BrandName).IsEqualTo("Brand " + tag)
                    .OrderAsc(VProdVersion.Columns.ProdVersionName).ExecuteDataSet().Tables[0];
                Assert.Equal(1, dt.Rows.Count);
                Assert.Equal("v1" + tag, dt.Rows[0]["ProdVersionName"]);
            }
            finally
            {
                // The versions are deleted before their brand because they point at it by BrandID.
                ActiveRecord<ProdVersion>.Delete("BrandID", b.BrandID);
                Brand.Delete(b.BrandID);
            }
        }
    }
}
