/*
 * Keeps paging state for a bound view: two commands assigned from outside, plus the current page
 * and the page count. Each setter stores the value before raising a change notification named
 * after its property, so bindings read the new value. The notification fires even when the value
 * is unchanged.
 */
using System.Windows.Input;
using velnovio.MobileShared.Core;

namespace velnovio.Mobile.Controls
{
    public class NavigationControlViewModel : NotifyPropertyChangedBase
    {
        ICommand _nextCommand;
        ICommand _previousCommand;

        int _pageCurrent;
        int _pageCount;

        /// <summary>
        /// Both commands stay null until an owner assigns them, since nothing here creates them.
        /// </summary>
        public ICommand PreviousCommand
        {
            get => _previousCommand;
            set
            {
                _previousCommand = value;
                OnPropertyChanged(nameof(PreviousCommand));
            }
        }
        public ICommand NextCommand
        {
            get => _nextCommand;
            set
            {
                _nextCommand = value;
                OnPropertyChanged(nameof(NextCommand));
            }
        }

        public int PageCurrent
        {
            get => _pageCurrent;
            set
            {
                // Any integer is accepted, and PageCurrent is never checked against PageCount.
                _pageCurrent = value;
                OnPropertyChanged(nameof(PageCurrent));
            }
        }

        public int PageCount
        {
            get => _pageCount;
            set
            {
                _pageCount = value;
                OnPropertyChanged(nameof(PageCount));
            }
        }
    }
}
