/*
 * Scan-in settings for one item: which of batch number, best-before date, measurement and serial
 * number must be captured, and whether scan-in is personalized. It adds images and order data,
 * with OrderLocked and OrderNr held as strings.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Items
{
    public class ScanInItemInfoDto
    {
        public int Id { get; set; }
        public bool BatchNumberRequired { get; set; }
        public bool BestBeforeDateRequired { get; set; }
        public bool MeasurementRequired { get; set; }
        public bool SerialNrRequired { get; set; }
        public bool IsPersonalizedScanIn { get; set; }
        public string OrderLocked { get; set; }
        public string PicLinkLarge { get; set; }
        public string PicLinkSmall { get; set; }
        public string OrderNr { get; set; }
    }
}
