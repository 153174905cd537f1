/*
 * Contract for a replenishment process model that holds a list of line items and tracks the
 * current item together with its optional batch number and best-before date. The model can be
 * reset, brought up to date from a document update response after a status change, checked for
 * valid batch management data, and asked which items still remain to process.
 */
using System;
using System.Collections.Generic;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Update;
using velnovio.MobileShared.Core.Models;
using velnovio.MobileShared.Enums;
using velnovio.MobileShared.Models.Replenishment;

namespace velnovio.Mobile.Features.Replenishment.ProcessModel.Interface
{
    public interface IReplenishmentProcessModel
    {
        ReplenishmentLineItemModel CurrentItem { get; set; }
        OptionalField<string> CurrentItemBatchNumber { get; set; }
        OptionalField<DateTime?> CurrentItemBestBeforeDate { get; set; }

        ReplenishmentProgramTypeEnum ProgramTypeEnum { get; }

        void SetReplenishmentItems(List<ReplenishmentLineItemModel> replenishmentLineItems);

        void ResetModel();

        void UpdateDocumentAfterStatusChange(ReplenishmentDocumentUpdateResponseDto updateResponseDto);

        bool ValidBatchManagementData();

        List<ReplenishmentLineItemModel> GetRemainingItemsForProcess();
    }
}
