/*
 * One entry in a list of report layouts. It names its report group and dataset by id and name and
 * has creator and modifier names, times and a system flag.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.ReportingExport
{
    public class ReportLayoutListDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int ReportGroupId { get; set; }
        public string ReportGroupName { get; set; }
        public int DatasetId { get; set; }
        public string DatasetName { get; set; }
        public DateTime RecordCreatedOn { get; set; }
        public string RecordCreatedByUserName { get; set; }
        public DateTime RecordModifiedOn { get; set; }
        public string RecordModifiedByUserName { get; set; }
        public bool IsSystem { get; set; }
    }
}
