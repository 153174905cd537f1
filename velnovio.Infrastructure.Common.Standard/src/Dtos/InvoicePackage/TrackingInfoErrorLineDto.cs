/*
 * Pairs an error message with the tracking info it refers to.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.InvoicePackage
{
    public class TrackingInfoErrorLineDto
    {
        public string ErrorMessage { get; set; }
        public TrackingInfoDto TrackingInfo { get; set; }
    }
}
