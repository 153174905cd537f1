/*
 * Carries a location code, a sequence of supplier order strings and a free-text comment.
 */
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Delivery
{
    public class DeliveryCreateByTemplateDto
    {
        public string LocationCode { get; set; }

        public IEnumerable<string> SupplierOrders{ get; set; }

        public string Comment { get; set; }
    }
}
