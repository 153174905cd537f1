/*
 * Wraps invoice-change events under the JSON key data, and the constructor starts Data as an empty
 * list so a new instance holds no null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Invoice
{
    public class InvoiceChangedEventListDto
    {
        public InvoiceChangedEventListDto()
        {
            Data = new List<InvoiceChangedEventDto>();
        }

        [JsonProperty("data")]
        public IList<InvoiceChangedEventDto> Data { get; set; }
    }
}
