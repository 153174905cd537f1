/*
 * Holds storage routes keyed by document type plus owning object id, or by a document GUID.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class DocumentStorage
        {
            public const string Prefix = "api/v0.2/documentstorage";
            public const string TypeAndObjectId = "{documentType}/{domainObjectId:int:min(1)}";
            /// <summary>
            /// Matches only a segment that parses as a GUID.
            /// </summary>
            public const string DocumentId = "{documentId:guid}";
        }
    }
}
