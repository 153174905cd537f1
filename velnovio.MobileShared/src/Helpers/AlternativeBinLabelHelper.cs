namespace velnovio.MobileShared.Helpers
{
    public static class AlternativeBinLabelHelper
    {
        /// <summary>
        /// The label a bin is shown with: its name as scanned, trimmed.
        /// </summary>
        public static string ProcessBinLabel(string binName)
        {
            return binName?.Trim();
        }
    }
}
