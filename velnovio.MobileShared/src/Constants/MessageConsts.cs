/*
 * String keys for messages passed between parts of the app: alert dismissal, barcode scans from a
 * Zebra intent or the camera, search result selection and view-model events. Sender and subscriber
 * must use the same constant, or the message is never received.
 */
namespace velnovio.MobileShared.Constants
{
    /// <summary>
    /// MessagingCenter message constants
    /// </summary>
    public static class MessageConsts
    {
        public static class Alert
        {
            public const string Dismissed = "velnovio.mobile.Alert.Dismissed";
        }

        public static class Barcode
        {
            public const string ZebraBarcodeScannedIntent = "velnovio.mobile.Zebra.Barcode.Scanned";
            public const string CameraBarcodeScanned = "velnovio.mobile.Camera.Barcode.Scanned";
            public const string SearchResultSelected = "velnovio.mobile.Search.Result.Selected";
        }

        public static class ViewModel
        {
            public const string NewProcessModelOnSamePage = "velnovio.mobile.ViewModel.NewProcessModelOnSamePage";
            public const string StockMovementTypeSelected = "velnovio.mobile.ViewModel.StockMovementTypeSelected";
        }
    }
}
