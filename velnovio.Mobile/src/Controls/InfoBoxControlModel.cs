/*
 * Holds the texts, icon path and commands that the info panel's bindings read, one property for
 * each bound element.
 */
using velnovio.MobileShared.Core;
using System.Windows.Input;

namespace velnovio.Mobile.Controls
{
    public class InfoBoxControlModel : NotifyPropertyChangedBase
    {
        public string IconPath { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public string ButtonLeftText { get; set; }

        public string ButtonRightText { get; set; }

        /// <summary>
        /// Bound to the left button's Command, so it runs when that button is tapped.
        /// </summary>
        public ICommand ButtonLeftCommand { get; set; }

        public ICommand ButtonRightCommand { get; set; }
    }
}
