using System;
using System.Linq;
using Xamarin.Forms;

namespace Sdk.BriveRen.Additions.internals.thirdPartyLibs
{
    /// <summary>
    /// Telerik's views are known by name only, so the SDK needs no reference to them.
    /// </summary>
    internal static class Telerik
    {
        internal static bool HasTelerik => AppDomain.CurrentDomain.GetAssemblies().Any(a => a.GetName().Name.StartsWith("Telerik.XamarinForms", StringComparison.Ordinal));

        /// <summary>
        /// The View held in the named property of a view whose type has the given name, else null.
        /// </summary>
        internal static View? ViewProperty(View view, string typeName, string propertyName)
        {
            if (view?.GetType().Name != typeName)
            {
                return null;
            }
            return view.GetType().GetProperty(propertyName)?.GetValue(view) as View;
        }
    }

    internal static class RadSideDrawer
    {
        internal class SideDrawerContent
        {
            public View? MainContent { get; set; }

            public View? DrawerContent { get; set; }
        }

        /// <summary>
        /// Null unless the view is a RadSideDrawer.
        /// </summary>
        internal static SideDrawerContent? Content(View view)
        {
            if (view?.GetType().Name != nameof(RadSideDrawer))
            {
                return null;
            }
            return new SideDrawerContent
            {
                MainContent = Telerik.ViewProperty(view, nameof(RadSideDrawer), "MainContent"),
                DrawerContent = Telerik.ViewProperty(view, nameof(RadSideDrawer), "DrawerContent")
            };
        }
    }

    internal static class RadSlideView
    {
        /// <summary>
        /// The slide shown now, or null unless the view is a RadSlideView.
        /// </summary>
        internal static View? Content(View view)
        {
            return Telerik.ViewProperty(view, nameof(RadSlideView), "SelectedItem");
        }
    }
}
