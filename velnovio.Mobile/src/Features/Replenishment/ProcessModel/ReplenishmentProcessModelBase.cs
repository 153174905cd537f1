/*
 * Holds the state shared by the replenishment process pages: the document being worked on, its
 * item lines, the transport bin, and the current item with its batch number and best-before date
 * fields. Each constructor marks the model as initialized. Item lines are accepted only while the
 * model is initialized and only when every line belongs to the current document. ResetModel clears
 * the document, lines and current item, and the model stays uninitialized until
 * RefreshProcessModelData loads a new document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Update;
using velnovio.Mobile.Features.Replenishment.ProcessModel.Interface;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Core.Models;
using velnovio.MobileShared.Enums;
using velnovio.MobileShared.Models.Replenishment;

namespace velnovio.Mobile.Features.Replenishment.ProcessModel;

public class ReplenishmentProcessModelBase : NotifyPropertyChangedBase, IReplenishmentProcessModel
{
    private bool _isInitialized;
    
    public ReplenishmentProcessModelBase(ReplenishmentProgramTypeEnum programTypeEnum)
    {
        IsInitialized = true;
        ProgramTypeEnum = programTypeEnum;
    }
    
    public ReplenishmentProcessModelBase(ReplenishmentDocumentModel replenishmentDocument, ReplenishmentProgramTypeEnum programTypeEnum)
    {
        ReplenishmentDocument = replenishmentDocument;
        IsInitialized = true;
        ProgramTypeEnum = programTypeEnum;
    }

    public ReplenishmentProcessModelBase(ReplenishmentDocumentModel replenishmentDocument, List<ReplenishmentLineItemModel> replenishmentItems, ReplenishmentProgramTypeEnum programTypeEnum)
    {
        // The document is assigned before SetReplenishmentItems because that method compares each
        // line's ReplenishmentId with the document's Id.
        ReplenishmentDocument = replenishmentDocument;
        IsInitialized = true;
        SetReplenishmentItems(replenishmentItems);
        ProgramTypeEnum = programTypeEnum;
    }
    
    public bool IsInitialized
    {
        get => _isInitialized;
        private set
        {
            _isInitialized = value; 
            OnPropertyChanged();
        }
    }
    
    public ReplenishmentDocumentModel ReplenishmentDocument { get; private set; }
    
    public List<ReplenishmentLineItemModel>? ReplenishmentItems { get; private set; }
    
    public TransportBinDto? TransportBin { get; set; }
    
    public virtual ReplenishmentLineItemModel CurrentItem { get; set; }
    
    public OptionalField<string>? CurrentItemBatchNumber { get; set; }
    
    public OptionalField<DateTime?>? CurrentItemBestBeforeDate { get; set; }

    public ReplenishmentProgramTypeEnum ProgramTypeEnum { get; private set; }

    public void SetReplenishmentItems(List<ReplenishmentLineItemModel> replenishmentLineItems)
    {
        // After ResetModel the call is silently ignored, so no items are stored until the model is
        // initialized again.
        if (!IsInitialized)
        {
            return;
        }
        
        // An empty list passes this check and is stored as it is.
        if (replenishmentLineItems.Any(x => x.ReplenishmentId != ReplenishmentDocument.Id))
        {
            throw new Exception("Some of the lines do not belong to the initialized replenishment document");
        }
        
        ReplenishmentItems = replenishmentLineItems;
    }

    public virtual void ResetModel()
    {
        ReplenishmentDocument = null;
        ReplenishmentItems = null;
        IsInitialized = false;
        ResetCurrentItem();
    }

    public void ResetCurrentItem()
    {
        CurrentItem = null;
        CurrentItemBatchNumber = null;
        CurrentItemBestBeforeDate = null;
    }

    public void RefreshProcessModelData(ReplenishmentDocumentModel replenishmentDocument, List<ReplenishmentLineItemModel> itemLines)
    {
        ResetModel();
        ReplenishmentDocument = replenishmentDocument;
        // IsInitialized must be set back to true after ResetModel, otherwise SetReplenishmentItems
        // would drop the new lines.
        IsInitialized = true;
        SetReplenishmentItems(itemLines);
    }

    public void UpdateDocumentAfterStatusChange(ReplenishmentDocumentUpdateResponseDto updateResponseDto)
    {
        // Status and assignee are written into the existing document object, so anything holding a
        // reference to that object sees the change.
        ReplenishmentDocument.Status = updateResponseDto.StatusAfterUpdate;
        ReplenishmentDocument.AssignedToUser = updateResponseDto.Assignee;
    }

    public virtual bool ValidBatchManagementData()
    {
        // Values of fields that are not required are cleared to null, so later comparisons, such
        // as the one in the put model's override, consider only required data.
        CurrentItemBestBeforeDate.Value = CurrentItemBestBeforeDate.IsRequired ? CurrentItemBestBeforeDate.Value : null;
        CurrentItemBatchNumber.Value = CurrentItemBatchNumber.IsRequired ? CurrentItemBatchNumber.Value : null;

        return true;
    }

    public virtual List<ReplenishmentLineItemModel>
        GetRemainingItemsForProcess() => throw new Exception("Not implemented");
}
