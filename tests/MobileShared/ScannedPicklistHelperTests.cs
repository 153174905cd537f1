/*
 * Tests how scanned picklist codes are read: the picklist id, an optional bin group after a dash,
 * whether the code is valid, and any non-blank text as a transport bin id.
 */
using velnovio.MobileShared.Helpers;
using Xunit;

namespace velnovio.Tests.MobileShared
{
    public class ScannedPicklistHelperTests
    {
        /// <summary>
        /// The code is trimmed first. A dash with nothing after it makes the code invalid but still
        /// yields id 501, and a non-numeric or empty code gives id 0 and no bin group.
        /// </summary>
        [Theory]
        [InlineData("501", true, 501, null)]
        [InlineData(" 501-A ", true, 501, "A")]
        [InlineData("501-", false, 501, null)]
        [InlineData("T-001", false, 0, null)]
        [InlineData("", false, 0, null)]
        public void PicklistIdAndBinGroupAreReadFromTheCode(string scanned, bool valid, int picklistId, string binGroup)
        {
            Assert.Equal(valid, ScannedPicklistHelper.IsValid(scanned));
            Assert.Equal(picklistId, ScannedPicklistHelper.GetPicklistId(scanned));
            Assert.Equal(binGroup, ScannedPicklistHelper.GetBinGroup(scanned));
        }

        [Fact]
        public void AnyCodeMayNameATransportBin()
        {
            // The leading space is trimmed, and blank text gives null.
            Assert.Equal("T-001", ScannedPicklistHelper.GetTransportBinId(" T-001"));
            Assert.Null(ScannedPicklistHelper.GetTransportBinId(" "));
        }
    }
}
