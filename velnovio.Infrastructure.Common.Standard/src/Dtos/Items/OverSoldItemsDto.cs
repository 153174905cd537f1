/*
 * An item with the figures needed to weigh demand against stock: price, last supplier and its
 * delivery price, and quantities for open customer orders, open supplier orders, physical and
 * available stock.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Items
{
    public class OverSoldItemsDto
    {
        public int ItemId { get; set; }
        public string ItemName { get; set; }
        public string ItemNrInt { get; set; }
        public decimal Price { get; set; }
        public int LastSupplierId { get; set; }
        public string LastSupplierName { get; set; }
        public decimal LastDeliveryPrice { get; set; }
        public int OpenCustomerOrdersQty { get; set; }
        public int OpenSupplierOrdersQty { get; set; }
        public int PhysicalStockQty { get; set; }
        public int AvailableStockQty { get; set; }
    }
}
