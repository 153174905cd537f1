/*
 * Describes a reporting dataset: its stored procedure, its version, a name and description in
 * English, German and French, and its group.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.ReportingExport
{
    public class DatasetInfo
    {
        /// <summary>
        /// Nested group reference holding only an id and a translated name.
        /// </summary>
        public class GroupInfo
        {
            public int Id { get; set; }
            public TranslatedStringField Name { get; set; }
        }

        public int Id { get; set; }
        public string StoredProcedureName { get; set; }
        public GroupInfo Group { get; set; }
        public TranslatedStringField Name { get; set; }
        public TranslatedStringField Description { get; set; }
        public string DatasetVersion { get; set; }
    }
}
