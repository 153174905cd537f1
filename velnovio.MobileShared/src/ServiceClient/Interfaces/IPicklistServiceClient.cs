/*
 * Declares awaitable picklist calls. They list active picklists for a location, read picklist
 * detail, and remove an item at a bin or mark it picked. The rest check or change the numbered box
 * range of a picklist and manage its defined boxes.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos.Picklist;
using velnovio.Infrastructure.Common.Standard.Enums;

namespace velnovio.MobileShared.ServiceClient.Interfaces
{
    #region using

    #endregion

    public interface IPicklistServiceClient
    {
        #region Public Methods and Operators

        Task<IList<PicklistDto>> GetActivePicklists(string forLocation, bool onlyParent = false, bool hide1SS = false);

        /// <summary>
        /// excludeSplitPicklistItems has no default, so every caller must choose a value.
        /// groupItems defaults to PicklistGroupItemsOptionsEnum.None and binGroup defaults to null.
        /// </summary>
        Task<IList<PicklistDetailDto>> GetPicklistDetail(
            int id,
            bool excludeSplitPicklistItems,
            PicklistGroupItemsOptionsEnum groupItems = PicklistGroupItemsOptionsEnum.None,
            string binGroup = null);

        Task<bool> DeleteItemFromPicklist(
            int id,
            int binId,
            int itemId,
            int quantity,
            int? orderlineId = null);

        Task<PicklistPickingProgressDto> MarkItemAsPicked(
            int id,
            int binId,
            int itemId);

        Task<ChangeBoxRangeResultDto> ChangeBoxRange(int picklistId, string locationId, int startBox, int endBox);

        /// <summary>
        /// Only numberOfPackages, startBox and locationId are required. endBox and
        /// excludePicklistId are nullable and default to null, and expressBoxes defaults to false.
        /// </summary>
        Task<CheckBoxRangeResultDto> CheckBoxRange(
            int numberOfPackages,
            int startBox,
            string locationId,
            bool expressBoxes = false,
            int? endBox = null,
            int? excludePicklistId = null);

        Task<IList<PicklistBoxDto>> GetDefinedBoxes(int picklistId);
        Task<bool> DefineBoxes(int picklistId, int[] boxNumbers);
        Task<PicklistBoxDto> GetPicklistBoxByBoxNr(int boxNr);

        #endregion
    }
}
