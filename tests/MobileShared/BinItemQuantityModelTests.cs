/*
 * Tests the availability check of a bin item's quantity. A request over the bin quantity is
 * refused unless outbound is ignored, and quantities reserved by picklists must stay in the bin
 * unless that check is disabled.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Core;
using velnovio.MobileShared.Models.Common;
using Xunit;

namespace velnovio.Tests.MobileShared
{
    public class BinItemQuantityModelTests
    {
        /// <summary>
        /// Builds the bin entry for the item keyed 7, with the given bin quantity and the quantity
        /// on picklists.
        /// </summary>
        private static BinItemQuantityModel InBin(int quantityInBin, int onPicklist, bool picklistCheckDisabled = false)
        {
            return new BinItemQuantityModel(new PicklistItemResultDto(7, onPicklist, quantityInBin), picklistCheckDisabled);
        }

        [Fact]
        public void TakingMoreThanTheBinHoldsIsRefusedUnlessOutboundIsIgnored()
        {
            Assert.NotNull(InBin(5, 0).ValidateAvailability(6));
            Assert.Null(InBin(5, 0).ValidateAvailability(5));
            // With outbound ignored, even a negative quantity is not checked against the bin.
            Assert.Null(InBin(5, 0).ValidateAvailability(-3, ignoreOutBound: true));
        }

        [Fact]
        public void WhatPicklistsReserveMustStayInTheBinUnlessTheCheckIsDisabled()
        {
            // With 10 in the bin and 4 reserved, 6 can be taken, but 7 would cut into the reserved
            // 4.
            Assert.NotNull(InBin(10, 4).ValidateAvailability(7));
            Assert.Null(InBin(10, 4).ValidateAvailability(6));
            Assert.Null(InBin(10, 4, picklistCheckDisabled: true).ValidateAvailability(7));
        }

        [Fact]
        public void AnItemTheBinDoesNotHoldHasNothingReserved()
        {
            var binItems = new[] { InBin(10, 10) };

            // Key 8 is not among the bin items, so nothing is reserved and 2 passes. Key 7 has all
            // 10 reserved, so 2 is refused even with outbound ignored.
            Assert.Null(binItems.ValidateAvailability(new InventoryKey(8), 2, ignoreOutBound: true));
            Assert.NotNull(binItems.ValidateAvailability(new InventoryKey(7), 2, ignoreOutBound: true));
        }
    }
}
