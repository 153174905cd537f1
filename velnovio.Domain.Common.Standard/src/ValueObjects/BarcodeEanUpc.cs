/*
 * EAN/UPC barcode whose Value is the helper-formatted form of the untrimmed input.
 */
using velnovio.Infrastructure.Common.Standard.Helpers;


namespace velnovio.Domain.Common.Standard.ValueObjects
{
    public class BarcodeEanUpc : Barcode
    {
        public BarcodeEanUpc(string barcode, bool addZeroToUpc = false) : base(barcode)
        {
            // Overwrites the trimmed Value set by the base constructor; OriginalValue stays as
            // given.
            this.Value = BarcodeHelper.FormatAsEan(barcode, addZeroToUpc);
        }
    }
}
