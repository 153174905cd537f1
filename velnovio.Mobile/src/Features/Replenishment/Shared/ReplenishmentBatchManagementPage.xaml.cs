/*
 * Confirming either the batch number entry or the best-before date picker runs one handler, which
 * checks the process model's batch data and executes the view model's ContinueCommand only when
 * that data is valid.
 */
using System;

using FreshMvvm;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using velnovio.Mobile.Controls;

namespace velnovio.Mobile.Features.Replenishment.Shared
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReplenishmentBatchManagementPage : Core.Mvvm.ActivityPage
    {
        public ReplenishmentBatchManagementPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            BatchNumberEntry.Completed += CheckAndExecuteContinueCommand;
            BestBeforeDatePicker.DateSelected += CheckAndExecuteContinueCommand;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Detaching here pairs with the attach in OnAppearing, so each reappearance leaves one
            // subscription per event and never fires continue twice.
            BatchNumberEntry.Completed -= CheckAndExecuteContinueCommand;
            BestBeforeDatePicker.DateSelected -= CheckAndExecuteContinueCommand;
        }

        private void CheckAndExecuteContinueCommand(object sender, EventArgs e)
        {
            var vm = (ReplenishmentBatchManagementViewModel)this.GetModel();
            // The validity check and command run later on the main thread, after this event
            // handler has returned.
            Device.BeginInvokeOnMainThread(() =>
            {
                if (!vm.ProcessModel.ValidBatchManagementData())
                {
                    return;
                }
                vm.ContinueCommand.Execute(null);
            });
        }
    }
}
