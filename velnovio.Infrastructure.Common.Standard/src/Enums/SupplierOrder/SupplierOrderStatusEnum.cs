/*
 * Supplier order statuses numbered 1 to 4, each naming a VelnovioResource key through a
 * LocalizedDescription attribute of Default type.
 */
using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Infrastructure.Common.Standard.Enums.Core;
using velnovio.Infrastructure.Common.Standard.Resources;

namespace velnovio.Infrastructure.Common.Standard.Enums.SupplierOrder
{
    /// <summary>
    /// Display text comes from the VelnovioResource keys on each member.
    /// </summary>
    [LocalizedResource(typeof(VelnovioResource))]
    public enum SupplierOrderStatusEnum
    {
        /// <summary>
        /// Every value is explicit, so reordering members keeps their stored numbers, and zero, the
        /// default value, matches no status.
        /// </summary>
        [LocalizedDescription("OrderStatus_New", LocalizedDescriptionType.Default)]
        New = 1,
        [LocalizedDescription("OrderStatus_Ordered", LocalizedDescriptionType.Default)]
        Ord = 2, 
        [LocalizedDescription("OrderStatus_Confirmed", LocalizedDescriptionType.Default)]
        Con = 3, 
        [LocalizedDescription("OrderStatus_Closed", LocalizedDescriptionType.Default)]
        Cls = 4
    }
}
