/*
 * Return kinds valued 1 to 3, each tagged through LocalizedDescription with a VelnovioResource key
 * and the Default description type.
 */
using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Infrastructure.Common.Standard.Enums.Core;
using velnovio.Infrastructure.Common.Standard.Resources;

namespace velnovio.Infrastructure.Common.Standard.Enums.Return
{
    /// <summary>
    /// Display text comes from the VelnovioResource keys given on each member.
    /// </summary>
    [LocalizedResource(typeof(VelnovioResource))]
    public enum ReturnTypeEnum
    {
        /// <summary>
        /// The explicit 1 here makes the next two members 2 and 3, so zero, the default value,
        /// matches no return type.
        /// </summary>
        [LocalizedDescription("Return_SpecialCaseItem", LocalizedDescriptionType.Default)]
        SpecialCaseItem = 1,
        [LocalizedDescription("Return_SpecialCaseCompleteReturn", LocalizedDescriptionType.Default)]
        SpecialCaseCompleteReturn,
        [LocalizedDescription("Return_NormalReturn", LocalizedDescriptionType.Default)]
        NormalReturn
    }
}
