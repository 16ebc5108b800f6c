/*
 * Calls Calletor's data classes and RfController directly, without any web page. It checks that a
 * country's media-type map is replaced, read and deleted. It also checks that the AddOrUpdate
 * methods update one row per code rather than adding a second.
 */
using System;
using System.Linq;
using Calletor;
using Xunit;

namespace CytaRen.Tests
{
    /// <summary>The data classes through the code that uses them: Country's own SQL and RfController.</summary>
    public class CalletorTests
    {
        [Fact]
        public void CountryMediaMapIsReplacedReadAndDeletedThroughBracketedSql()
        {
            // The second save for the same country replaces the first set, so type 1 must be gone
            // when the map is read.
            Country.SaveMediaTypeMap(218, new[] { 1, 6 });
            Country.SaveMediaTypeMap(218, new[] { 3, 6 });
            Assert.Equal(new[] { "Radio", "Press" }, Country.GetMediaTypeCollection(218).Select(m => m.MediaTypeName).ToArray());
            Country.DeleteMediaTypeMap(218);
            // After the delete, the country's own media list is read through a fresh Country load.
            Assert.Empty(new Country(218).CountryMedia());
        }

        [Fact]
        public void AddOrUpdateKeepsOneRowPerCodeAndRenamesIt()
        {
            // One random code is shared by the visibility, program and product cases, so repeated
            // runs seldom collide with earlier rows.
            int code = new Random().Next(1, int.MaxValue);
            RfController.AddOrUpdateVisibility(new Visibility { VisibilityCode = code, VisibilityName = "a" });
            RfController.AddOrUpdateVisibility(new Visibility { VisibilityCode = code, VisibilityName = "b" });
            // Loading every visibility with this code and expecting the single name "b" shows the
            // second call renamed the row instead of inserting.
            Assert.Equal(new[] { "b" }, new VisibilityCollection().Where("VisibilityCode", code).Load().Select(v => v.VisibilityName).ToArray());

            RfController.AddOrUpdateProgram(new Program { ProgramCode = code, ProgramName = "a", Tv = true });
            RfController.AddOrUpdateProgram(new Program { ProgramCode = code, ProgramName = "b", Tv = true });
            Assert.Equal("b", new Program(code).ProgramName);

            // A product first seen on TV and then on radio gets the radio date.
            var product = new Product { ProductCode = code, ProductName = "p", MediaType = "TVCR" };
            RfController.AddOrUpdateProduct(ref product, 1, new DateTime(2001, 1, 6));
            // The product is rebuilt because the first call takes it by ref. The second call's
            // return value is used as the id to reload it.
            product = new Product { ProductCode = code, ProductName = "p", MediaType = "TVCR" };
            Assert.Equal(new DateTime(2001, 1, 7), new Product(RfController.AddOrUpdateProduct(ref product, 3, new DateTime(2001, 1, 7))).DateAddedRd);
        }
    }
}
