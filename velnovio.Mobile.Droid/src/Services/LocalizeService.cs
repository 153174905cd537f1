/*
 * Maps the Android default locale to a .NET CultureInfo and can apply it to the current thread.
 * The Java locale string, such as "es_MX", becomes "es-MX" and is matched by exact name against
 * all .NET cultures. Any name without a match falls back to the invariant culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using velnovio.MobileShared.Interfaces;
using Thread = System.Threading.Thread;

namespace velnovio.Mobile.Droid.Services
{
    public class LocalizeService : ILocalize
    {
        private readonly IReadOnlyCollection<CultureInfo> _cultures;

        public LocalizeService()
        {
            _cultures = CultureInfo.GetCultures(CultureTypes.AllCultures);
        }

        public CultureInfo GetCurrentCultureInfo()
        {
            var netLanguage = Java.Util.Locale.Default.ToString().Replace("_", "-");
            return GetCultureInfoOrDefault(netLanguage);
        }

        public void SetLocale()
        {
            var netLanguage = Java.Util.Locale.Default.ToString().Replace("_", "-");
            var ci = GetCultureInfoOrDefault(netLanguage);
            // Only the calling thread's culture is changed. Other threads keep their own culture.
            Thread.CurrentThread.CurrentCulture = ci;
            Thread.CurrentThread.CurrentUICulture = ci;
        }
        
        
        private CultureInfo GetCultureInfoOrDefault(string name)
        {
            return _cultures.FirstOrDefault(x => x.Name == name) ?? CultureInfo.InvariantCulture;
        }
    }
}
