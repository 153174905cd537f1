/*
 * Sets the toolbar message of a picklist process view model from the state of the current picklist
 * item. It does nothing when the view model, process model, picklist or current item is missing.
 * It hides the message when picking progress is turned off. If the current item has a picked
 * status, it shows a green message with the picker's username and the picked time. The time uses
 * the current UI culture's short date and short time patterns. If no picked status exists but the
 * picklist as a whole is in progress, it shows the in-progress text in the accent colour. In every
 * other case it hides the message.
 */
using System.Globalization;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Features.Common.Picklist;
using velnovio.MobileShared.Constants;
using velnovio.MobileShared.Resources;
using Xamarin.Forms;

namespace velnovio.Mobile.Helpers
{
    public static class PickingProgressMessageHelper
    {
        public static void HandleToolbarMessage(ProcessViewModelBase<PicklistProcessModel> processViewModel, bool isPickingProgressVisible)
        {
            if (processViewModel?.ProcessModel?.Picklist?.CurrentItem == null)
            {
                return;
            }

            if (!isPickingProgressVisible)
            {
                processViewModel.HideToolbarMessage();
                return;
            }

            //We picked current item.
            if (processViewModel.ProcessModel.Picklist.CurrentItem.PickedStatus != null)
            {
                // Joins the short date and short time with a space, so an en-US culture gives a
                // value such as "3/4/2024 2:05 PM".
                var dateTime =
                    $"{processViewModel.ProcessModel.Picklist.CurrentItem.PickedStatus.PickedTime.ToString(CultureInfo.CurrentUICulture.DateTimeFormat.ShortDatePattern)} " +
                    $"{processViewModel.ProcessModel.Picklist.CurrentItem.PickedStatus.PickedTime.ToString(CultureInfo.CurrentUICulture.DateTimeFormat.ShortTimePattern)}";

                var message = $"{VelnovioMobileResource.Picklist_PickingScannedBy} " +
                              $"{processViewModel.ProcessModel.Picklist.CurrentItem.PickedStatus.UserName} - " +
                              $"{dateTime}";

                // Show success message.
                processViewModel.ShowToolbarMessage(message,
                    (Color) Application.Current.Resources[MobileConstants.ColorGreen]);

            }

            // Someone else is working on it.
            else if(processViewModel.ProcessModel.Picklist.PickingStatus == PicklistPickingProgressEnum.Inprogress)
            {
                processViewModel.ShowToolbarMessage(VelnovioMobileResource.Picklist_PickingInProgress,
                    (Color) Application.Current.Resources[MobileConstants.ColorAccent]);
            }

            else
            {
                processViewModel.HideToolbarMessage();
                return;
            }
        }
    }
}
