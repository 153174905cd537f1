/*
 * Inspects a view's gesture recognizers for single-tap TapGestureRecognizers. One method tells
 * whether any exist and the other returns the first. Both treat a null or empty list as having
 * none.
 */
using System.Linq;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Sdk.BriveRen
{
    internal static class AlsatoGestureAnalyzer
    { 
        internal static bool HasTapGestureRecognizerOneTap(IList<IGestureRecognizer>? gestures)
        {
            if (gestures == null || gestures.Count == 0)
                return false;

            return gestures.OfType<TapGestureRecognizer>().Any(tapRecognizer => tapRecognizer.NumberOfTapsRequired == 1);

        }
        internal static TapGestureRecognizer? getFirstTapGestureRecognizer(IList<IGestureRecognizer>? gestures)
        {
            if (gestures == null || gestures.Count == 0)
                return null;

            // Returns null when the only tap recognizers need two or more taps.
            return gestures.OfType<TapGestureRecognizer>().FirstOrDefault(it => it.NumberOfTapsRequired == 1);
        }
    }
}
