/*
 * One quick-search hit: the document kind, its id and name, and the customer's name and external
 * number. DocumentId may be null.
 */
using velnovio.Infrastructure.Common.Standard.Enums;

namespace velnovio.Infrastructure.Common.Standard.Dtos
{
    public class QuickSearchResultDto
    {
        public DocumentType DocumentType { get; set; }
        public int? DocumentId { get; set; }
        public string DocumentName { get; set; }
        public string CustomerName { get; set; }
        public string CustomerNrExternal { get; set; }
    }
}
