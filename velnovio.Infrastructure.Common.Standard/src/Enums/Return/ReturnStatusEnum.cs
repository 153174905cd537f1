/*
 * Lists the statuses a return can take, each tied to VelnovioResource keys so that a readable
 * description and a separate code text can be looked up through the LocalizedDescription
 * attributes.
 */
using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Infrastructure.Common.Standard.Enums.Core;
using velnovio.Infrastructure.Common.Standard.Resources;

namespace velnovio.Infrastructure.Common.Standard.Enums.Return
{
    /// <summary>
    /// Each member has two resource keys: a Default description and an Alternative code text.
    /// </summary>
    [LocalizedResource(typeof(VelnovioResource))]
    public enum ReturnStatusEnum
    {
        /// <summary>
        /// Values are explicit from 1, so 0 matches no return status.
        /// </summary>
        [LocalizedDescription("ReturnStatus_New", LocalizedDescriptionType.Default)]
        [LocalizedDescription("ReturnStatus_Code_New", LocalizedDescriptionType.Alternative)]
        New = 1,

        /// <summary>
        /// Received keeps the value 2 wherever it sits in the list, because the number is written
        /// out rather than implied.
        /// </summary>
        [LocalizedDescription("ReturnStatus_Received", LocalizedDescriptionType.Default)]
        [LocalizedDescription("ReturnStatus_Code_Received", LocalizedDescriptionType.Alternative)]
        Received = 2,

        /// <summary>
        /// Credited is 3, and its two keys follow the same ReturnStatus_ and ReturnStatus_Code_
        /// naming pattern as the other members.
        /// </summary>
        [LocalizedDescription("ReturnStatus_Credited", LocalizedDescriptionType.Default)]
        [LocalizedDescription("ReturnStatus_Code_Credited", LocalizedDescriptionType.Alternative)]
        Credited = 3,

        [LocalizedDescription("ReturnStatus_Rejected", LocalizedDescriptionType.Default)]
        [LocalizedDescription("ReturnStatus_Code_Rejected", LocalizedDescriptionType.Alternative)]
        Rejected = 4,

        /// <summary>
        /// Replaced = 5 is the highest value, so valid statuses span 1 to 5.
        /// </summary>
        [LocalizedDescription("ReturnStatus_Replaced", LocalizedDescriptionType.Default)]
        [LocalizedDescription("ReturnStatus_Code_Replaced", LocalizedDescriptionType.Alternative)]
        Replaced = 5
    }
}
