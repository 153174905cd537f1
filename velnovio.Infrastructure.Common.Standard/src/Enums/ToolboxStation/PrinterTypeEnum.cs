/*
 * Printer categories by the document they print, numbered implicitly from ShippingLabel at 0 to
 * InvoicePackageDocuments at 5.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums.ToolboxStation
{
    /// <summary>
    /// PrinterTypeEnum.
    /// </summary>
    public enum PrinterTypeEnum
    {
        ShippingLabel,
        DeliveryNote,
        ReturnForm,
        InvoiceAndCreditDocument,
        ExternalShippingLabel,
        InvoicePackageDocuments
    }
}
