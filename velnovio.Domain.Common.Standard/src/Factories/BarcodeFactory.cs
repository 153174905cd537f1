/*
 * Turns a raw barcode string into a typed Barcode value through a single shared instance.
 * BarcodeHelper.GetType picks the type, and the matching subclass then normalises or parses the
 * string in its constructor. The gtin14Parsing flag is used both for detecting the type and for
 * GS1 parsing.
 */
using velnovio.Infrastructure.Common.Standard.Helpers;
using System;
using velnovio.Domain.Common.Standard.ValueObjects;
using velnovio.Infrastructure.Common.Standard.Enums;


namespace velnovio.Domain.Common.Standard.Factories
{
    public class BarcodeFactory
    {
        public static BarcodeFactory Instance { get; } = new BarcodeFactory();

        private BarcodeFactory() { }
        
        public Barcode CreateFromString(string barcode, bool addZeroToUpc = false, bool gtin14Parsing = false)
        {
            Barcode result;
            var type = BarcodeHelper.GetType(barcode, gtin14Parsing);

            switch (type)
            {
                // EAN-8 and UPC-A both go to BarcodeEanUpc, and each receives the addZeroToUpc
                // flag.
                case BarcodeTypeEnum.EAN_8:
                    result = new BarcodeEanUpc(barcode, addZeroToUpc);
                    break;
                case BarcodeTypeEnum.UPC_A:
                    result = new BarcodeEanUpc(barcode, addZeroToUpc);
                    break;
                case BarcodeTypeEnum.GS1_128:
                    result = new BarcodeGs1(barcode, gtin14Parsing);
                    break;
                case BarcodeTypeEnum.CODE_128:
                    result = new BarcodeCode128(barcode);
                    break;
                // Any other type that GetType returns fails here rather than yielding a null
                // result.
                default:
                    throw new InvalidCastException("Barcode type no recognized.");
            }

            return result;
        }
    }
}
