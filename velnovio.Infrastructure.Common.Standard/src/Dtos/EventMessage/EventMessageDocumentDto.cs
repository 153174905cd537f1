/*
 * Names a document by an optional id, a number string and an invoice document type enum value.
 */
using velnovio.Infrastructure.Common.Standard.Enums.Invoice;


namespace velnovio.Infrastructure.Common.Standard.Dtos.EventMessage
{
    public class EventMessageDocumentDto
    {
        public int? DocumentId { get; set; }

        public string DocumentNr { get; set; }

        public InvoiceDocumentTypeEnum DocumentType { get; set; }
    }
}
