namespace velnovio.MobileShared.Helpers
{
    /// <summary>
    /// Reads a scanned picklist code: "&lt;picklist id&gt;" or "&lt;picklist id&gt;-&lt;bin group&gt;"; on
    /// scan-in the same text may name a transport bin.
    /// </summary>
    public static class ScannedPicklistHelper
    {
        private const char BinGroupSeparator = '-';

        public static bool IsValid(string scanned)
        {
            var separator = scanned?.IndexOf(BinGroupSeparator) ?? -1;
            return GetPicklistId(scanned) > 0 && (separator < 0 || GetBinGroup(scanned) != null);
        }

        /// <summary>
        /// The picklist id, or 0 when the code does not start with one.
        /// </summary>
        public static int GetPicklistId(string scanned)
        {
            var id = scanned?.Trim().Split(BinGroupSeparator)[0];
            return int.TryParse(id, out var picklistId) && picklistId > 0 ? picklistId : 0;
        }

        public static string GetBinGroup(string scanned)
        {
            // Only a code that starts with a picklist id has a bin group; "T-001" names a transport bin.
            var separator = scanned?.IndexOf(BinGroupSeparator) ?? -1;
            if (separator < 0 || GetPicklistId(scanned) == 0)
            {
                return null;
            }

            var binGroup = scanned.Substring(separator + 1).Trim();
            return binGroup.Length == 0 ? null : binGroup;
        }

        public static string GetTransportBinId(string scanned)
        {
            return string.IsNullOrWhiteSpace(scanned) ? null : scanned.Trim();
        }
    }
}
