/*
 * Describes a saved export profile with its format, type, dataset, report group, stored procedure,
 * attached user role ids, optional layout and audit fields.
 */
using System;
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.ReportingExport
{
    public class ExportReportProfileDto
    {
        /// <summary>
        /// Starts UserRolesIds as an empty list so callers can add to it without a null check; the
        /// public setter can still replace it with null.
        /// </summary>
        public ExportReportProfileDto()
        {
            UserRolesIds = new List<int>();
        }
        public int Id { get; set; }
        public string Name { get; set; }
        public int ExportFormatId { get; set; }
        public string ExportFormatName { get; set; }
        public int ExportTypeId { get; set; }
        public string ExportTypeName { get; set; }
        /// <summary>
        /// DatasetId and ReportGroupId are nullable, so a profile may have no dataset or group
        /// linked.
        /// </summary>
        public int? DatasetId { get; set; }
        public string StoredProcedureName { get; set; }
        public int? ReportGroupId { get; set; }
        public string ReportGroupName { get; set; }
        public string DatasetName { get; set; }
        public string DatasetDescription { get; set; }
        public string DatasetVersion { get; set; }
        public List<int> UserRolesIds { get; set; }
        public DateTime RecordCreatedOn { get; set; }
        public string RecordCreatedBy { get; set; }
        public DateTime RecordModifiedOn { get; set; }
        public string RecordModifiedBy { get; set; }
        public int? ReportLayoutId { get; set; }
    }
}
