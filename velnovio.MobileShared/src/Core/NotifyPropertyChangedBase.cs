/*
 * Gives bindable models a PropertyChanged event that subclasses raise from their setters through
 * OnPropertyChanged.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace velnovio.MobileShared.Core
{
    /// <summary>
    /// Base of the bindable models.
    /// </summary>
    public abstract class NotifyPropertyChangedBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called from a setter with no argument, the compiler passes that property's name.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
