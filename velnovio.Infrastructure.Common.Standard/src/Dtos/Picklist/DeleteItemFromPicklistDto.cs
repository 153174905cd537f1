/*
 * Names a bin, item and quantity to remove from a picklist, with an optional order line id.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Picklist
{
    public class DeleteItemFromPicklistDto
    {
        public int BinId { get; set; }
        public int ItemId { get; set; }
        public int Quantity { get; set; }
        public int? OrderlineId { get; set; }
    }  
}
