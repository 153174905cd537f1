/*
 * Holds messaging event names; each value is "velnovioEX" followed by the constant's name, with
 * one exception.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public static class MessagingEventsConstants
    {
        public const string InvoiceCreated = "velnovioEXInvoiceCreated";
        public const string InvoiceChanged = "velnovioEXInvoiceChanged";
        public const string InvoiceDeleted = "velnovioEXInvoiceDeleted";
        public const string RequestPackageLabel = "velnovioEXRequestPackageLabel";
        public const string OrderCreated = "velnovioEXOrderCreated";
        public const string SupplierOrderCreated = "velnovioEXSupplierOrderCreated";
        public const string SupplierOrderChanged = "velnovioEXSupplierOrderChanged";
        public const string SupplierOrderStatusChanged = "velnovioEXSupplierOrderStatusChanged";
        public const string POSInoviceCreated = "velnovioEXPOSInoviceCreated";
        public const string ItemStockChanged = "velnovioEXItemStockChanged";
        public const string Debug = "velnovioEXDebug";
        public const string PicklistCreated = "velnovioEXPicklistCreated";
        public const string ReturnCreated = "velnovioEXReturnCreated";
        public const string PackageLabelSaved = "velnovioEXPackageLabelSaved";
        /// <summary>
        /// The exception: the value ends in "ToolboxJob", without the name's "Sent".
        /// </summary>
        public const string ToolboxJobSent = "velnovioEXToolboxJob";
        public const string RequestEntityRetrieve = "velnovioEXRequestEntityRetrieve";
        /// <summary>
        /// Its value is "velnovioEX" plus the value of MessagingEventNames.PickEvent.
        /// </summary>
        public const string PickEvents = "velnovioEXPickEvents";
        /// <summary>
        /// Not built that way from MessagingEventNames.ScanInBoxPhysicallyFull; this value lacks
        /// "Physically".
        /// </summary>
        public const string ScanInBoxFull = "velnovioEXScanInBoxFull";
    }
}
