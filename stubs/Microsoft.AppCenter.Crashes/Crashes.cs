// Stand-in for Microsoft.AppCenter.Crashes: keeps the errors it is given in memory while enabled (no network).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        private static readonly List<Exception> Errors = new List<Exception>();

        public static bool IsEnabled { get; private set; } = true;

        /// <summary>
        /// The errors tracked while enabled.
        /// </summary>
        public static IReadOnlyList<Exception> TrackedErrors
        {
            get
            {
                lock (Errors)
                {
                    return Errors.ToArray();
                }
            }
        }

        public static Task SetEnabledAsync(bool enabled)
        {
            IsEnabled = enabled;
            return Task.CompletedTask;
        }

        public static void TrackError(Exception exception)
        {
            if (!IsEnabled)
            {
                return;
            }

            lock (Errors)
            {
                Errors.Add(exception);
            }
        }
    }
}
