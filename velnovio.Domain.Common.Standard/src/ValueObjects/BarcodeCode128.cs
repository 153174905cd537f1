/*
 * Code 128 barcode that keeps the trimmed input as its value.
 */
namespace velnovio.Domain.Common.Standard.ValueObjects
{
    public class BarcodeCode128 : Barcode
    {
        public BarcodeCode128(string barcode) : base(barcode)
        {

        }
    }
}
