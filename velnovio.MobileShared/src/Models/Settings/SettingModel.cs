using velnovio.MobileShared.Core;

namespace velnovio.MobileShared.Models.Settings
{
    /// <summary>
    /// A row of the settings list.
    /// </summary>
    public abstract class SettingModel : NotifyPropertyChangedBase
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// A settings row with a value; a new value raises PropertyChanged, which the settings page stores.
    /// </summary>
    public class SettingModel<T> : SettingModel
    {
        private T _value;

        public T Value
        {
            get => _value;
            set
            {
                _value = value;
                OnPropertyChanged();
            }
        }
    }
}
