/*
 * Bundles a profile's dataset, parameter definitions and optional layout id, like
 * ExportReportDocumentOptions but without SQL values or a row count.
 */
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.ReportingExport
{
    public class ExportReportProfileInfoDto
    {
        public DatasetInfo Dataset { get; set; }
        public List<ParameterInfo> Parameters { get; set; }
        public int? ReportLayoutId { get; set; }
    }
}
