/*
 * Supplier order summary: order number, status from SupplierOrderStatusEnum, order date and an
 * external code string.
 */
using System;
using velnovio.Infrastructure.Common.Standard.Enums.SupplierOrder;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Supplier
{
    public class SupplierOrderDto
    {
        public int OrderNumber { get; set; }
        public SupplierOrderStatusEnum Status { get; set; }
        public DateTime OrderDate { get; set; }
        public string ExternalCode { get; set; }
    }
}
