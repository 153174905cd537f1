/*
 * Label whose height and font size the Android renderer sets from the display size.
 */
using Xamarin.Forms;

namespace velnovio.Mobile.Controls
{
    public class DynamicFontSizeLabel : Label
    {
    }
}
