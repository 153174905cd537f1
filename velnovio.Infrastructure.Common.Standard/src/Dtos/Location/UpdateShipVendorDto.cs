/*
 * Carries the editable settings of a ship vendor. It holds identity, flags for picklists,
 * scan-out, reprint weight, file naming and return labels, carrier and tracking data, import and
 * export folders, stored procedure names and polling options.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Location
{
    public class UpdateShipVendorDto
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public bool CheckedForPicklist { get; set; }
        public bool DoScanOutOnInvoiceCreate { get; set; }
        public bool WeightInputOnReprint { get; set; }
        public bool UseOnlyInvoiceNrInFilename { get; set; }
        /// <summary>
        /// Explicitly false by default, so a vendor sent without this field stays enabled.
        /// </summary>
        public bool Disabled { get; set; } = false;

        public bool PrintReturnLabel { get; set; }

        public bool AskPackageType { get; set; }

        public string CarrierCode { get; set; }

        public string CarrierServiceCode { get; set; }

        public bool Tracking { get; set; }

        public string TrackingUrl { get; set; }

        public string ImportFolder { get; set; }

        public string ReturnTrackingIdPrefix { get; set; }

        /// <summary>
        /// Nullable, so a request can leave the return tracking id length unset, whereas
        /// FunctionalityVersionId is a plain int and reads 0 if omitted.
        /// </summary>
        public int? ReturnTrackingIdLength { get; set; }

        public bool AutoGenerateReturnTrackingId { get; set; }

        public int FunctionalityVersionId { get; set; }

        public int? ConnectedChannelId { get; set; }

        public string PollLabelTemplate { get; set; }
        public string ExportFolder { get; set; }
        public string ExportFileExtension { get; set; }
        public string SQLproc { get; set; }
        public string SQLprocDetail1 { get; set; }
        public string SQLprocDetail2 { get; set; }
        public string PollingFileEncoding { get; set; }
        public string AutomationRuleId { get; set; }
    }
}
