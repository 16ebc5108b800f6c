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
    }
}
