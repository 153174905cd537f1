/*
 * Returns a stored document's Base64 content with its file name, file type, domain object id and
 * MIME type.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.DocumentStorage
{
    public class DocumentStorageGetResultDto
    {
        public string ContentBase64 { get; set; }
        public string FileName { get; set; }
        public string FileType { get; set; }
        public int DomainObjectId { get; set; }
        public string MimeType { get; set; }
    }
}
