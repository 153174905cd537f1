/*
 * Describes a stored document: Guid id, type, owning domain object id, optional creation date and
 * an optional reference to an invoice id.
 */
using velnovio.Infrastructure.Common.Standard.Enums.DocumentStorage;
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.DocumentStorage
{
    public class DocumentStorageDocumentDto
    {
        public Guid Id { get; set; }
        public DocumentStorageDocumentType DocumentType { get; set; }
        public int DomainObjectId { get; set; }
        public DateTime? CreateDate { get; set; }
        public int? CreditRefToInvoiceId { get; set; }
    }
}
