using AutoMapper;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Core;
using velnovio.Infrastructure.Common.Standard.Dtos.CustomerOrder;
using velnovio.Infrastructure.Common.Standard.Dtos.StockOperations;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.MobileShared.Core.Models;
using velnovio.MobileShared.Helpers;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.BatchManagement;
using velnovio.MobileShared.Services.Picklist;
using velnovio.MobileShared.Resources;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace velnovio.MobileShared.Services.Picklist
{
    public interface IPicklistService
    {
        Task<BoxModel> PutIntoBox(PutIntoBoxModel putIntoBoxModel);
        Task<PicklistItemModel> SplitOrderLine(IPicklistModelBase picklist, int quantityToPick, bool insertInsteadOfAppend = false);
        void MarkCurrentItemAsDeleted(IPicklistModelBase picklist, BoxModel box, int quantityToPick = 1);
        Task<InventoryKey> ValidateBatchManagement(IPicklistModelBase picklist, OptionalField<string> batchNumber, OptionalField<DateTime?> bestBeforeDate);
        Task<bool> ShouldDisplayBatchManagement(IPicklistModelBase picklist, bool gs1Scanned);
    }
}
