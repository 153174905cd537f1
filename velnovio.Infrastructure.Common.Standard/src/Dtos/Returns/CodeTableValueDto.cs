/*
 * Holds one code-table entry as plain data: its id, the table type it belongs to, a code and
 * description, enabled, system and default flags, and a sort position.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Returns {
    public class CodeTableValueDto {
        public int Id { get; set; }
        public int CodeTableType { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public bool IsEnabled { get; set; }
        public bool IsSystem { get; set; }
        public bool IsDefault { get; set; }
        public int SortOrder { get; set; }
    }
}
