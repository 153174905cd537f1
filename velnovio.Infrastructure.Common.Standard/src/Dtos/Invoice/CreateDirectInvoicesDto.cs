/*
 * Request naming orders and order lines by integer id, plus an on-stock flag; both lists start
 * null.
 */
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Invoice
{
    public class CreateDirectInvoicesDto
    {
        public List<int> OrderIds { get; set; }
        public List<int> OrderlineIds { get; set; }
        public bool AllItemsOnStock { get; set; }
    }
}
