/*
 * Holds invoice routes under api/v0.2/invoices for direct invoicing, searches, reports, printing,
 * box-based invoice creation, return tracking, and lookups by id or by invoice number.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Invoices
        {
            public const string Prefix = "api/v0.2/invoices";
            public const string DirectInvoice = "directinvoice";
            public const string UnprintedInvoices = "unprintedinvoices";
            public const string Search = "Search";
            public const string InvoiceOrders = "invoiceorders";
            /// <summary>
            /// Has two unconstrained parts: invoicereport/1001/L1 binds invoiceNumber and
            /// locationCode as text.
            /// </summary>
            public const string InvoiceReport = "invoicereport/{invoiceNumber}/{locationCode}";
            public const string InvoicePrint = "print";
            public const string PrintCreditDocument = "printcreditdocument";
            public const string CreateAndPrintInvoiceForFullBoxes = "createandprintinvoiceforfullboxes";
            public const string CreateAndPrintInvoiceForSpecificBox = "createandprintinvoiceforspecificbox";
            public const string EnableOrDisableInvoiceCreationAndPrinting = "automaticprinting";
            /// <summary>
            /// Identical strings to the InvoicePackages pair, so changing one group leaves the
            /// other as it was.
            /// </summary>
            public const string ReturnTrackingId = "returntrackingid";
            public const string ByReturnTrackingId = "returntrackingid/{returntrackingid}";
            public const string InvoicesAndCredits = "invoicesAndCreditsSearch";
            public const string Id = "{id:int:min(1)}";
            public const string HeaderInfoById = "{id:int:min(1)}/headerinfo";
            public const string LinesById = "{id:int:min(1)}/invoiceLinesForInvoice";
            /// <summary>
            /// invoiceNr comes before the literal invoiceNumber and is not constrained to int,
            /// unlike the int ids in the forms around it.
            /// </summary>
            public const string ByInvoiceNumber = "{invoiceNr}/invoiceNumber/";
            /// <summary>
            /// An id-first form leading to the stored document, for example 12/DocumentStorage/.
            /// </summary>
            public const string DocumentById = "{id:int:min(1)}/DocumentStorage/";
            public const string CusomerDetailsById = "{id:int:min(1)}/customer";
            public const string CreatePartialInvoiceForSpecificBoxNr = "createpartialinvoiceforspecificboxnr";
            public const string ElectronicInvoiceXml = "electronicinvoicexml/{invoiceNumber}";
        }
    }
}
