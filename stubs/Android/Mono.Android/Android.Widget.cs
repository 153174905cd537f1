// Stands in for Mono.Android's Android.Widget and Android.Text types: text views and their filters.
using System;
using System.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        private string _text = "";
        private Android.Text.IInputFilter[] _filters = new Android.Text.IInputFilter[0];
        private bool _selectAllOnFocus;
        private Drawable _right;

        public TextView(Context context) : base(context)
        {
        }

        /// <summary>Setting the text applies the filters; the text then counts as changed.</summary>
        public string Text
        {
            get => _text;
            set
            {
                var text = value ?? "";
                // Only length filters act here; any other IInputFilter is ignored, where Android
                // runs each filter on the new text.
                foreach (var filter in _filters.OfType<Android.Text.InputFilterLengthFilter>())
                {
                    if (text.Length > filter.Max)
                    {
                        text = text.Substring(0, filter.Max);
                    }
                }
                SelectionStart = SelectionEnd = text.Length;
                if (_text != text)
                {
                    _text = text;
                    TextChanged?.Invoke(this);
                }
            }
        }

        public string Hint { get; set; }

        public string Error { get; set; }

        public Android.Text.InputTypes InputType { get; set; }

        /// <summary>The right padding holds the right drawable, 24dp plus padding at density 2.</summary>
        public int CompoundPaddingRight => _right == null ? 0 : 64;

        internal int SelectionStart { get; private set; }

        internal int SelectionEnd { get; private set; }

        /// <summary>The text was set (by the app or typed); the Forms renderer follows it.</summary>
        internal event Action<TextView> TextChanged;

        /// <summary>The keyboard's action key (Done/Enter) was pressed in this view.</summary>
        internal event Action EditorAction;

        internal void PerformEditorAction() => EditorAction?.Invoke();

        public void SetText(string text, BufferType type)
        {
            Text = text;
        }

        public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom)
        {
            // Only the right drawable is kept, and it only sets CompoundPaddingRight; Android
            // draws all four.
            _right = right;
        }

        public void SetFilters(Android.Text.IInputFilter[] filters)
        {
            _filters = filters ?? new Android.Text.IInputFilter[0];
            Text = _text;
        }

        public void SetSelectAllOnFocus(bool selectAllOnFocus)
        {
            _selectAllOnFocus = selectAllOnFocus;
        }

        internal void Select(int start, int end)
        {
            SelectionStart = start;
            SelectionEnd = end;
        }

        /// <summary>Typing replaces the selection, or goes in at the cursor.</summary>
        internal void Type(string text)
        {
            var start = Math.Min(SelectionStart, SelectionEnd);
            var end = Math.Max(SelectionStart, SelectionEnd);
            var typed = _text.Substring(0, start) + text + _text.Substring(end);
            Text = typed;
        }

        internal override void OnFocusChanged(bool gainFocus)
        {
            if (gainFocus && _selectAllOnFocus)
            {
                Select(0, _text.Length);
            }
            base.OnFocusChanged(gainFocus);
        }

        public enum BufferType
        {
            Editable = 2
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }

        internal override bool Focusable => true;

        public void SelectAll()
        {
            Select(0, Text.Length);
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }
    }
}

namespace Android.Text
{
    public interface IInputFilter
    {
    }

    public class InputFilterLengthFilter : Java.Lang.Object, IInputFilter
    {
        public InputFilterLengthFilter(int max)
        {
            Max = max;
        }

        public int Max { get; }
    }

    [Flags]
    public enum InputTypes
    {
        ClassNumber = 2
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        internal Drawable()
        {
        }
    }
}

namespace AndroidX.Core.Content.Resources
{
    public static class ResourcesCompat
    {
        public static Android.Graphics.Drawables.Drawable GetDrawable(Android.Content.Res.Resources res, int id, Android.Content.Res.Resources.Theme theme)
        {
            // The resource is opened only to check it exists; an empty Drawable is returned and
            // the theme is ignored, where Android loads the image.
            using (res.Open(id))
            {
                return new Android.Graphics.Drawables.Drawable();
            }
        }
    }
}
