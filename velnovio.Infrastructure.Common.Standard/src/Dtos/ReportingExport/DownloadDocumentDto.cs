/*
 * Asks for a document download by an optional id and a document type.
 */
using velnovio.Infrastructure.Common.Standard.Enums;
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.ReportingExport
{
    public class DownloadDocumentDto
    {
        public Guid? DocumentId { get; set; }       
        public DownloadDocumentTypeEnum DocumentType { get; set; }  
    }
}
