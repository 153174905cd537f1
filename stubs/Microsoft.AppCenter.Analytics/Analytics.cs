// Stand-in for Microsoft.AppCenter.Analytics: keeps the events it is given in memory while enabled (no network).
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        private static readonly List<KeyValuePair<string, IDictionary<string, string>>> Events =
            new List<KeyValuePair<string, IDictionary<string, string>>>();

        public static bool IsEnabled { get; private set; } = true;

        /// <summary>
        /// The events tracked while enabled: name and properties.
        /// </summary>
        public static IReadOnlyList<KeyValuePair<string, IDictionary<string, string>>> TrackedEvents
        {
            get
            {
                lock (Events)
                {
                    return Events.ToArray();
                }
            }
        }

        public static Task SetEnabledAsync(bool enabled)
        {
            IsEnabled = enabled;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Unlike App Center, which ignores events tracked before AppCenter.Start has run, this
        /// stub records each event whenever IsEnabled holds, Start or not.
        /// </summary>
        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
            if (!IsEnabled)
            {
                return;
            }

            lock (Events)
            {
                Events.Add(new KeyValuePair<string, IDictionary<string, string>>(name,
                    properties == null ? null : new Dictionary<string, string>(properties)));
            }
        }
    }
}
