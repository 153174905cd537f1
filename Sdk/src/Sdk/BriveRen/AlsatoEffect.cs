using Xamarin.Forms;

namespace Sdk.BriveRen
{
    /// <summary>
    /// Marks a view whose taps the SDK follows. On Android it resolves to AlsatoPlatformEffect,
    /// which gives it the native view (TargetView) the view is shown in.
    /// </summary>
    public class AlsatoEffect : RoutingEffect
    {
        internal const string GroupName = "Alsato";
        internal const string EffectName = "AlsatoEffect";

        public AlsatoEffect(string viewType) : base(GroupName + "." + EffectName)
        {
            ViewType = viewType;
        }

        public string ViewType { get; }

        public Android.Views.View TargetView { get; internal set; }
    }
}
