using System;

namespace velnovio.Infrastructure.Common.Standard.Enums.ShippingSeal
{
    /// <summary>
    /// Enum For Shipping Seal Image type
    /// </summary>
    public enum ShippingSealImageTypeEnum
    {
        /// <summary>
        /// Starts at 1; Type2 to Type4 follow as 2 to 4.
        /// </summary>
        Type1 = 1,
        Type2,
        Type3,
        Type4
    }
}
