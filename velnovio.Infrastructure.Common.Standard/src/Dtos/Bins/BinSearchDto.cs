/*
 * Bin search filter whose Normalize method tidies the text filters before use. It trims Name and
 * BinGroup, removes one percent sign at each end, and turns empty results and an empty BinLocation
 * list into null. Normalize runs only when a caller invokes it.
 */
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Bins
{
    public class BinSearchDto
    {
        public string Name { get; set; }

        public string BinGroup { get; set; }

        public List<string> BinLocation { get; set; }

        /// <summary>
        /// Normalize leaves this range as given, and nothing here checks that From is not above To.
        /// </summary>
        public int? SortNumberFrom { get; set; }

        public int? SortNumberTo { get; set; }

        public bool ClearCache { get; set; }

        /// <summary>
        /// Example: Name "  %A1% " trims to "%A1%", loses the leading sign to become "A1%", and
        /// then loses the trailing one to become "A1".
        /// </summary>
        public void Normalize()
        {
            if (Name != null)
            {
                Name = Name.Trim();
                if (Name.StartsWith("%"))
                {
                    Name = Name.Substring(1);
                }
                // The string ends with the sign, so LastIndexOf finds that final character and
                // exactly one trailing sign is cut; "%%" becomes "%", then empty, then null.
                if (Name.EndsWith("%"))
                {
                    Name = Name.Substring(0, Name.LastIndexOf("%"));
                }
                // A blank value, or one made only of wildcard signs, ends here, which leaves the
                // property null instead of an empty string.
                if (Name.Length == 0)
                {
                    Name = null;
                }
            }

            if (BinGroup != null)
            {
                BinGroup = BinGroup.Trim();
                if (BinGroup.StartsWith("%"))
                {
                    BinGroup = BinGroup.Substring(1);
                }
                if (BinGroup.EndsWith("%"))
                {
                    BinGroup = BinGroup.Substring(0, BinGroup.LastIndexOf("%"));
                }
                if (BinGroup.Length == 0)
                {
                    BinGroup = null;
                }
            }

            // The ?. check keeps a null list null; only an empty list is replaced.
            if (BinLocation?.Count == 0)
            {
                BinLocation = null;
            }
        }
    }
}
