// The device's screen: the shown Forms page as text lines, with a reference ([e1], [b1], ...) for
// everything the user can type into or tap, and the dialog and snackbar on top.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Widget;
using Button = Xamarin.Forms.Button;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AApplication = Android.App.Application;
using AView = Android.Views.View;

namespace AndroidDevice
{
    internal static class Screen
    {
        /// <summary>Something shown that a command can name: an element, a list row, a toolbar item, a dialog button.</summary>
        internal sealed class Target
        {
            public string Ref;
            public string Text;
            public object Item;
            public ListView List;
            public int Group = -1;
            public int Index;
        }

        private static List<Target> _targets = new List<Target>();

        internal static IReadOnlyList<Target> Targets => _targets;

        internal static string Render()
        {
            var app = AApplication.Current;
            var text = new StringBuilder();
            var targets = new List<Target>();
            var counters = new Dictionary<char, int>();
            void Add(char kind, object item, string line, ListView list = null, int group = -1, int index = 0)
            {
                counters.TryGetValue(kind, out var n);
                counters[kind] = ++n;
                var reference = kind.ToString() + n;
                targets.Add(new Target { Ref = reference, Text = line, Item = item, List = list, Group = group, Index = index });
                text.AppendLine("[" + reference + "] " + line);
            }

            var page = ContentPage();
            if (app.TopActivity == null)
            {
                text.AppendLine("(the app is closed)");
            }
            else if (page == null)
            {
                text.AppendLine("(" + app.TopActivity.GetType().Name + ")");
            }
            else
            {
                text.AppendLine("== " + (page.Title ?? page.GetType().Name) + " ==");
                foreach (var item in PageHost.Current.ShownPages.SelectMany(p => p.ToolbarItems).Distinct())
                {
                    // An item without text shows its icon's file name.
                    Add('t', item, "toolbar: " + (item.Text ?? (item.IconImageSource as FileImageSource)?.File) + (item.IsEnabled ? "" : " (disabled)"));
                }
                foreach (var tabbed in PageHost.Current.ShownPages.OfType<TabbedPage>())
                {
                    foreach (var tab in tabbed.Children)
                    {
                        Add('t', tab, "tab: " + tab.Title + (tab == tabbed.CurrentPage ? " *" : ""));
                    }
                }
                Walk(page, Add, text);
            }

            foreach (var popup in Xamarin.CommunityToolkit.UI.Views.PopupHost.Shown)
            {
                text.AppendLine("+-- popup");
                if (popup.Content != null)
                {
                    Visit(popup.Content, Add, text);
                }
                text.AppendLine("+--");
            }

            var alert = app.Dialogs.LastOrDefault();
            if (alert != null)
            {
                text.AppendLine("+-- dialog: " + alert.Title);
                if (!string.IsNullOrEmpty(alert.Message))
                {
                    text.AppendLine("| " + alert.Message);
                }
                foreach (var edit in alert.ContentView.Tree().OfType<EditText>())
                {
                    Add('d', edit, "| " + (edit.Hint ?? "field") + ": " + edit.Text + (edit.IsFocused ? " *" : "") + (edit.Error != null ? " ! " + edit.Error : ""));
                }
                for (int i = 0; alert.Items != null && i < alert.Items.Length; i++)
                {
                    Add('d', alert, "| " + alert.Items[i], index: i);
                }
                foreach (var button in alert.Buttons.Values)
                {
                    Add('d', button, "| (" + button.Text + ")");
                }
                text.AppendLine("+--");
            }
            var snackbar = Google.Android.Material.Snackbar.Snackbar.Current;
            if (snackbar != null && app.TopActivity != null)
            {
                text.AppendLine("(snackbar) " + snackbar.Text);
            }
            _targets = targets;
            return text.ToString();
        }

        /// <summary>The page the user looks at: the flyout when it is open, else the innermost shown page.</summary>
        internal static Page ContentPage()
        {
            var shown = PageHost.Current?.ShownPages;
            if (shown == null || shown.Count == 0)
            {
                return null;
            }
            var flyout = shown.OfType<FlyoutPage>().LastOrDefault(f => f.IsPresented);
            if (flyout != null)
            {
                return flyout.Flyout;
            }
            return shown.Last(p => !PageHost.ShownChildren(p).Any());
        }

        /// <summary>The native view with the focus: in the top dialog if one is open, else in the activity.</summary>
        internal static AView FocusedView()
        {
            var app = AApplication.Current;
            var dialog = app.Dialogs.LastOrDefault();
            return dialog != null ? dialog.Window.Focused : app.TopActivity?.CurrentFocus;
        }

        private delegate void AddTarget(char kind, object item, string line, ListView list = null, int group = -1, int index = 0);

        private static void Walk(Element element, AddTarget add, StringBuilder text)
        {
            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                if (!(child is Page))
                {
                    Visit(child, add, text);
                }
            }
        }

        /// <summary>Writes one element: a field, button, list... as a target line, a label as text, a layout by its children.</summary>
        private static void Visit(Element child, AddTarget add, StringBuilder text)
        {
            // Only IsVisible hides an element here, so a view with Opacity 0, or one placed
            // outside the visible area, is still listed even though Android draws nothing for it.
            if (child is VisualElement visual && !visual.IsVisible)
            {
                return;
            }
            // A grid row of height 0 lays its children out with no height: they are not seen.
            if (child.Parent is Grid grid && Grid.GetRow(child) < grid.RowDefinitions.Count
                && grid.RowDefinitions[Grid.GetRow(child)].Height is var height && height.IsAbsolute && height.Value == 0)
            {
                return;
            }
            switch (child)
            {
                case Entry entry:
                    // A password entry shows one asterisk per character here, where Android draws
                    // a dot for each character.
                    var value = entry.IsPassword && !string.IsNullOrEmpty(entry.Text) ? new string('*', entry.Text.Length) : entry.Text;
                    add('e', entry, (entry.Placeholder ?? entry.AutomationId ?? "entry") + ": " + value + State(entry) + (entry.IsFocused ? " *" : ""));
                    return;
                case SearchBar search:
                    add('e', search, (search.Placeholder ?? "search") + ": " + search.Text + State(search));
                    return;
                case Button button:
                    add('b', button, "(" + button.Text + ")" + State(button));
                    return;
                case ImageButton imageButton:
                    add('b', imageButton, "(" + (imageButton.AutomationId ?? "image") + ")" + State(imageButton));
                    return;
                case Switch toggle:
                    add('s', toggle, "switch: " + (toggle.IsToggled ? "on" : "off") + State(toggle));
                    return;
                case Picker picker:
                    add('p', picker, (picker.Title ?? "picker") + ": " + (picker.SelectedIndex >= 0 ? picker.Items[picker.SelectedIndex] : "") + State(picker));
                    return;
                case DatePicker date:
                    add('p', date, "date: " + date.Date.ToString(date.Format ?? "d") + State(date));
                    return;
                case ActivityIndicator busy:
                    if (busy.IsRunning)
                    {
                        text.AppendLine("(busy)");
                    }
                    return;
                case ListView list:
                    WalkList(list, add, text);
                    return;
                case Label label:
                    var labelText = label.FormattedText?.ToString() ?? label.Text;
                    if (Tappable(label))
                    {
                        add('o', label, labelText);
                    }
                    else if (!string.IsNullOrWhiteSpace(labelText))
                    {
                        text.AppendLine(labelText);
                    }
                    return;
            }
            if (child is View view && Tappable(view))
            {
                add('o', view, string.Join(" | ", Texts(view)));
                return;
            }
            Walk(child, add, text);
        }

        private static void WalkList(ListView list, AddTarget add, StringBuilder text)
        {
            var controller = (IListViewController)list;
            if (controller.HeaderElement != null)
            {
                Walk(controller.HeaderElement, add, text);
            }
            if (list.IsRefreshing)
            {
                text.AppendLine("(refreshing)");
            }
            var items = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            // Every row of the list is written out, including rows that Android would show only
            // after scrolling, since its list view makes views just for the rows on screen.
            for (int i = 0; i < items.Count; i++)
            {
                if (list.IsGroupingEnabled)
                {
                    var group = items.GetGroup(i);
                    text.AppendLine("-- " + string.Join(" | ", CellTexts(items[i])));
                    for (int j = 0; j < group.Count; j++)
                    {
                        add('r', group[j], string.Join(" | ", CellTexts(group[j])), list, i, j);
                        CellButtons((group[j] as ViewCell)?.View, add);
                    }
                }
                else
                {
                    add('r', items[i], string.Join(" | ", CellTexts(items[i])), list, -1, i);
                    CellButtons((items[i] as ViewCell)?.View, add);
                }
            }
        }

        /// <summary>The buttons, switches and tappable views (an image by its file) of a row, each tappable on its own.</summary>
        private static void CellButtons(Element element, AddTarget add)
        {
            if (element == null || element is VisualElement visual && !visual.IsVisible)
            {
                return;
            }
            if (element is Button button)
            {
                add('b', button, "  (" + button.Text + ")" + State(button));
                return;
            }
            if (element is Switch toggle)
            {
                add('s', toggle, "  switch: " + (toggle.IsToggled ? "on" : "off") + State(toggle));
                return;
            }
            if (element is View view && Tappable(view))
            {
                add('o', view, "  (" + (((view as Image)?.Source as FileImageSource)?.File ?? string.Join(" | ", Texts(view))) + ")");
                return;
            }
            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                CellButtons(child, add);
            }
        }

        private static IEnumerable<string> CellTexts(Cell cell)
        {
            switch (cell)
            {
                case TextCell textCell:
                    return new[] { textCell.Text, textCell.Detail }.Where(t => !string.IsNullOrEmpty(t));
                case ViewCell viewCell when viewCell.View is Image image:
                    // A row that is one image shows the image's file name.
                    return new[] { System.IO.Path.GetFileName((image.Source as UriImageSource)?.Uri.AbsolutePath ?? (image.Source as FileImageSource)?.File) };
                case ViewCell viewCell when viewCell.View != null:
                    return Texts(viewCell.View);
                default:
                    return Enumerable.Empty<string>();
            }
        }

        /// <summary>The texts shown inside a view, in order.</summary>
        private static IEnumerable<string> Texts(Element element)
        {
            if (element is VisualElement visual && !visual.IsVisible)
            {
                yield break;
            }
            switch (element)
            {
                case Label label:
                    var text = label.FormattedText?.ToString() ?? label.Text;
                    if (!string.IsNullOrWhiteSpace(text))
                    {
                        yield return text;
                    }
                    yield break;
                case Entry entry:
                    yield return entry.Text;
                    yield break;
                case Button button:
                    yield return "(" + button.Text + ")";
                    yield break;
            }
            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                foreach (var text in Texts(child))
                {
                    yield return text;
                }
            }
        }

        internal static bool Tappable(View view) => view.GestureRecognizers.OfType<TapGestureRecognizer>().Any();

        private static string State(VisualElement element) => element.IsEnabled ? "" : " (disabled)";
    }
}
