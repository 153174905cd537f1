/*
 * Small Xamarin.Forms helpers for focusing controls, scrolling a view back to its top and
 * attaching tap commands to labels.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace velnovio.Mobile.Helpers
{
    public static class UiHelper
    {
        public static async Task FocusControl(VisualElement element)
        {
            // When Focus returns false, the helper waits 50 ms and tries again once. The result of
            // the second try is not checked.
            if (!element.Focus())
            {
                //This is to workaround the focus issue in Android
                await Task.Delay(50);
                element.Focus();
            }
        }

        public static async Task ScrollToTop(ScrollView scrollViewElement, bool animated = false)
        {
			await scrollViewElement.ScrollToAsync(0, 0, animated);
        }

        public static void AddTapGestureRecognizer(Label label, ICommand command)
        {
            // A null command adds no recognizer, so the label stays untappable.
            if (command == null)
                return;

            var tapGestureRecognizer = new TapGestureRecognizer
                                       {
                                           Command = command
                                       };

            label.GestureRecognizers.Add(tapGestureRecognizer);
        }
    }
}
