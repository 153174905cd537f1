/*
 * Item row inside a bin whose numbers are all non-nullable, so an unset price or quantity reads as
 * 0 rather than null.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Bins
{
    public class BinItemQuantityAndPriceResultDto
    {
        public int ItemId { get; set; }

        public string ItemName { get; set; }

        public string ImageUrl { get; set; }

        /// <summary>
        /// SupplierPrice and Price are decimals, which keep exact base-10 values.
        /// </summary>
        public decimal SupplierPrice { get; set; }

        public decimal Price { get; set; }

        public string Barcode { get; set; }

        public int Quantity { get; set; }
    }
}
