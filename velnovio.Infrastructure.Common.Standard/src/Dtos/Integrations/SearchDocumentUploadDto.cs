/*
 * Search criteria for document uploads; every field is nullable or a string, so each can be left
 * unset, and the property names are lower camel case.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Integrations
{
    public class SearchDocumentUploadDto
    {
        public DateTime? fromDate { get; set; }
        public DateTime? toDate { get; set; }
        public int? channelRef { get; set; }
        public string status { get; set; }
        public string invoiceNumber { get; set; }
        public string orderNrExternal { get; set; }
        public int? statusType { get; set; }
        public bool? channelEnabled { get; set; }
    }
}
