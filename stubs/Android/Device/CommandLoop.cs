// The device's input: commands read line by line from any TextReader; after each one the app is
// let run until idle and the screen is written to the TextWriter.
using System;
using System.IO;
using System.Linq;
using Android.App;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AApplication = Android.App.Application;

namespace AndroidDevice
{
    /// <summary>
    /// Commands (a target is a reference shown on the screen such as e1, b2, r3, t1, d1, an
    /// x:Name, or the text the target shows):
    ///   type TARGET TEXT   focus the field (also a dialog's) and type TEXT in place of its text;
    ///                      a date picker picks the date TEXT (e.g. 2027-06-30)
    ///   type TEXT          type TEXT into the focused field at its cursor
    ///   enter              the keyboard's action key in the focused field
    ///   tap TARGET         tap a button, field, list row, toolbar item, tab, switch, picker (its list opens as a dialog) or dialog button
    ///   answer TEXT        tap the open dialog's button or item showing TEXT
    ///   scan BARCODE       scan with the device's scanner (DataWedge)
    ///   photo FILE         the next photo the camera takes or the gallery picks is FILE
    ///   hold ROW           a long press on a list row
    ///   back               the Back key
    ///   menu               open or close the flyout menu
    ///   home               the Home key: the app goes to the background
    ///   open               bring the app back from the background
    ///   show               write the screen again
    ///   quit               close the app and stop
    /// </summary>
    public sealed class CommandLoop
    {
        private readonly Handheld _handheld;
        private readonly TextReader _input;
        private readonly TextWriter _output;
        // The errors since the start are shown, so one that stopped the app from starting is seen.
        private int _errorsShown;
        private int _soundsShown;

        public CommandLoop(Handheld handheld, TextReader input, TextWriter output)
        {
            _handheld = handheld;
            _input = input;
            _output = output;
            _soundsShown = handheld.Sounds.Count;
        }

        /// <summary>Writes the screen, then runs commands until quit or the end of the input.</summary>
        public void Run()
        {
            WriteScreen();
            string line;
            while ((line = _input.ReadLine()) != null)
            {
                if (line.Trim() == "quit" || line.Trim() == "exit")
                {
                    break;
                }
                Execute(line);
                WriteScreen();
            }
        }

        /// <summary>Runs one command, then waits until the app is idle.</summary>
        public void Execute(string line)
        {
            line = line.Trim();
            var space = line.IndexOf(' ');
            var verb = space < 0 ? line : line.Substring(0, space);
            var rest = space < 0 ? "" : line.Substring(space + 1).Trim();
            try
            {
                switch (verb)
                {
                    case "":
                    case "show":
                        break;
                    case "type":
                        _handheld.RunOnUiThread(() => Type(rest));
                        break;
                    case "enter":
                        _handheld.RunOnUiThread(Enter);
                        break;
                    case "tap":
                        _handheld.RunOnUiThread(() => Tap(Find(rest)));
                        break;
                    case "answer":
                        _handheld.RunOnUiThread(() => Tap(Find(rest, dialogOnly: true)));
                        break;
                    case "scan":
                        _handheld.Scan(rest);
                        break;
                    case "photo":
                        if (!File.Exists(rest))
                        {
                            throw new ArgumentException(rest == "" ? "photo needs a file" : "no file " + rest);
                        }
                        Plugin.Media.MediaImplementation.NextPhotoPath = Path.GetFullPath(rest);
                        break;
                    case "hold":
                        if (rest == "")
                        {
                            throw new ArgumentException("hold needs a row");
                        }
                        _handheld.RunOnUiThread(() => Hold(Find(rest)));
                        break;
                    case "back":
                        _handheld.RunOnUiThread(Back);
                        break;
                    case "menu":
                        _handheld.RunOnUiThread(Menu);
                        break;
                    case "home":
                        _handheld.RunOnUiThread(() =>
                        {
                            var top = AApplication.Current.TopActivity;
                            top?.PerformPause();
                            top?.PerformStop();
                        });
                        break;
                    case "open":
                        _handheld.RunOnUiThread(() =>
                        {
                            var top = AApplication.Current.TopActivity;
                            top?.PerformStart();
                            top?.PerformResume();
                        });
                        break;
                    case "help":
                        _output.WriteLine("type TARGET TEXT | type TEXT | enter | tap TARGET | answer TEXT | scan BARCODE | photo FILE | hold ROW | back | menu | home | open | show | quit");
                        break;
                    default:
                        throw new ArgumentException("unknown command: " + verb + " (help lists them)");
                }
            }
            catch (ArgumentException ex)
            {
                _output.WriteLine("? " + ex.Message);
            }
            _handheld.WaitForIdle();
        }

        private void WriteScreen()
        {
            var errors = _handheld.Errors;
            foreach (var error in errors.Skip(_errorsShown))
            {
                _output.WriteLine("! " + error.GetType().Name + ": " + error.Message);
            }
            _errorsShown = errors.Count;
            var sounds = _handheld.Sounds;
            foreach (var sound in sounds.Skip(_soundsShown))
            {
                _output.WriteLine("(sound) " + sound);
            }
            _soundsShown = sounds.Count;
            _output.Write(_handheld.Show());
            _output.Flush();
        }

        /// <summary>A target of the screen as it is now: by reference, by x:Name, then by the text it shows.</summary>
        private static Screen.Target Find(string name, bool dialogOnly = false)
        {
            Screen.Render();
            var targets = Screen.Targets.Where(t => !dialogOnly || t.Ref.StartsWith("d")).ToList();
            var found = targets.FirstOrDefault(t => t.Ref == name);
            if (found == null && !dialogOnly && FindByName(Screen.ContentPage(), name) is Element named)
            {
                found = targets.FirstOrDefault(t => t.Item == named);
            }
            found = found
                ?? targets.FirstOrDefault(t => Shows(t, name, exact: true))
                ?? targets.FirstOrDefault(t => Shows(t, name, exact: false));
            if (found == null)
            {
                throw new ArgumentException("nothing on the screen is " + name);
            }
            return found;
        }

        private static object FindByName(Page page, string name)
        {
            try
            {
                return page?.FindByName(name);
            }
            catch (InvalidOperationException)
            {
                // A page built in code has no name scope.
                return null;
            }
        }

        private static bool Shows(Screen.Target target, string name, bool exact)
        {
            var text = target.Item is TextView view ? (view is EditText ? view.Hint : view.Text)
                : target.Item is Xamarin.Forms.Button formsButton ? formsButton.Text
                : target.Item is InputView input ? (input as Entry)?.Placeholder ?? input.AutomationId
                : target.Item is AlertDialog alert ? alert.Items[target.Index]
                : target.Text;
            if ((target.Item as Element)?.AutomationId == name)
            {
                return true;
            }
            return text != null && (exact ? string.Equals(text.Trim(), name, StringComparison.OrdinalIgnoreCase) : text.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        private static void Tap(Screen.Target target)
        {
            switch (target.Item)
            {
                case Android.Widget.Button dialogButton:
                    dialogButton.PerformClick();
                    break;
                case AlertDialog alert:
                    alert.ClickItem(target.Index);
                    break;
                case Xamarin.Forms.Button button:
                    if (button.IsEnabled)
                    {
                        ((IButtonController)button).SendPressed();
                        ((IButtonController)button).SendReleased();
                        ((IButtonController)button).SendClicked();
                    }
                    break;
                case ImageButton imageButton:
                    if (imageButton.IsEnabled)
                    {
                        ((IButtonController)imageButton).SendClicked();
                    }
                    break;
                case ToolbarItem item:
                    if (item.IsEnabled)
                    {
                        ((IMenuItemController)item).Activate();
                    }
                    break;
                case Page tab when tab.Parent is TabbedPage tabbed:
                    tabbed.CurrentPage = tab;
                    break;
                case Switch toggle:
                    if (toggle.IsEnabled)
                    {
                        toggle.IsToggled = !toggle.IsToggled;
                    }
                    break;
                case Picker picker:
                    if (picker.IsEnabled)
                    {
                        // The picker's list opens as a dialog; answering with an item selects it.
                        var items = picker.Items.ToArray();
                        new AlertDialog.Builder(AApplication.Current.TopActivity)
                            .SetTitle(picker.Title)
                            .SetItems(items, (o, e) => picker.SelectedIndex = e.Which)
                            .Create().Show();
                    }
                    break;
                case Cell cell:
                    if (target.Group >= 0)
                    {
                        ((IListViewController)target.List).NotifyRowTapped(target.Group, target.Index, cell);
                    }
                    else
                    {
                        ((IListViewController)target.List).NotifyRowTapped(target.Index, cell);
                    }
                    break;
                case InputView input:
                    var edit = NativeOf(input);
                    if (edit != null)
                    {
                        edit.Tap();
                    }
                    else
                    {
                        input.Focus();
                    }
                    break;
                case View view when Screen.Tappable(view):
                    foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>().Where(g => g.NumberOfTapsRequired == 1))
                    {
                        tap.SendTapped(view);
                    }
                    break;
                default:
                    throw new ArgumentException(target.Ref + " cannot be tapped");
            }
        }

        /// <summary>A long press on a row of a list that takes one: the row is selected and the list's LongPressedCommand runs.</summary>
        private static void Hold(Screen.Target target)
        {
            if (!(target.Item is Cell cell && target.List is MR.Gestures.ListView list))
            {
                throw new ArgumentException(target.Ref + " is no row that takes a long press");
            }
            list.RaiseLongPressed(cell.BindingContext);
        }

        /// <summary>"type e1 text" when e1 names a field on the screen; else the whole text goes to the focused field.</summary>
        private static void Type(string rest)
        {
            var space = rest.IndexOf(' ');
            Screen.Target target = null;
            if (space > 0)
            {
                try
                {
                    target = Find(rest.Substring(0, space));
                }
                catch (ArgumentException)
                {
                }
            }
            var edit = target?.Item as EditText ?? (target?.Item is InputView input ? NativeOf(input) : null);
            if (edit != null)
            {
                if (!edit.IsFocused)
                {
                    edit.Tap();
                }
                edit.SelectAll();
                edit.Type(rest.Substring(space + 1));
                return;
            }
            if (target?.Item is DatePicker picker)
            {
                // The date the user picks in the picker's calendar.
                picker.Date = DateTime.Parse(rest.Substring(space + 1), System.Globalization.CultureInfo.InvariantCulture);
                return;
            }
            if (target?.Item is InputView field)
            {
                field.Focus();
                field.Text = rest.Substring(space + 1);
                return;
            }
            if (!(Screen.FocusedView() is TextView focused))
            {
                throw new ArgumentException("no field has the focus");
            }
            focused.Type(rest);
        }

        private static void Enter()
        {
            if (Screen.FocusedView() is TextView focused)
            {
                focused.PerformEditorAction();
            }
        }

        /// <summary>Back closes a cancelable dialog, then a light-dismiss popup; else it goes to the activity.</summary>
        private static void Back()
        {
            var app = AApplication.Current;
            var dialog = app.Dialogs.LastOrDefault();
            if (dialog != null)
            {
                dialog.Cancel();
                return;
            }
            var popup = Xamarin.CommunityToolkit.UI.Views.PopupHost.Shown.LastOrDefault();
            if (popup != null)
            {
                popup.LightDismiss();
                return;
            }
            app.TopActivity?.OnBackPressed();
        }

        private static void Menu()
        {
            var flyout = PageHost.Current?.ShownPages.OfType<FlyoutPage>().LastOrDefault()
                ?? throw new ArgumentException("this page has no menu");
            flyout.IsPresented = !flyout.IsPresented;
        }

        /// <summary>The EditText an entry is shown in (a search bar has none).</summary>
        private static EditText NativeOf(InputView input) => (PageHost.Current?.GetRenderer(input) as EntryRenderer)?.Control;
    }
}
