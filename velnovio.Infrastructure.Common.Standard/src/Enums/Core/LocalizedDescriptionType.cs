using System;

namespace velnovio.Infrastructure.Common.Standard.Enums.Core
{
    /// <summary>
    /// Type of the Localized Description attribute.
    /// </summary>
    public enum LocalizedDescriptionType
    {
        /// <summary>
        /// Default is 0, so an attribute without an explicit type is treated as Default.
        /// </summary>
        Default = 0,
        Alternative = 1
    }
}
