/*
 * Holds scan-in routes under api/v0.2/itemstock for putting into a box, finding an order line,
 * serial and batch checks, and history.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class ItemStock
        {
            public const string Prefix = "api/v0.2/itemstock";
            public const string PutIntoBox = "putintobox";
            public const string FindOrderlineForScanIn = "findorderline";
            public const string SerialNumberValid = "serial/valid";
            /// <summary>
            /// Sits beside SerialNumberValid under the same serial/ segment.
            /// </summary>
            public const string SerialNumberValidAndUnique = "serial/validunique";
            public const string BatchData = "batchData";
            public const string ScanInHistory = "history";
        }
    }
}
