/*
 * Entry that moves the process on when it is completed (Enter, or a scan the renderer completes):
 * it runs ContinueCommand with ContinueCommandParameter when the command can execute. Unless a page
 * binds it otherwise, ContinueCommand is the ContinueCommand of the entry's view model.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace velnovio.Mobile.Controls
{
    public class ContinueEntry : AdvancedEntry
    {
        public static readonly BindableProperty ContinueCommandProperty =
            BindableProperty.Create(nameof(ContinueCommand), typeof(ICommand), typeof(ContinueEntry));

        public static readonly BindableProperty ContinueCommandParameterProperty =
            BindableProperty.Create(nameof(ContinueCommandParameter), typeof(object), typeof(ContinueEntry));

        public ContinueEntry()
        {
            this.SetBinding(ContinueCommandProperty, nameof(ContinueCommand));
            Completed += OnCompleted;
        }

        public ICommand ContinueCommand
        {
            get => (ICommand)GetValue(ContinueCommandProperty);
            set => SetValue(ContinueCommandProperty, value);
        }

        public object ContinueCommandParameter
        {
            get => GetValue(ContinueCommandParameterProperty);
            set => SetValue(ContinueCommandParameterProperty, value);
        }

        private void OnCompleted(object sender, EventArgs e)
        {
            var command = ContinueCommand;
            if (command != null && command.CanExecute(ContinueCommandParameter))
            {
                command.Execute(ContinueCommandParameter);
            }
        }
    }
}
