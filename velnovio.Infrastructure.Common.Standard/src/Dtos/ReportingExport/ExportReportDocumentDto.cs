/*
 * Describes an export report: its profile, group and dataset names, the options it ran with, its
 * status, a new flag and audit fields.
 */
using velnovio.Infrastructure.Common.Standard.Enums.Export;
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.ReportingExport
{
    public class ExportReportDocumentDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int? ProfileId { get; set; }
        public string ReportGroupName { get; set; }
        public string DatasetName { get; set; }
        public string DatasetDescription { get; set; }
        public ExportReportDocumentOptions ExportOptions { get; set; }
        public ExportDocumentStatus StatusId { get; set; }
        public bool IsNew { get; set; }
        /// <summary>
        /// DocumentStorageId and its creation time are nullable, so a report can exist without a
        /// stored document id.
        /// </summary>
        public Guid? DocumentStorageId { get; set; }
        public DateTime? DocumentStorageIdCreatedOn { get; set; }
        public DateTime RecordCreatedOn { get; set; }
        public string RecordCreatedBy { get; set; }
        public DateTime RecordModifiedOn { get; set; }
        public string RecordModifiedBy { get; set; }
    }
}
