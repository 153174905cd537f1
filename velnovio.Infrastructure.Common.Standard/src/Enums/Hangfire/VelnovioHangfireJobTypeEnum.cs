using System;

namespace velnovio.Infrastructure.Common.Standard.Enums.Hangfire
{
    /// <summary>
    /// Hangfire Job Type Enum
    /// </summary>
    public enum VelnovioHangfireJobTypeEnum
    {
        /// <summary>
        /// Single is 0 and therefore the default job type.
        /// </summary>
        Single,
        Scheduled
    }
}
