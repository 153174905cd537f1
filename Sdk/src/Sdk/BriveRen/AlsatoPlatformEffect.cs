/*
 * Gives an element's AlsatoEffect the native view the element is shown in while attached, and
 * clears it on detach.
 */
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ResolutionGroupName(Sdk.BriveRen.AlsatoEffect.GroupName)]
[assembly: ExportEffect(typeof(Sdk.BriveRen.AlsatoPlatformEffect), Sdk.BriveRen.AlsatoEffect.EffectName)]

namespace Sdk.BriveRen
{
    /// <summary>
    /// Hands the native view of the element to its AlsatoEffect while attached.
    /// </summary>
    public class AlsatoPlatformEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            // Only the first AlsatoEffect on the element receives the view.
            var effect = Element.Effects.OfType<AlsatoEffect>().FirstOrDefault();
            if (effect != null)
            {
                // Falls back to the container when there is no native control.
                effect.TargetView = Control ?? Container;
            }
        }

        protected override void OnDetached()
        {
            var effect = Element.Effects.OfType<AlsatoEffect>().FirstOrDefault();
            if (effect != null)
            {
                // The effect no longer holds a view that is detached.
                effect.TargetView = null;
            }
        }
    }
}
