using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Infrastructure.Common.Standard.Enums.Core;
using velnovio.Infrastructure.Common.Standard.Resources;

namespace velnovio.Infrastructure.Common.Standard.Enums.Delivery
{
    /// Classifies VelnovioDeliveryItems
    [LocalizedResource(typeof(VelnovioResource))]
    public enum OnDemandDeliveryClassification
    {
        //Items from normal delivery
        [LocalizedDescription("Delivery_NormalOrderItem", LocalizedDescriptionType.Default)]
        NormalOrderItem,
        //Items from StockOrderService
        [LocalizedDescription("Delivery_1ssItem", LocalizedDescriptionType.Default)]
        OneScanShipping,
        //Items not in stock or not ordered
        [LocalizedDescription("Delivery_NotOrderedItem", LocalizedDescriptionType.Default)]
        NotOrderedItem,

        //Items without special info
        [LocalizedDescription("Delivery_AmbientItem", LocalizedDescriptionType.Default)]
        Ambient
    }
}
