/*
 * Tests how UrlBuilder joins actions, ids and query parameters, escapes values, turns an object's
 * set properties into parameters, and refuses path parts once parameters have started.
 */
using System;
using System.Collections.Generic;
using velnovio.Infrastructure.Common.Standard.Api;
using Xunit;

namespace velnovio.Tests.Shared
{
    public class UrlBuilderTests
    {
        private enum DocumentType { Picklist = 3 }

        private class SearchDto
        {
            public int FromLocId { get; set; }
            public bool IncludeMinStock { get; set; }
            public int? RowCount { get; set; }
            public string Name { get; set; }
            public List<int> Statuses { get; set; }
        }

        [Fact]
        public void ActionsIdsAndParamsAreJoinedWithOneSlashAndEscaped()
        {
            // The slashes of "api/" and "/bins" collapse into one and the null parameter is
            // dropped. The boolean is written lower-case, the enum by its name rather than 3, each
            // list element repeats its key, and values are escaped, "/" included.
            string url = new UrlBuilder("api/").Action("/bins").WithId(7).WithParam("name", "A 1/2")
                .WithParam("skip", null).WithParam("detailed", true).WithParam("type", DocumentType.Picklist)
                .WithListParam("boxNrs", new[] { 1, 2 });

            Assert.Equal("api/bins/7?name=A%201%2F2&detailed=true&type=Picklist&boxNrs=1&boxNrs=2", url);
        }

        [Fact]
        public void PopulatedPropertiesLeaveOutDefaultsAndSendEachListItem()
        {
            // FromLocId 0 and a null Name are left out as defaults. RowCount 0 is sent because the
            // default of int? is null, and here the boolean is written as True.
            string url = new UrlBuilder("search").WithPopulatedProperties(new SearchDto { IncludeMinStock = true, RowCount = 0, Statuses = new List<int> { 1, 2 } });

            Assert.Equal("search?IncludeMinStock=True&RowCount=0&Statuses=1&Statuses=2", url);
        }

        [Fact]
        public void ActionOrIdAfterParametersIsRefused()
        {
            var builder = new UrlBuilder().Action("items").WithParam("barcode", "123");

            // After a parameter, neither an action nor an id can be added, and an empty action
            // throws ArgumentNullException.
            Assert.Throws<InvalidOperationException>(() => builder.Action("mobile"));
            Assert.Throws<InvalidOperationException>(() => builder.WithId(1));
            Assert.Throws<ArgumentNullException>(() => new UrlBuilder().Action(""));
        }
    }
}
