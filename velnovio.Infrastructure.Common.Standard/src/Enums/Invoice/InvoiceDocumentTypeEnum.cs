/*
 * Invoice document kinds, numbered implicitly from INVOICE at 0 to ACCOUNTING_EXPORT at 3.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums.Invoice
{
    public enum InvoiceDocumentTypeEnum
    {
        INVOICE,
        CREDIT,
        REPORT,
        ACCOUNTING_EXPORT
    }
}
