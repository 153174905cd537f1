// Stand-in helper for hosts of Xamarin.CommunityToolkit popups (no renderer here): the popups shown now.
using System.Collections.Generic;

namespace Xamarin.CommunityToolkit.UI.Views
{
    public static class PopupHost
    {
        private static readonly List<Popup> ShownPopups = new List<Popup>();

        /// <summary>
        /// The popups shown and not yet dismissed, oldest first (the last is on top).
        /// </summary>
        public static IReadOnlyList<Popup> Shown
        {
            get
            {
                lock (ShownPopups)
                {
                    return ShownPopups.ToArray();
                }
            }
        }

        internal static void Add(Popup popup)
        {
            lock (ShownPopups)
            {
                ShownPopups.Add(popup);
            }
        }

        internal static bool Remove(Popup popup)
        {
            lock (ShownPopups)
            {
                return ShownPopups.Remove(popup);
            }
        }
    }
}
