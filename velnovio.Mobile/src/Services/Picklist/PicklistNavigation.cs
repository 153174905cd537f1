/*
 * Moves a picklist on after an item is handled. When the picklist reports its last item, it shows
 * a success snackbar and pops navigation back to the root. Otherwise it can remove the current
 * item, move to the next item, and then run a callback supplied by the caller.
 */
using System;
using System.Threading.Tasks;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Resources;

namespace velnovio.Mobile.Services.Picklist
{
    public class PicklistNavigation
    {
        private readonly ICoreMobileServices _coreServices;
        private readonly IPicklistModelBase _picklist;

        public PicklistNavigation(ICoreMobileServices coreServices, IPicklistModelBase picklist)
        {
            _picklist = picklist;
            _coreServices = coreServices;
        }

        public async Task GoToNextItem(bool removeCurrentItem = false, bool switchItem = false, bool findUnscanned = false, Action removeFromNavigation = null)
        {

            // The last-item check runs first, so on the last item none of the flags or the
            // callback take effect. The message names the bin group when one is set, and otherwise
            // names the picklist id.
            if (_picklist.IsLastItem)
            {
                var succesMessage = string.IsNullOrEmpty(_picklist.BinGroup) 
                    ? string.Format(VelnovioMobileResource.General_PicklistOperationSuccess, _picklist.Id) 
                    : string.Format(VelnovioMobileResource.General_PicklistCombinationOperationSuccess, _picklist.BinGroup);

                _coreServices.Snackbar.Show(succesMessage);
                 await _coreServices.Navigation.PopToRoot(true);
                return;
            }

            if (removeCurrentItem)
            {
                _picklist.RemoveCurrentItemFromPicklist();
            }

            if (switchItem)
            {
                _picklist.NextItemOnPicklist(findUnscanned);
            }

            // This runs even when both flags are false; a null callback is skipped.
            removeFromNavigation?.Invoke();

        }
    }
}
