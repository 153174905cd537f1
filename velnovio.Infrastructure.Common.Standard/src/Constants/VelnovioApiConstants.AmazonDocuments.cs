/*
 * Holds status update, listing and single lookup routes for a document group under its own Prefix.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class AmazonDocuments
        {
            public const string Prefix = "api/v0.2/AmazonDocuments";
            public const string UpdateDocumentsStatus = "UpdateDocuments";
            public const string GetDocuments = "GetDocuments";
            /// <summary>
            /// {id} has no constraint, so any segment text binds, not only numbers.
            /// </summary>
            public const string GetById = "GetById/{id}";
        }
    }
}
