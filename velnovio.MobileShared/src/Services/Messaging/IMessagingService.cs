/*
 * Declares a single synchronous call that takes the current PicklistItemModel and a program name
 * and returns nothing. pickedQty is an optional nullable int, so callers may leave it out and it
 * stays null.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Delivery;
using velnovio.Infrastructure.Common.Standard.Dtos.Messaging;
using velnovio.Infrastructure.Common.Standard.Dtos.Picklist;
using velnovio.Infrastructure.Common.Standard.Exceptions;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.ServiceClient.Interfaces;

namespace velnovio.MobileShared.Services.Messaging
{
    using velnovio.Infrastructure.Common.Standard.Enums;

    #region using

    #endregion

    public interface IMessagingService
    {
        #region Public Methods and Operators
        void CreatePickEvent(PicklistItemModel currentItem, string programName, int? pickedQty = null);
        #endregion
    }
}
