// Stands in for Xamarin.Essentials Launcher: the addresses the app asks the system to open are recorded.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Launcher
    {
        /// <summary>What the app opened (a browser would show it), oldest first.</summary>
        public static IReadOnlyList<Uri> Opened => _opened;

        private static readonly List<Uri> _opened = new List<Uri>();

        public static Task OpenAsync(Uri uri)
        {
            if (uri == null)
            {
                throw new ArgumentNullException(nameof(uri));
            }
            lock (_opened)
            {
                _opened.Add(uri);
            }
            return Task.CompletedTask;
        }
    }
}
