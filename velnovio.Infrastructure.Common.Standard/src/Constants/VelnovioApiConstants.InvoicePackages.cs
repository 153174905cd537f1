/*
 * Holds invoice package routes for unpackaged and packaged lines per invoice, package creation,
 * delivery notes, label and form printing, tracking ids and label regeneration. The base path is
 * the InvoicePackage field rather than a field named Prefix. Most segments come in pairs: a bare
 * name and a ById variant that adds one int id of at least 1.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class InvoicePackages
        {
            public const string InvoicePackage = "api/v0.2/invoicepackages";
            public const string UnpackagedInvoiceLines = "unpackaged";
            /// <summary>
            /// Extends UnpackagedInvoiceLines with an invoice id, for example
            /// api/v0.2/invoicepackages/unpackaged/31.
            /// </summary>
            public const string UnpackagedInvoiceLinesById = "unpackaged/{invoiceId:int:min(1)}";
            public const string CreateInvoicePackage = "create";
            public const string InvoicePackagesByInvoice = "packaged";
            public const string InvoicePackagesByInvoiceById = "packaged/{invoiceId:int:min(1)}";
            public const string DeliveryNote = "deliveryNote";
            public const string DeliveryNoteById = "deliveryNote/{packageId:int:min(1)}";
            public const string TrackingId = "trackingid";
            public const string PrintDeliveryNote = "printDeliveryNote";
            public const string PrintShippingLabel = "printShippingLabel";
            public const string PrintReturnForm = "printReturnForm";
            public const string PrintReturnLabel = "printReturnLabel";
            /// <summary>
            /// Use this route when adding an item first time to the package
            /// </summary>
            public const string Item = "item";
            /// <summary>
            /// Use this route when editing items inside package, but not needing label regeneration
            /// </summary>
            public const string EditInvoicePackage = "editInvoicePackage"; 
            /// <summary>
            /// Use this route when editing package tracking IDs
            /// </summary>
            public const string EditPackageTrackingIds = "editInvoicePackage/trackingIds";
            /// <summary>
            /// Use this route when editing items inside package and needing label regeneration
            /// </summary>
            public const string CreateNewInvoicePackageLabel = "createNewInvoicePackageLabel"; 
            /// <summary>
            /// The third-party label and document printing segments take no id in the path.
            /// </summary>
            public const string PrintThirdPartyShippingLabel = "printThirdPartyShippingLabel";
            public const string PrintThirdPartyDocuments = "printThirdPartyDocuments";
            public const string ReturnTrackingId = "returntrackingid";
            /// <summary>
            /// returntrackingid has no type constraint, so any text binds. The same pair of strings
            /// also appears in Invoices.
            /// </summary>
            public const string ByReturnTrackingId = "returntrackingid/{returntrackingid}";
            public const string Id = "{id:int:min(1)}";
            /// <summary>
            /// Takes two ids: 31/createNewInvoicePackageLabel/4 binds invoiceId 31 and
            /// invoicePackageId 4, after the CreateNewInvoicePackageLabel segment.
            /// </summary>
            public const string DeleteOldAndCreateNew = "{invoiceId:int:min(1)}/createNewInvoicePackageLabel/{invoicePackageId:int:min(1)}";
            public const string GetExternalLabel = "{invoicePackageId:int:min(1)}/externallabel";
            public const string PrintErrorLabel = "printErrorLabel";
        }
    }
}
