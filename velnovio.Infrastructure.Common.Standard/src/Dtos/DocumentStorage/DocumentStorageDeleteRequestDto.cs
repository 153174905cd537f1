/*
 * Identifies a stored document for deletion by its stream Guid and its document type.
 */
using velnovio.Infrastructure.Common.Standard.Enums.DocumentStorage;
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.DocumentStorage
{
    public class DocumentStorageDeleteRequestDto
    {
        public Guid StreamId { get; set; }
        public DocumentStorageDocumentType DocumentType { get; set; }
    }
}
