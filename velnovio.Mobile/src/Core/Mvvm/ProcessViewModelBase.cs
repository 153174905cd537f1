/*
 * Base view model for one step of a process that carries a TModel, taken from the navigation data
 * in Init or the returned data in ReverseInit. ContinueCommand calls ValidateAndContinue, which
 * runs OnContinueValidate and, if it returns null, OnContinue. A clean pass plays a success sound.
 * A validation message or a caught service client exception shows a warning, calls
 * OnServiceClientException for the exception case, then OnContineError. Derived classes supply
 * validation and continuation, and may override the hooks and CanContinue.
 */
using velnovio.Infrastructure.Common.Standard.Exceptions;
using System;
using System.Drawing;
using System.Threading.Tasks;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.Infrastructure.Common.Standard.Interfaces.Core;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Core.Exceptions;

namespace velnovio.Mobile.Core.Mvvm
{
    public abstract class ProcessViewModelBase<TModel> : ActivityViewModelBase
        where TModel : class
    {
        TModel _processModel;
        IVelnovioCommand _continueCommand;
        /// <summary>
        /// Public field, set to true in the constructor; when false, a successful continue plays no
        /// sound.
        /// </summary>
        public bool ShouldBeepOnContinue;

        protected ProcessViewModelBase(ICoreMobileServicesFactory coreFactory)
            : base(coreFactory)
        {
            ShouldBeepOnContinue = true;

            // The command gets this view model, so VelnovioTaskCommand can work with it.
            ContinueCommand = new VelnovioTaskCommand(arg =>
                    ValidateAndContinue(),
                CanContinue,
                this);
        }

        public TModel ProcessModel
        {
            get => _processModel;
            set
            {
                _processModel = value;
                RaisePropertyChanged(nameof(ProcessModel));
            }
        }

        public IVelnovioCommand ContinueCommand
        {
            get => _continueCommand;
            private set
            {
                _continueCommand = value;
                RaisePropertyChanged(nameof(ContinueCommand));
            }
        }

        /// <summary>
        /// Returning null means the step is valid; a non-null result's Message is shown as a
        /// warning and OnContinue is skipped.
        /// </summary>
        protected abstract Task<ValidationResult> OnContinueValidate();
        public abstract Task OnContinue();

        /// <summary>
        /// By default delegates to RefreshProcessModelAndReturnToPage, which does nothing unless a
        /// derived class overrides it.
        /// </summary>
        public virtual Task OnServiceClientException(VelnovioServiceClientException e)
        {
            return RefreshProcessModelAndReturnToPage();
        }

        public virtual Task RefreshProcessModelAndReturnToPage()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Used as the command's can-execute check; it is evaluated again only after
        /// ChangeContinueCanExecute.
        /// </summary>
        public virtual bool CanContinue(object param)
        {
            return true;
        }

        public virtual Task OnContineError()
        {
            return Task.CompletedTask;
        }

        public override void Init(object initData)
        {
            base.Init(initData);
            AssignProcessModel(initData);
        }

        private async Task ValidateAndContinue()
        {
            // Stays null for plain validation failures, so OnServiceClientException runs only when
            // one of the two catch blocks ran.
            VelnovioServiceClientException clientServiceException = null;
            ValidationResult validationMessage;

            try
            {
                validationMessage = await OnContinueValidate();

                if (validationMessage is null)
                {
                    await OnContinue();
                }

            }
            catch (VelnovioServiceClientConnectionLostException exc)
            {
                // Both catch blocks turn the exception message into a ValidationResult and keep
                // the exception; exceptions of other types propagate out of the command.
                validationMessage = new ValidationResult(exc.Message);
                clientServiceException = exc;
            }
            catch (VelnovioServiceClientException exc)
            {
                validationMessage = new ValidationResult(exc.Message);
                clientServiceException = exc;
            }

            // Null here only when validation passed and OnContinue finished without a caught
            // exception.
            if (validationMessage is null)
            {
                if (ShouldBeepOnContinue)
                {
                    Core.NotificationSoundsService.PlaySuccess();
                }
            }
            else
            {
                await Core.Alerts.WarningOk(validationMessage.Message, true);

                if (!(clientServiceException is null))
                {
                    await OnServiceClientException(clientServiceException);
                }

                // Runs for both cases; for example, a validation result "X" shows "X", skips
                // OnServiceClientException, then calls this.
                await OnContineError();
            }
        }

        public override void ReverseInit(object returnedData)
        {
            base.ReverseInit(returnedData);
            AssignProcessModel(returnedData);
        }
        /// <summary>
        /// A null argument is ignored and the current model stays, while an object of another type
        /// throws InvalidOperationException.
        /// </summary>
        private void AssignProcessModel(object processModel)
        {
            if (processModel is null)
            {
                return;
            }

            if (!(processModel is TModel model))
            {
                throw new InvalidOperationException($"ProcessModel was expected to be {typeof(TModel)} but was {processModel.GetType()}");
            }

            ProcessModel = model;
        }

        /// <summary>
        /// Call this whenever the values that CanContinue reads change, so the bound control
        /// updates its enabled state.
        /// </summary>
        public void ChangeContinueCanExecute()
        {
            ContinueCommand.ChangeCanExecute();
        }

        public void ShowToolbarMessage(string msg, Color color)
        {
            // The text is set before the bar is shown, so it never appears with old text.
            ToolbarMessageText = msg;
            IsToolbarMessageVisible = true;
            ToolbarMessageColor = color;
        }

        public void HideToolbarMessage()
        {
            // Hidden first, then cleared, so the empty text is never shown.
            IsToolbarMessageVisible = false;
            ToolbarMessageText = string.Empty;
        }
    }
}
