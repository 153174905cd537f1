/*
 * Registers AutoMapper maps that turn item data from server DTOs into the mobile models: item
 * info, quick-search hits, bin contents, and invoice and delivery lines become item, code-display,
 * scanned-item and invoice-line models. The maps feed each other. Members mapped from the whole
 * source, such as ItemCodeDisplay, go through the matching ItemCodeDisplayModel maps registered
 * here. The OptionalField converters wrap and unwrap serial, batch and best-before values. Several
 * maps ignore a member in configuration and fill it in AfterMap, which runs after ordinary
 * members, resolver output included, are assigned.
 */
using AutoMapper;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Delivery;
using velnovio.Infrastructure.Common.Standard.Dtos.Invoice;
using velnovio.Infrastructure.Common.Standard.Dtos.Items;
using velnovio.Infrastructure.Common.Standard.ValueObjects;
using velnovio.Mobile.Features.Common.BasicStockOperations;
using velnovio.Mobile.Features.Relocate;
using velnovio.MobileShared.Config;
using velnovio.MobileShared.Core.Models;
using velnovio.MobileShared.Models.Common;
using System;
using System.Linq;

namespace velnovio.Mobile.Config
{
    public partial class AutoMapperConfigMobile
    {
        public partial class ItemMapProfile : Profile
        {
            /// <summary>
            /// All maps are registered when the profile is constructed, so adding this profile to a
            /// mapper configuration makes every map below available at once.
            /// </summary>
            public ItemMapProfile()
            {
                // Tags are joined with a comma and a space, so tags A and B give
                // TagsCommaDelimited "A, B". ItemCodeDisplay is built from the whole DTO by the
                // ItemInfoDto to ItemCodeDisplayModel map below. Inventory key, additional info
                // and the three quantities are left untouched here. SetRequiredFields runs in
                // AfterMap, after the converters have wrapped serial, batch and best-before with a
                // false flag. ReverseMap also registers the ItemInfoModel to ItemInfoDto
                // direction.
                CreateMap<ItemInfoDto, ItemInfoModel>()
                    .ForMember(dest => dest.Barcodes, opts => opts.MapFrom(x => x.Barcodes))
                    .ForMember(dest => dest.ItemNumberInternal, opts => opts.MapFrom(x => x.ItemNumberInternal))
                    .ForMember(dest => dest.ItemNumberSupplier, opts => opts.MapFrom(x => x.ItemNumberSupplier))
                    .ForMember(dest => dest.ShopItemNumber, opts => opts.MapFrom(x => x.ShopItemNumber))
                    .ForMember(dest => dest.TagsCommaDelimited, opts => opts.MapFrom(x => string.Join(", ", x.Tags)))
                    .ForMember(dest => dest.AbcTag, opts => opts.MapFrom(x => GetAbcTag(x.Tags)))
                    .ForMember(dest => dest.BestBeforeDate, opts => opts.MapFrom(x => x.BestBefore))
                    .ForMember(dest => dest.BatchNumber, opts => opts.MapFrom(x => x.BatchNumber))
                    .ForMember(dest => dest.SerialNumber, opts => opts.MapFrom(x => x.SerialNumber))
                    .ForMember(dest => dest.InventoryKey, opts => opts.Ignore())
                    .ForMember(dest => dest.AdditionalInfoName, opts => opts.Ignore())
                    .ForMember(dest => dest.AdditionalInfoValue, opts => opts.Ignore())
                    .ForMember(dest => dest.ItemCodeDisplay, opts => opts.MapFrom(x => x))
                    .ForMember(dest => dest.ImageUrl, opts => opts.MapFrom(src => src.ImageUrl))
                    .ForMember(dest => dest.TotalQty, opts => opts.Ignore())
                    .ForMember(dest => dest.LocationQty, opts => opts.Ignore())
                    .ForMember(dest => dest.Quantity, opts => opts.Ignore())
                    .AfterMap((src, dest) => SetRequiredFields(src.Tags, dest))
                    .ReverseMap();

                // Serial, batch and best-before travel as plain values; which of them the item
                // requires is set from its tags after the item is mapped.
                CreateMap<string, OptionalField<string>>().ConvertUsing(value => new OptionalField<string>(value, false));
                CreateMap<DateTime?, OptionalField<DateTime?>>().ConvertUsing(value => new OptionalField<DateTime?>(value, false));
                // These converters unwrap in the opposite direction, as the reversed ItemInfoModel
                // map needs. A null field gives null instead of failing on .Value.
                CreateMap<OptionalField<string>, string>().ConvertUsing(field => field == null ? null : field.Value);
                CreateMap<OptionalField<DateTime?>, DateTime?>().ConvertUsing(field => field == null ? null : field.Value);

                // Only these six members are mapped; every other member is ignored, so item
                // numbers, tags and optional fields stay at their defaults. The search result's
                // SummaryQuantity and LocationQuantity fill TotalQty and LocationQty, and the
                // smaller image URL is used.
                CreateMap<ItemQuickSearchResultDto, ItemInfoModel>()
                    .ForMember(dest => dest.Id, opts => opts.MapFrom(src => src.Id))
                    .ForMember(dest => dest.Name, opts => opts.MapFrom(src => src.ItemName))
                    .ForMember(dest => dest.ItemCodeDisplay, opts => opts.MapFrom(src => src))
                    .ForMember(dest => dest.TotalQty, opts => opts.MapFrom(src => src.SummaryQuantity))
                    .ForMember(dest => dest.LocationQty, opts => opts.MapFrom(src => src.LocationQuantity))
                    .ForMember(dest => dest.ImageUrl, opts => opts.MapFrom(src => src.SmallImageUrl))
                    .ForAllOtherMembers(opts => opts.Ignore());

                // A bin entry fills Quantity rather than TotalQty or LocationQty, and the item id
                // comes from its InventoryKey. InventoryKey must therefore be non-null.
                CreateMap<BinItemQuantityResultDto, ItemInfoModel>()
                    .ForMember(dest => dest.Id, opts => opts.MapFrom(src => src.InventoryKey.ItemId))
                    .ForMember(dest => dest.Name, opts => opts.MapFrom(src => src.Name))
                    .ForMember(dest => dest.ItemCodeDisplay, opts => opts.MapFrom(src => src))
                    .ForMember(dest => dest.Quantity, opts => opts.MapFrom(src => src.Quantity))
                    .ForMember(dest => dest.ImageUrl, opts => opts.MapFrom(src => src.SmallImageUrl))
                    .ForAllOtherMembers(opts => opts.Ignore());

                // Value is ignored during member mapping because it depends on Type, which
                // ItemCodeTypeResolver sets first. For example, with barcodes ("1", not default)
                // and ("2", default), both of the resolved type, Value becomes "2". Without the
                // default flag it would be "1". Barcodes must be non-null, since LINQ's
                // FirstOrDefault rejects a null source.
                CreateMap<ItemInfoDto, ItemCodeDisplayModel>()
                    .ForMember(dest => dest.Type, opts => opts.MapFrom<ItemCodeTypeResolver>())
                    .ForMember(dest => dest.Value, opts => opts.Ignore())
                    .AfterMap((src, dest) =>
                    {
                        // Value prefers the barcode of the resolved type marked IsDefault, else
                        // the first barcode of that type. FirstOrDefault on a reference element
                        // returns null when nothing matches, so .Value is read with ?. and ??
                        // falls back when no default barcode exists or its own Value is null.
                        dest.Value = src.Barcodes.FirstOrDefault(b => b.Type == dest.Type && b.IsDefault)?.Value ?? src.Barcodes.FirstOrDefault(b => b.Type == dest.Type)?.Value;
                    });

                // Only Type is carried back to the DTO. Every other DTO member is ignored, so
                // barcodes and names are not rebuilt from a display model.
                CreateMap<ItemCodeDisplayModel, ItemInfoDto>()
                    .ForMember(dest => dest.Type, opts => opts.MapFrom(x => x.Type))
                    .ForAllOtherMembers(opts => opts.Ignore());

                // Search results and bin contents carry one barcode, shown as the item's code.
                CreateMap<ItemQuickSearchResultDto, ItemCodeDisplayModel>()
                    .ForMember(dest => dest.Value, opts => opts.MapFrom(src => src.Barcode))
                    .ForMember(dest => dest.Type, opts => opts.Ignore());

                // As with the search-result map, Type is not set and keeps its default, because no
                // resolver runs for this source.
                CreateMap<BinItemQuantityResultDto, ItemCodeDisplayModel>()
                    .ForMember(dest => dest.Value, opts => opts.MapFrom(src => src.Barcode))
                    .ForMember(dest => dest.Type, opts => opts.Ignore());

                // The InvoiceLineModel map below reaches this map through its ItemCodeDisplay
                // member. ItemCodeTypeResolver is therefore used with InvoiceLineDto sources as
                // well as ItemInfoDto ones.
                CreateMap<InvoiceLineDto, ItemCodeDisplayModel>()
                    .ForMember(dest => dest.Type, opts => opts.MapFrom<ItemCodeTypeResolver>())
                    .ForMember(dest => dest.Value, opts => opts.Ignore())
                    .AfterMap((src, dest) =>
                    {
                        // Same rule as the ItemInfoDto map, applied to the barcodes of the line's
                        // Item. Item must be non-null; Value stays null when no barcode of the
                        // resolved type exists.
                        dest.Value = src.Item.Barcodes.FirstOrDefault(b => b.Type == dest.Type && b.IsDefault)?.Value ?? src.Item.Barcodes.FirstOrDefault(b => b.Type == dest.Type)?.Value;
                    });

                // Key is ignored in member mapping and built only in AfterMap. ItemInfo and its
                // SerialNumber, BatchNumber and BestBeforeDate fields must all be non-null,
                // because their Value is read directly.
                CreateMap<IMapToScannedItemModel, ScannedItemModel>()
                    .ForMember(dest => dest.Name, opts => opts.MapFrom(x => x.ItemInfo.Name))
                    .ForMember(dest => dest.ImageUrl, opts => opts.MapFrom(x => x.ItemInfo.ImageUrl))
                    .ForMember(dest => dest.Quantity, opts => opts.MapFrom(x => x.Quantity))
                    .ForMember(dest => dest.HasBatchManagementInformation, opts => opts.Ignore())
                    .ForMember(dest => dest.LastProcessingError, opts => opts.Ignore())
                    .ForMember(dest => dest.Key, opts => opts.Ignore())
                    .ForMember(dest => dest.SourceBinKey, opts => opts.Ignore())
                    .AfterMap((src, dest) =>
                    {
                        // For example, item id 7 with serial null, batch "B1" and no best-before
                        // date gives a key of (7, null, "B1", null).
                        dest.Key = new Infrastructure.Common.Standard.Dtos.Core.InventoryKey(src.ItemInfo.Id, src.ItemInfo.SerialNumber.Value, src.ItemInfo.BatchNumber.Value, src.ItemInfo.BestBeforeDate.Value);
                    });

                // Same as the preceding map, except that SourceBinKey is copied from
                // SourceBinItemKey, so the scanned item records the bin it is moved from.
                CreateMap<RelocateProcessModel, ScannedItemModel>()
                    .ForMember(dest => dest.Name, opts => opts.MapFrom(x => x.ItemInfo.Name))
                    .ForMember(dest => dest.ImageUrl, opts => opts.MapFrom(x => x.ItemInfo.ImageUrl))
                    .ForMember(dest => dest.Quantity, opts => opts.MapFrom(x => x.Quantity))
                    .ForMember(dest => dest.HasBatchManagementInformation, opts => opts.Ignore())
                    .ForMember(dest => dest.LastProcessingError, opts => opts.Ignore())
                    .ForMember(dest => dest.Key, opts => opts.Ignore())
                    .ForMember(dest => dest.SourceBinKey, opts => opts.MapFrom(x => x.SourceBinItemKey))
                    .AfterMap((src, dest) =>
                    {
                        dest.Key = new Infrastructure.Common.Standard.Dtos.Core.InventoryKey(src.ItemInfo.Id, src.ItemInfo.SerialNumber.Value, src.ItemInfo.BatchNumber.Value, src.ItemInfo.BestBeforeDate.Value);
                    });

                // Same pattern again, with SourceBinKey ignored, so it keeps its default.
                CreateMap<BasicStockOperationProcessModel, ScannedItemModel>()
                    .ForMember(dest => dest.Name, opts => opts.MapFrom(x => x.ItemInfo.Name))
                    .ForMember(dest => dest.ImageUrl, opts => opts.MapFrom(x => x.ItemInfo.ImageUrl))
                    .ForMember(dest => dest.Quantity, opts => opts.MapFrom(x => x.Quantity))
                    .ForMember(dest => dest.HasBatchManagementInformation, opts => opts.Ignore())
                    .ForMember(dest => dest.LastProcessingError, opts => opts.Ignore())
                    .ForMember(dest => dest.Key, opts => opts.Ignore())
                    .ForMember(dest => dest.SourceBinKey, opts => opts.Ignore())
                    .AfterMap((src, dest) =>
                    {
                        dest.Key = new Infrastructure.Common.Standard.Dtos.Core.InventoryKey(src.ItemInfo.Id, src.ItemInfo.SerialNumber.Value, src.ItemInfo.BatchNumber.Value, src.ItemInfo.BestBeforeDate.Value);
                    });

                // A delivery item already carries plain serial, batch and best-before values, so
                // the key is built from them without unwrapping. ImageUrl and Quantity are left
                // unset.
                CreateMap<MobileDeliveryItemDto, ScannedItemModel>()
                    .ForMember(dest => dest.Name, opts => opts.MapFrom(x => x.ItemName))
                    .ForMember(dest => dest.ImageUrl, opts => opts.Ignore())
                    .ForMember(dest => dest.Quantity, opts => opts.Ignore())
                    .ForMember(dest => dest.HasBatchManagementInformation, opts => opts.Ignore())
                    .ForMember(dest => dest.LastProcessingError, opts => opts.Ignore())
                    .ForMember(dest => dest.Key, opts => opts.Ignore())
                    .ForMember(dest => dest.SourceBinKey, opts => opts.Ignore())
                    .AfterMap((src, dest) =>
                    {
                        dest.Key = new Infrastructure.Common.Standard.Dtos.Core.InventoryKey(src.ItemId, src.SerialNumber, src.BatchNumber, src.BestBeforeDate);
                    });

                // Id comes from InvLineKey. Item goes through whichever map is registered for the
                // line item's type. ItemCodeDisplay is built from the whole line by the
                // InvoiceLineDto map above, so the line's Item must be non-null. SerialNumber is
                // taken from the line itself, and the three item-number members are not filled
                // here.
                CreateMap<InvoiceLineDto, InvoiceLineModel>()
                    .ForMember(dest => dest.Id, opts => opts.MapFrom(x => x.InvLineKey))
                    .ForMember(dest => dest.Item, opts => opts.MapFrom(x => x.Item))
                    .ForMember(dest => dest.Quantity, opts => opts.MapFrom(x => x.Quantity))
                    .ForMember(dest => dest.SerialNumber, opts => opts.MapFrom(x => x.SerialNumber))
                    .ForMember(dest => dest.HasReturn, opts => opts.MapFrom(x => x.HasReturn))
                    .ForMember(dest => dest.ItemNumberInternal, opts => opts.Ignore())
                    .ForMember(dest => dest.ItemNumberSupplier, opts => opts.Ignore())
                    .ForMember(dest => dest.ShopItemNumber, opts => opts.Ignore())
                    .ForMember(dest => dest.ItemCodeDisplay, opts => opts.MapFrom(x => x));
            }
        }
    }
}
