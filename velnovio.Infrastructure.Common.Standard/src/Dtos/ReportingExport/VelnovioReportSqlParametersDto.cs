using System.Numerics;

namespace velnovio.Infrastructure.Common.Standard.Dtos.ReportingExport
{
    /// <summary>
    /// One SQL parameter of a report as read from storage. Most fields are nullable, so a missing
    /// value stays distinct from false or zero. This differs from ParameterInfo, where Visible and
    /// AllowAllValue are plain bools and a missing value becomes false.
    /// </summary>
    public class VelnovioReportSqlParametersDto
    {
        /// <summary>
        /// Id
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Name of the parameter
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Translated title
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// Description of the parameter
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// DataType
        /// </summary>
        public int? DataTypeId { get; set; }
        /// <summary>
        /// DateTimeFormat
        /// </summary>
        public string DateTimeFormat { get; set; }
        /// <summary>
        /// Default value of the parameter
        /// </summary>
        public string DefaultValue { get; set; }
        /// <summary>
        /// Database data type of the parameter
        /// </summary>
        public string DatabaseDataType { get; set; }
        /// <summary>
        /// Special default value of the parameter
        /// </summary>
        public int? SpecialDefaultValue { get; set; }
        /// <summary>
        /// Is parameter hidden or not
        /// </summary>
        public bool? IsVisible { get; set; }
        /// <summary>
        /// Custom sql list query of the parameter
        /// </summary>
        public string CustomSqlListQuery { get; set; }
        /// <summary>
        /// Is the parameter allowed to select All
        /// </summary>
        public bool? IsAllAllowed { get; set; }
        /// <summary>
        /// Language id
        /// </summary>
        public int? LanguageId { get; set; }
    }
}
