using System.Globalization;
using velnovio.Infrastructure.Common.Standard.Caching;

namespace velnovio.MobileShared.Core
{
    /// <summary>
    /// A task cache whose entries are kept per UI culture.
    /// </summary>
    public class TaskCacheLocalized<TValue> : TaskCache<TValue>
    {
        protected override string DecorateKey(string s)
        {
            return $"{s}_{CultureInfo.CurrentUICulture.Name}";
        }
    }
}
