/*
 * Tests the mobile quantity and box checks, where a non-null result means the input is refused.
 * The settings service reads its stock operation limit through a stub client that answers "10" for
 * every setting, so the limit here is 10. Quantities already scanned for the same item count
 * towards that limit.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos;
using velnovio.Infrastructure.Common.Standard.Dtos.Core;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Mobile.Helpers;
using velnovio.Mobile.Services.VelnovioSettings;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.ServiceClient.Interfaces;
using Xunit;

namespace velnovio.Tests.Mobile
{
    public class ValidationHelperTests
    {
        /// <summary>
        /// The app's settings service over a database that sets a stock operation limit of 10.
        /// </summary>
        private static readonly VelnovioSettingsService Settings = new VelnovioSettingsService(new DbSettings(),
            new[] { VelnovioDbSettingsEnum.MaxStockOperationLimit });

        [Fact]
        public async Task AQuantityMustBeGivenPositiveOrAllowedZeroAndWithinTheLimit()
        {
            Assert.NotNull(await ValidationHelper.ValidateQuantity(null, Settings));
            // Zero is refused unless allowZero is set, and a negative quantity is refused even
            // then.
            Assert.NotNull(await ValidationHelper.ValidateQuantity(0, Settings));
            Assert.Null(await ValidationHelper.ValidateQuantity(0, Settings, allowZero: true));
            Assert.NotNull(await ValidationHelper.ValidateQuantity(-1, Settings, allowZero: true));
            // 10 equals the limit and passes while 11 is refused, so the limit itself is allowed.
            Assert.Null(await ValidationHelper.ValidateQuantity(10, Settings));
            Assert.NotNull(await ValidationHelper.ValidateQuantity(11, Settings));
        }

        [Fact]
        public async Task AlreadyScannedPiecesOfTheItemCountTowardsTheLimit()
        {
            var scanned = new List<ScannedItemModel>
            {
                new ScannedItemModel { Key = new InventoryKey(1), Quantity = 6 },
                new ScannedItemModel { Key = new InventoryKey(2), Quantity = 9 }
            };

            // Item 1 already has 6 scanned, so 6 + 4 = 10 stays within the limit and 6 + 5 = 11
            // does not. Item 2's 9 pieces would break both cases if they counted, so they must
            // not.
            Assert.Null(await ValidationHelper.ValidateQuantityWithScannedItems(1, 4, scanned, Settings));
            Assert.NotNull(await ValidationHelper.ValidateQuantityWithScannedItems(1, 5, scanned, Settings));
        }

        [Fact]
        public void ABoxIsConfirmedByItsOwnNumberOnly()
        {
            // " 12" matches box 12, so surrounding spaces are ignored. When the first argument is
            // false, a number that does not match still passes.
            Assert.Null(ValidationHelper.ValidateBoxConfirmation(true, 12, " 12"));
            Assert.NotNull(ValidationHelper.ValidateBoxConfirmation(true, 12, "13"));
            Assert.Null(ValidationHelper.ValidateBoxConfirmation(false, 12, "13"));
        }

        private class DbSettings : IVelnovioDbSettingServiceClient
        {
            public Task<IEnumerable<VelnovioDbSettingDto>> GetSettings(IEnumerable<VelnovioDbSettingsEnum> names)
            {
                // Every requested setting name comes back with the value "10", whatever the name
                // is.
                return Task.FromResult(names.Select(name => new VelnovioDbSettingDto { SettingName = name.ToString(), SettingValue = "10" }));
            }
        }
    }
}
