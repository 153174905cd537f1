/*
 * Result of creating an invoice package: the package, whether the whole invoice is shipped, which
 * documents were printed, and a message.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.InvoicePackage
{
    public class InvoicePackageCreatedDto
    {
        public InvoicePackageDto InvoicePackage { get; set; }
        public bool IsFullInvoiceShipped { get; set; }
        /// <summary>
        /// Print flags start false explicitly, the same as the bool default.
        /// </summary>
        public bool IsDeliveryNotePrinted { get; set;} = false;
        public bool IsPackageLabelPrinted { get; set; } = false;
        public bool IsInvoicePrinted { get; set; } = false;
        public bool IsReturnFormPrinted { get; set; } = false;
        public string Message { get; set; }
    }
}
