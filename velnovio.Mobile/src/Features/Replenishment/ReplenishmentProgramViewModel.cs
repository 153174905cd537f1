/*
 * A menu screen that opens one of three replenishment sub-screens (list, pick or put) through
 * FreshMvvm page model navigation. Each button command is created on first read and cached in its
 * backing field, and each one calls an Open method. The Open methods share the SubpageOpened flag,
 * so repeated taps push only one page. ViewIsAppearing clears the flag each time this view shows
 * again, which lets the buttons work after the user comes back.
 */
using FreshMvvm;
using velnovio.Mobile.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Features.Replenishment.Pick;
using velnovio.Mobile.Features.Replenishment.ProcessModel;
using velnovio.Mobile.Features.Replenishment.Put;
using velnovio.Mobile.Features.Replenishment.List;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared;
using velnovio.MobileShared.Core;
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace velnovio.Mobile.Features.Replenishment
{
    public class ReplenishmentProgramViewModel : ProcessViewModelBase<ReplenishmentPickProcessModel>
    {
        private ICommand _listButtonCommand;
        private ICommand _pickButtonCommand;
        private ICommand _putButtonCommand;
        /// <summary>
        /// Set by any Open method before it pushes a page and cleared only in ViewIsAppearing.
        /// While it is true, every button tap returns without navigating.
        /// </summary>
        private bool SubpageOpened;

        public ReplenishmentProgramViewModel(ICoreMobileServicesFactory coreFactory) 
            : base(coreFactory)
        {
        }

        protected override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);

            // Runs after the base handling whenever this view appears, including on return from a
            // pushed sub-page, so the next tap can navigate again.
            SubpageOpened = false;
        }

        protected override Task<ValidationResult> OnContinueValidate()
        {
            throw new NotImplementedException($"{nameof(ReplenishmentProgramViewModel)} does not implement {nameof(OnContinueValidate)} event.");
        }

        public override Task OnContinue()
        {
            throw new NotImplementedException($"{nameof(ReplenishmentProgramViewModel)} does not implement {nameof(OnContinue)} event.");
        }


        #region Commands

        /// <summary>
        /// Gets the list button command.
        /// </summary>
        /// <value>The list button command.</value>
        public ICommand ListButtonCommand => _listButtonCommand ?? (_listButtonCommand = new VelnovioVoidCommand(
            arg =>
            {
                // Built once on first read, so every binding gets the same command instance.
                OpenListProgram();
            }));

        /// <summary>
        /// Gets the pick button command.
        /// </summary>
        /// <value>The pick button command.</value>
        public ICommand PickButtonCommand => _pickButtonCommand ?? (_pickButtonCommand = new VelnovioVoidCommand(
            arg =>
            {
                OpenPickProgram();
            }
        ));

        /// <summary>
        /// Gets the put button command.
        /// </summary>
        /// <value>The put button command.</value>
        public ICommand PutButtonCommand => _putButtonCommand ?? (_putButtonCommand = new VelnovioVoidCommand(
            arg =>
            {
                OpenPutProgram();
            }
        ));

        #endregion Commands

        private async void OpenListProgram()
        {
            // The flag is set before the await, so a second tap made while the push is still
            // running returns here.
            if (SubpageOpened)
                return;
            SubpageOpened = true;
            await CoreMethods.PushPageModel<ReplenishmentListViewModel>(true);
        }

        private void OpenPickProgram()
        {
            if (SubpageOpened)
                return;
            SubpageOpened = true;
            // The push task is not awaited, so this method returns as soon as navigation starts.
            // The flag is still set before the push begins.
            CoreMethods.PushPageModel<ReplenishmentPickListViewModel>(true);
        }
        private void OpenPutProgram()
        {
            if (SubpageOpened)
                return;
            SubpageOpened = true;
            // Opens the put flow at its transport-bin scan screen, with the same guard as the
            // other two buttons.
            CoreMethods.PushPageModel<ReplenishmentPutScanTransportBinViewModel>(true);
        }

    }
}
