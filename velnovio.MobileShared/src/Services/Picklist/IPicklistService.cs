/*
 * Declares picklist operations: putting items into a box, splitting an order line by a quantity,
 * marking the current item as deleted, and checking batch management for a picklist.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Core;
using velnovio.MobileShared.Core.Models;
using velnovio.MobileShared.Models.Common;
using System;
using System.Threading.Tasks;

namespace velnovio.MobileShared.Services.Picklist
{
    public interface IPicklistService
    {
        Task<BoxModel> PutIntoBox(PutIntoBoxModel putIntoBoxModel);
        Task<PicklistItemModel> SplitOrderLine(IPicklistModelBase picklist, int quantityToPick, bool insertInsteadOfAppend = false);
        /// <summary>
        /// The only synchronous member here, and quantityToPick defaults to 1 when omitted.
        /// </summary>
        void MarkCurrentItemAsDeleted(IPicklistModelBase picklist, BoxModel box, int quantityToPick = 1);
        Task<InventoryKey> ValidateBatchManagement(IPicklistModelBase picklist, OptionalField<string> batchNumber, OptionalField<DateTime?> bestBeforeDate);
        Task<bool> ShouldDisplayBatchManagement(IPicklistModelBase picklist, bool gs1Scanned);
    }
}
