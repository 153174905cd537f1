/*
 * Sets the size of DynamicFontSizeLabel elements from the screen height when the renderer
 * attaches. Displays under 1280 pixels tall get a height request of 60 and font size 55, and
 * taller ones get 100 and 90. These values overwrite whatever the element had set.
 */
using Android.Content;
using Xamarin.Essentials;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(velnovio.Mobile.Controls.DynamicFontSizeLabel), typeof(velnovio.Mobile.Droid.Renders.DynamicFontSizeLabelRenderer))]

namespace velnovio.Mobile.Droid.Renders
{
    public class DynamicFontSizeLabelRenderer : LabelRenderer
    {
        public DynamicFontSizeLabelRenderer(Context context) : base(context) { }

       


        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Label> e)
        {
            base.OnElementChanged(e);

            // Any exception while reading the display info or setting the sizes is swallowed, and
            // the label keeps its earlier sizes.
            try
            {
                if (e.NewElement is Controls.DynamicFontSizeLabel)
                {
                    // The display height is measured, so on a portrait device this is the long
                    // side.
                    double displayHeight = DeviceDisplay.MainDisplayInfo.Height;
                    // A display exactly 1280 tall takes the second branch, so the boundary counts
                    // as large.
                    if (displayHeight < 1280)
                    {
                        Element.HeightRequest = 60;
                        Element.FontSize = 55;
                    }
                    else if (displayHeight >= 1280)
                    {
                        Element.HeightRequest = 100;
                        Element.FontSize = 90;
                    }
                }
            }
            catch { }
        }
    }
}
