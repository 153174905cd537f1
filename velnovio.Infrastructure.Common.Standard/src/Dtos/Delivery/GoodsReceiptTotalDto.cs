/*
 * Holds totals for one receipt: line, receipt and discount sums as decimals, and received and
 * ordered quantities as integers.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Delivery
{
    public class GoodsReceiptTotalDto
    {
        public int Id { get; set; }

        public decimal LinesTotal { get; set; }

        public decimal ReceiptTotal { get; set; }

        public decimal DiscountTotal { get; set; }

        public int ReceivedQuantity { get; set; }

        public int OrderedQuantity { get; set; }
    }
}
