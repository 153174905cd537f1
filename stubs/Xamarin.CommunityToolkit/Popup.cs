// Stand-in for Xamarin.CommunityToolkit's Popup: a view shown over the page until Dismiss(result).
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.UI.Views
{
    [ContentProperty(nameof(Content))]
    public class Popup : Element
    {
        private View _content;
        private TaskCompletionSource<object> _result;

        public View Content
        {
            get => _content;
            set
            {
                if (_content != null)
                {
                    _content.Parent = null;
                }

                _content = value;
                if (value != null)
                {
                    value.Parent = this;
                    SetInheritedBindingContext(value, BindingContext);
                }

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Whether a tap outside the popup (LightDismiss) closes it.
        /// </summary>
        public bool IsLightDismissEnabled { get; set; } = true;

        [TypeConverter(typeof(SizeTypeConverter))]
        public Size Size { get; set; }

        /// <summary>
        /// Closes the popup; ShowPopupAsync completes with result.
        /// </summary>
        public void Dismiss(object result)
        {
            if (PopupHost.Remove(this))
            {
                _result.TrySetResult(result);
            }
        }

        /// <summary>
        /// A tap outside the popup, for a host: closes it with no result when IsLightDismissEnabled.
        /// </summary>
        public void LightDismiss()
        {
            if (IsLightDismissEnabled)
            {
                Dismiss(null);
            }
        }

        internal Task<object> Show()
        {
            _result = new TaskCompletionSource<object>(TaskCreationOptions.RunContinuationsAsynchronously);
            PopupHost.Add(this);
            return _result.Task;
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (_content != null)
            {
                SetInheritedBindingContext(_content, BindingContext);
            }
        }
    }
}
