/*
 * Converts server DTOs into mobile models through two AutoMapper profiles: box placement results
 * become box models, and picklist detail rows become picklist item models. The picklist map fills
 * the composite inventory key only after member mapping has finished.
 */
using AutoMapper;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Core;
using velnovio.Infrastructure.Common.Standard.Dtos.Items;
using velnovio.Infrastructure.Common.Standard.Dtos.Picklist;
using velnovio.Infrastructure.Common.Standard.Dtos.StockOperations;
using velnovio.MobileShared.Models.Common;

namespace velnovio.Mobile.Config
{
    public partial class AutoMapperConfigMobile
    {
        public class BoxMapProfile : Profile
        {
            public BoxMapProfile()
            {
                // Only the box number and colour need explicit renames (BoxNr to BoxNumber,
                // BoxColor to HexColor).
                CreateMap<PutIntoBoxResultDto, BoxModel>()
                .ForMember(dest => dest.BoxKey, opts => opts.MapFrom(x => x.BoxKey))
                .ForMember(dest => dest.BoxNumber, opts => opts.MapFrom(x => x.BoxNr))
                .ForMember(dest => dest.Description, opts => opts.MapFrom(x => x.Description))
                .ForMember(dest => dest.HexColor, opts => opts.MapFrom(x => x.BoxColor));
            }
        }

        public class PicklistMapProfile : Profile
        {
            public PicklistMapProfile()
            {
                CreateMap<PicklistDetailDto, PicklistItemModel>()
                .ForMember(dest => dest.QuantityToPick, opts => opts.MapFrom(x => x.Quantity))
                .ForMember(dest => dest.OrderlineId, opts => opts.MapFrom(x => x.OrderlineId))
                .ForMember(dest => dest.ItemInfo, opts => opts.MapFrom(x => x.Item))
                .ForMember(dest => dest.Bin, opts => opts.MapFrom(x => x.Bin))
                .ForMember(dest => dest.InMultipleBins, opts => opts.MapFrom(x => x.InMultipleBins))
                .ForMember(dest => dest.Deleted, opts => opts.Ignore())
                .ForMember(dest => dest.Box, opts => opts.Ignore())
                .ForMember(dest => dest.QuantityPicked, opts => opts.Ignore())
                .ForMember(dest => dest.CurrentItemBinStockInformation, opts => opts.Ignore())
                .ForMember(dest => dest.InventoryKey, opts => opts.Ignore())
                .ForMember(dest => dest.PicklistId, opts => opts.MapFrom(x => x.PicklistId))
                .ForMember(dest => dest.PickedStatus, opts => opts.MapFrom(x => x.Item.PickedStatus))
                .ForMember(dest => dest.OrdersOnPicklist, opts => opts.MapFrom(x => x.OrdersOnPicklist))
                .AfterMap((src, dest) =>
                {
                    // The key is built by a constructor from three Item fields, so it is set after
                    // mapping and not matched by name. A null Item would throw here.
                    dest.InventoryKey = new InventoryKey(src.Item.Id, src.Item.BatchNumber, src.Item.BestBefore);
                });
            }
        }
    }
}
