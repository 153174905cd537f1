/*
 * Describes one invoice line, nesting item details as an ItemInfoDto reference that stays null
 * until assigned, while Quantity and LineAmount default to 0.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Items;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Invoice
{
    public class InvoiceLineDto
    {
        public int InvLineKey { get; set; }
        public ItemInfoDto Item { get; set; }
        public string SerialNumber { get; set; }
        public int Quantity { get; set; }
        public bool HasReturn { get; set; }
        public decimal LineAmount { get; set; }
        public int OrderLineId { get; set; }
    }
}
