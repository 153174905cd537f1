/*
 * Holds an item id, a flag named Is1SS, an on-demand delivery classification with its description
 * text, and an integer quantity.
 */
using velnovio.Infrastructure.Common.Standard.Enums.Delivery;


namespace velnovio.Infrastructure.Common.Standard.Dtos.Delivery
{
    public class ItemSpecialInfoDto
    {
        public int Id { get; set; }

        public bool Is1SS { get; set; }

        public OnDemandDeliveryClassification Classification { get; set; }

        public string ClassificationDescription { get; set; }

        public int Quantity { get; set; }
    }
}
