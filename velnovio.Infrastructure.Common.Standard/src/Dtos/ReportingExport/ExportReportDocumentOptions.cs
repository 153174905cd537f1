/*
 * Captures how a report runs: the dataset, its parameter definitions, string-to-string SQL
 * parameter values, and an optional layout id and row count.
 */
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.ReportingExport
{
    public class ExportReportDocumentOptions
    {
        public DatasetInfo Dataset { get; set; }
        public List<ParameterInfo> Parameters { get; set; }
        public Dictionary<string, string> SqlParameters { get; set; }
        public int? ReportLayoutId { get; set; }
        public int? RowCount { get; set; }
    }
}
