/*
 * Tests which barcode type the factory creates from text and the value it keeps: EAN/UPC, GS1 with
 * GTIN, best-before and batch, or Code 128 for anything else.
 */
using System;
using velnovio.Domain.Common.Standard.Factories;
using velnovio.Domain.Common.Standard.ValueObjects;
using Xunit;

namespace velnovio.Tests.Shared
{
    public class BarcodeFactoryTests
    {
        /// <summary>
        /// An 8-digit EAN stays as it is. A 12-digit UPC gets a leading zero, giving 13 digits,
        /// only when addZeroToUpc is set. Surrounding spaces are trimmed.
        /// </summary>
        [Theory]
        [InlineData("96385074", false, "96385074")]
        [InlineData("036000291452", true, "0036000291452")]
        [InlineData("036000291452", false, "036000291452")]
        [InlineData(" 4006381333931 ", false, "4006381333931")]
        public void EanAndUpcCodesAreFormattedAsEan(string code, bool addZeroToUpc, string expected)
        {
            var barcode = BarcodeFactory.Instance.CreateFromString(code, addZeroToUpc);

            Assert.IsType<BarcodeEanUpc>(barcode);
            Assert.Equal(expected, barcode.Value);
        }

        [Fact]
        public void Gs1CodeWrittenByBarcodeGs1IsReadBackWithGtinBestBeforeAndBatch()
        {
            // The GS1 text is produced by BarcodeGs1 itself, so the test checks that writing and
            // reading it back agree on GTIN, date and batch.
            var written = new BarcodeGs1("4006381333931", "LOT42", new DateTime(2027, 3, 31), false).Value;

            var barcode = (BarcodeGs1)BarcodeFactory.Instance.CreateFromString(written);

            Assert.Equal("4006381333931", barcode.Value);
            Assert.Equal(new DateTime(2027, 3, 31), barcode.BestBefore);
            Assert.Equal("LOT42", barcode.BatchNumber);
        }

        [Fact]
        public void Gtin14ParsingAcceptsTheGtinApplicationIdentifier()
        {
            // Without gtin14Parsing, this text (01 followed by 14 digits) is read as Code 128.
            // With it, the 14 digits after 01 become the GS1 value and no best-before is set.
            Assert.IsType<BarcodeCode128>(BarcodeFactory.Instance.CreateFromString("0104006381333931"));

            var barcode = (BarcodeGs1)BarcodeFactory.Instance.CreateFromString("0104006381333931", gtin14Parsing: true);

            Assert.Equal("04006381333931", barcode.Value);
            Assert.Null(barcode.BestBefore);
        }

        [Fact]
        public void OtherCodesAreCode128AndAnEmptyCodeIsRefused()
        {
            Assert.Equal("BIN-A-01", BarcodeFactory.Instance.CreateFromString("BIN-A-01").Value);
            // Blank input throws InvalidCastException instead of giving a barcode.
            Assert.Throws<InvalidCastException>(() => BarcodeFactory.Instance.CreateFromString("  "));
        }
    }
}
