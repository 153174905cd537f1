/*
 * Holds a GS1-128 barcode with its best-before date and batch number. It can be built by parsing a
 * scanned string with one of two regexes, or by composing a string from a product code, date and
 * batch. The GTIN-14 flag makes Value store 13 characters internally and expose them with a
 * leading "0".
 */
using velnovio.Infrastructure.Common.Standard.Helpers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;


namespace velnovio.Domain.Common.Standard.ValueObjects
{
    public class BarcodeGs1 : Barcode
    {
        readonly bool enableParsingGtin14;
        private static readonly Regex RegexGs1 = new Regex(BarcodeHelper.Gs1Regex);
        private static readonly Regex RegexGs1Gtin14 = new Regex(BarcodeHelper.Gs1Gtin14Regex);

        public BarcodeGs1(string barcode, bool enableParsingGtin14) : base(barcode)
        {
            // Only the first regex match is used; the chosen pattern depends on the GTIN-14 flag.
            var match = (enableParsingGtin14 ? RegexGs1Gtin14 : RegexGs1).Matches(barcode).Cast<Match>().FirstOrDefault();
            if (match == null)
            {
                throw new InvalidCastException("Unable to parse GS1-128 code.");
            }

            // Group 0 is the whole match, so the captured fields start at index 1; a missing group
            // yields null.
            var parsing = match.Groups.Cast<Group>().ToArray();
            this.Value = parsing.ElementAtOrDefault(2)?.Value;
            if (!enableParsingGtin14)
                this.Value = this.Value?.Remove(this.Value.Length - 1);
            this.BestBefore = GetBestBefore(parsing.ElementAtOrDefault(5)?.Value);
            this.BatchNumber = parsing.ElementAtOrDefault(8)?.Value;
        }

        public BarcodeGs1(string barcode, string batchNumber, DateTime? bestBefore, bool enableParsingGtin14) : base(barcode)
        {
            if (string.IsNullOrEmpty(barcode)) { throw new ArgumentNullException(nameof(barcode)); }

            // The base constructor already assigned Value through the override before this field
            // was set, so that assignment was stored unchanged.
            this.enableParsingGtin14 = enableParsingGtin14;

            if (enableParsingGtin14)
            {
                barcode = "0" + barcode;
            }

            // The string is built as "02", then the code, an optional check digit, "15" plus
            // yyMMdd, and "10" plus the batch number. For example "400638133393" with GTIN-14 on
            // becomes "0400638133393", then "0204006381333931".
            var sB = "02";
            var expirationDate = string.Empty;

            // Dates in or before 1900 are treated as absent.
            if (bestBefore.HasValue && bestBefore.Value.Year > 1900)
            {
                expirationDate = bestBefore.Value.ToString("yyMMdd");
            }

            sB += barcode;

            if (barcode.Length == 13)
            {
                // calculate and add the last number
                var lastNumber = _checksum_ean13(barcode);
                sB += lastNumber.ToString();
            }

            if (!string.IsNullOrEmpty(expirationDate))
            {
                sB += "15" + expirationDate;
            }

            if (!string.IsNullOrEmpty(batchNumber))
            {
                sB += "10" + batchNumber;
            }

            // Writes the base property directly, so the override's 14-to-13 trimming is skipped.
            base.Value = sB;
        }

        public override string Value
        {
            get
            {
                // The stored form is 13 characters; callers see the 14-digit GTIN with the leading
                // zero restored.
                if (enableParsingGtin14 && base.Value.Length == 13)
                {
                    return "0" + base.Value;
                }

                return base.Value;
            }
            set
            {
                if (enableParsingGtin14 && value.Length == 14)
                {
                    base.Value = value.Substring(1);
                }
                else
                {
                    base.Value = value;
                }
            }
        }

        public string BatchNumber { get; private set; }
        public DateTime? BestBefore { get; private set; }

        private DateTime? GetBestBefore(string date)
        {
            // Empty or unparsable dates give null.
            if (string.IsNullOrEmpty(date))
            {
                return null;
            }

            DateTime dateTime;

            // A null provider means the current culture is used; the two-digit year is mapped to a
            // century by that culture's calendar.
            var valid = DateTime.TryParseExact(date,
                                               "yyMMdd",
                                               null,
                                               DateTimeStyles.None,
                                               out dateTime);
            // If the date is not valid, don't use it instead of throwing an exception
            if (!valid) return null;
            return dateTime;
        }

        private bool ValidateContent(string content)
        {
            if (string.IsNullOrEmpty(content))
            {
                return false;
            }

            // The last character is the digit being checked; the remaining digits are weighted 3,
            // 1, 3 and so on from the right. For "4006381333931" the sum is 89, rounded up to 90,
            // giving 1, which matches.
            IList<char> chars = content.ToCharArray().ToList();
            var testNumber = chars.Last() - '0';
            chars.RemoveAt(chars.Count - 1);

            var sum = chars.Reverse().Select((w, i) => (w - '0') * ((i % 2 == 0) ? 3 : 1)).Sum();
            var tenIfBigger = (int)(Math.Ceiling(sum / 10.0) * 10);
            var checkDigit = tenIfBigger - sum;

            return checkDigit == testNumber;
        }

        private int _checksum_ean13(string data)
        {
            // Returns -1 for a wrong length or any non-digit character.
            if (data.Length != 12 && data.Length != 13) return -1;

            for (int i = 0; i < data.Length; i++)
            {
                if (data[i] < '0' || data[i] > '9') return -1;
            }

            int evensum = 0;
            // Even indices are weighted 3 and odd indices 1, summing down from index 12. For
            // "0000000000001" the sum is 3, so the result is 7; a sum ending in 0 gives 0.
            for (int i = 12; i >= 0; --i)
            {
                int num = data[i] - '0';
                if ((i & 1) == 1)
                    evensum += num;
                else
                    evensum += num * 3;
            }
            int mod = evensum % 10;
            return (mod == 0) ? 0 : 10 - mod;
        }
    }
}
