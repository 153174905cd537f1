using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Infrastructure.Common.Standard.Enums.Core;
using velnovio.Infrastructure.Common.Standard.Resources;

namespace velnovio.Infrastructure.Common.Standard.Enums.Return
{
    /// <summary>
    /// Display text for each member comes from the VelnovioResource keys in the LocalizedDescription
    /// attributes.
    /// </summary>
    [LocalizedResource(typeof(VelnovioResource))]
    public enum ReturnRefundOptionEnum
    {
        /// <summary>
        /// Implicit values from 0, so DoNotCreateSepa is the default.
        /// </summary>
        [LocalizedDescription("ReturnOptions_DoNotCreateSepa", LocalizedDescriptionType.Default)]
        DoNotCreateSepa,
        [LocalizedDescription("ReturnOptions_Normal", LocalizedDescriptionType.Default)]
        Normal,
        [LocalizedDescription("ReturnOptions_DoNotRefund", LocalizedDescriptionType.Default)]
        DoNotRefund
    }
}
