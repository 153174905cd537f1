/*
 * Describes one invoice-change event for Newtonsoft.Json, where each JsonProperty attribute fixes
 * the wire name, so Id travels as invoiceKey and reads 0 if that key is absent.
 */
using Newtonsoft.Json;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Invoice
{
    public class InvoiceChangedEventDto
    {
        [JsonProperty("invoiceKey")]
        public int Id { get; set; }
        [JsonProperty("invoiceNr")]
        public string InvoiceNumber { get; set; }
        [JsonProperty("trackingID")]
        public string ShipmentTrackingID { get; set; }
        [JsonProperty("returnTrackingId")]
        public string ReturnTrackingID { get; set; }
        [JsonProperty("changeSource")]
        public string ChangeSource { get; set; }
    }
}
