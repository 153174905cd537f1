/*
 * Extends the shared replenishment state for the put program with the lines still to be put on the
 * current transport bin and a list of scanned put quantities. Choosing a current item derives from
 * its tags whether batch number and best-before date apply. Batch data entered for that item is
 * checked against the lines for the same item on the bin. Scans are collected in
 * ScannedItemDataParamsList, and ResetModel also clears that list together with the last scanned
 * item and the suggested-bins flag.
 */
using System.Collections.Generic;
using System.Linq;
using velnovio.Infrastructure.Common.Standard.Dtos.Items;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Update.LinePut;
using velnovio.Infrastructure.Common.Standard.Enums.Replenishment;
using velnovio.MobileShared.Core.Models;
using velnovio.MobileShared.Enums;
using velnovio.MobileShared.Models.Replenishment;

namespace velnovio.Mobile.Features.Replenishment.ProcessModel;

public class ReplenishmentPutProcessModel : ReplenishmentProcessModelBase
{
    private ReplenishmentLineItemModel _currentItem;
    private ReplenishmentLineItemModel _lastScannedItem;
    private bool _shouldDisplaySuggestedBins;

    public ReplenishmentPutProcessModel(ReplenishmentDocumentModel replenishmentDocument) : base(replenishmentDocument, ReplenishmentProgramTypeEnum.Put)
    {
        ScannedItemDataParamsList = new List<ItemDataParams>();
    }

    public override ReplenishmentLineItemModel CurrentItem
    {
        get => _currentItem;
        set
        {
            _currentItem = value;
            if (_currentItem is not null)
            {
                // Whether any tag name contains "Batch Number" or "Best Before Date" decides the
                // second argument of each new field, and both values start as null. Setting null
                // leaves the previous fields in place.
                CurrentItemBatchNumber = new(null, _currentItem.Tags.Any(x => x.Name.Contains("Batch Number")));
                CurrentItemBestBeforeDate = new(null, _currentItem.Tags.Any(x => x.Name.Contains("Best Before Date")));
            }
        } 
    }
    
    public override bool ValidBatchManagementData()
    {
        base.ValidBatchManagementData();
        
        // After the base call, a non-required field holds null. For example, an item with no batch
        // tags matches only an entry whose batch number and best-before date are both null.
        var currentPutBatchManagementData = ItemsForPut.Where(x => x.ItemId == CurrentItem.ItemId).SelectMany(l => l.BatchManagementList).ToList();

        if (currentPutBatchManagementData.Any(x => x.BatchNumber == CurrentItemBatchNumber.Value
                                                   && x.BestBeforeDate == CurrentItemBestBeforeDate.Value))
        {
            return true;
        }

        return false;
    }

    public ReplenishmentLineItemModel LastScannedItem
    {
        get => _lastScannedItem;
        set
        {
            _lastScannedItem = value;
            OnPropertyChanged();
        }
    }

    public bool ShouldDisplaySuggestedBins
    {
        get => _shouldDisplaySuggestedBins;
        set
        {
            _shouldDisplaySuggestedBins = value;
            OnPropertyChanged();
        }
    }
    
    public List<ItemDataParams> ScannedItemDataParamsList { get; set; }
    
    public List<ReplenishmentLineItemModel> ItemsForPut
    {
        get
        {
            // For put replenishment documents with the following statuses all the items are considered fully put
            if (ReplenishmentDocument.Status is 
                ReplenishmentStatusEnum.Closed)
            {
                return null;
            }
            
            return ReplenishmentItems.Where(x => x.PutQty < x.RequiredQty && x.TransportBin.Id == TransportBin.Id).ToList();
        }
    }

    public bool AnyMoreItemsToBePutOnCurrentTransportBin()
    {
        // Closed lines are excluded here, unlike in ItemsForPut alone; AnyMoreItemsToBePut checks
        // all lines regardless of transport bin.
        return ItemsForPut.Any(x => x.PutQty < x.RequiredQty && !x.IsClosed);
    }
    
    public bool AnyMoreItemsToBePut()
    {
        return ReplenishmentItems.Any(x => !x.IsClosed);
    }

    public bool HasScannedItems()
    {
        return ScannedItemDataParamsList?.Any() == true;
    }

    public void AddScannedItemToList(ItemDataParams itemData)
    {
        var scannedItemInList = ScannedItemDataParamsList?.Find(x => x.ItemId == CurrentItem.ItemId);
        // Scans with no batch number and no best-before date are merged into an existing entry for
        // the current item, so scanning 3 and then 2 gives one entry with PutQty 5. Any scan with
        // batch data becomes a separate entry.
        if (scannedItemInList != null && itemData.BatchNumber == null && !itemData.BestBeforeDate.HasValue)
        {
            scannedItemInList.PutQty += itemData.PutQty;
            return;
        }
        
        ScannedItemDataParamsList.Add(itemData);
    }
    
    public override List<ReplenishmentLineItemModel>GetRemainingItemsForProcess() => ItemsForPut;

    public override void ResetModel()
    {
        base.ResetModel();
        ScannedItemDataParamsList.Clear();
        ShouldDisplaySuggestedBins = false;
        LastScannedItem = null;
    }
}
