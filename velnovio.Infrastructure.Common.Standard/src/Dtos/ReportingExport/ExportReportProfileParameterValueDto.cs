/*
 * Defines report parameters and pairs one with a chosen value held as a string.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.ReportingExport
{
    /// <summary>
    /// Describes one parameter: its name, translated title, int data type, formats, optional
    /// dropdown query, defaults, visibility, and whether an all value is allowed.
    /// </summary>
    public class ParameterInfo
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public TranslatedStringField Title { get; set; }
        public int DataType { get; set; }
        public string DateTimeFormat { get; set; }
        public string CustomDropDownQuery { get; set; }
        public string DefaultValue { get; set; }
        public int? SpecialDefaultValue { get; set; }
        public bool Visible { get; set; }
        public bool AllowAllValue { get; set; }
        public string DatabaseDataType { get; set; }
    }

    public class ExportReportProfileParameterValueDto
    {
        /// <summary>
        /// Despite the plural name, this holds a single ParameterInfo.
        /// </summary>
        public ParameterInfo Parameters { get; set; }
        public string SelectedValue { get; set; }
    }
}
