/*
 * Checks that the mobile AutoMapper configuration turns an item DTO into an item model. The DTO's
 * tags decide which of serial number, batch number and best-before date the model marks as
 * required, and the batch, the ABC tag and the default barcode carry over.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Items;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.ValueObjects;
using velnovio.Mobile.Config;
using velnovio.MobileShared.Models.Common;
using Xunit;

namespace velnovio.Tests.Mobile
{
    public class AutoMapperConfigMobileTests
    {
        [Fact]
        public void AnItemsTagsDecideWhichOfSerialBatchAndBestBeforeItRequires()
        {
            var mapper = AutoMapperConfigMobile.Configure();

            // The tag "Batch Number" should make only the batch required. The tag "A" is expected
            // as the ABC tag, and the one barcode marked default becomes the model's Barcode.
            var item = mapper.Map<ItemInfoModel>(new ItemInfoDto
            {
                Id = 3,
                Tags = new[] { "Batch Number", "A" },
                BatchNumber = "L1",
                Barcodes = new[] { new ItemCode { Type = ItemCodeTypeEnum.InternalCode, Value = "INT-3", IsDefault = true } }
            });

            Assert.False(item.SerialNumber.IsRequired);
            Assert.True(item.BatchNumber.IsRequired);
            Assert.Equal("L1", item.InventoryKey.BatchNumber);
            Assert.False(item.BestBeforeDate.IsRequired);
            Assert.Equal("A", item.AbcTag);
            Assert.Equal("INT-3", item.Barcode);
        }
    }
}
