// Stand-in for Microsoft.AppCenter.Crashes: takes the errors it is given and sends nothing (no network).
using System;
using System.Threading.Tasks;

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        public static Task SetEnabledAsync(bool enabled)
        {
            return Task.CompletedTask;
        }

        public static void TrackError(Exception exception)
        {
        }
    }
}
