using System.Linq;
using System.Text.RegularExpressions;
using velnovio.Infrastructure.Common.Standard.Enums;

namespace velnovio.Infrastructure.Common.Standard.Helpers
{
    /// <summary>
    /// Recognises the barcode kinds the scanners deliver and brings EAN/UPC codes to one form.
    /// </summary>
    public static class BarcodeHelper
    {
        /// <summary>
        /// GS1-128 as written by BarcodeGs1: (02) 14 digits, optional (15) yyMMdd best-before, optional (10) batch.
        /// Groups: 2 = GTIN, 5 = best-before, 8 = batch.
        /// </summary>
        public const string Gs1Regex = @"^(02)(\d{14})((15)(\d{6}))?((10)(.+))?$";

        /// <summary>
        /// GS1-128 with GTIN-14 parsing: also (01) GTIN and (17) use-by, same groups.
        /// </summary>
        public const string Gs1Gtin14Regex = @"^(0[12])(\d{14})((1[57])(\d{6}))?((10)(.+))?$";

        public static BarcodeTypeEnum GetType(string barcode, bool gtin14Parsing = false)
        {
            var value = barcode?.Trim();
            if (string.IsNullOrEmpty(value))
            {
                return BarcodeTypeEnum.Unknown;
            }

            if (Regex.IsMatch(value, gtin14Parsing ? Gs1Gtin14Regex : Gs1Regex))
            {
                return BarcodeTypeEnum.GS1_128;
            }

            if (value.All(char.IsDigit))
            {
                if (value.Length == 8)
                {
                    return BarcodeTypeEnum.EAN_8;
                }

                if (value.Length == 12 || value.Length == 13)
                {
                    return BarcodeTypeEnum.UPC_A;
                }
            }

            return BarcodeTypeEnum.CODE_128;
        }

        /// <summary>
        /// Trims the code; a 12-digit UPC-A gets a leading zero (its EAN-13 form) when addZeroToUpc is set.
        /// </summary>
        public static string FormatAsEan(string barcode, bool addZeroToUpc)
        {
            var value = barcode?.Trim();
            if (addZeroToUpc && value != null && value.Length == 12 && value.All(char.IsDigit))
            {
                return "0" + value;
            }

            return value;
        }
    }
}
