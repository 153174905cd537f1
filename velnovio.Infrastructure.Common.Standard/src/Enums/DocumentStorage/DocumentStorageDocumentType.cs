/*
 * Kinds of stored document; Invoices is 1 and later members count up to ReportingExportDocument at
 * 7.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums.DocumentStorage
{
    public enum DocumentStorageDocumentType
    {
        Invoices = 1,
        ReturnImage,
        Reminders,
        AmazonInvoices,
        AccountingExportDocument,
        InvoicePackageDocuments,
        ReportingExportDocument
    }
}
