/*
 * Carries an invoice PDF for upload as Base64 text, with its order, invoice and marketplace
 * identifiers.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Invoice
{
    public class UploadInvoicePdfDto
    {
        public string OrderNrExternal { get; set; }
        public string InvoiceNumber { get; set; }
        public string ContentBase64String { get; set; }
        public string MarketplaceId { get; set; }
        /// <summary>
        /// Defaults to "Invoice" unless the caller sets another value.
        /// </summary>
        public string DocumentType { get; set; } = "Invoice";
    }
}
