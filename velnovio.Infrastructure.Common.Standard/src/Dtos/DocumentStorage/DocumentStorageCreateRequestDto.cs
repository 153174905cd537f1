/*
 * Request to store a document: the domain object it belongs to, its type, a file name and the
 * content as Base64 text.
 */
using velnovio.Infrastructure.Common.Standard.Enums.DocumentStorage;

namespace velnovio.Infrastructure.Common.Standard.Dtos.DocumentStorage
{
    public class DocumentStorageCreateRequestDto
    {
        public int DomainObjectId { get; set; }
        public DocumentStorageDocumentType DocumentType { get; set; }
        public string FileName { get; set; }
        public string ContentBase64 { get; set; }
    }
}
