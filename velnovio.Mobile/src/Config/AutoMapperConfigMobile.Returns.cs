/*
 * Sets up AutoMapper maps for returns: a selected return line becomes a return-line DTO, and an
 * invoice search model becomes its DTO. The maps exist only once a mapper configuration adds this
 * profile, which runs its constructor to register them. Mapping calls made later then use those
 * stored maps.
 */
using AutoMapper;
using velnovio.Infrastructure.Common.Standard.Dtos.Invoice;
using velnovio.Infrastructure.Common.Standard.Dtos.Returns;
using velnovio.Mobile.Features.Return;
using velnovio.MobileShared.Models.Common;

namespace velnovio.Mobile.Config
{
    public partial class AutoMapperConfigMobile
    {
        /// <summary>
        /// Nested inside the partial configuration class; AutoMapper reads only the maps that the
        /// constructor registers.
        /// </summary>
        public class ReturnsMapProfile : Profile
        {
            public ReturnsMapProfile()
            {
                // Every destination member is either mapped from the selected line or explicitly
                // ignored. Ignored members, such as prices, item names and descriptions, are left
                // untouched by the map, so they hold their defaults on a new DTO. Listing them
                // keeps AutoMapper's configuration validation from reporting them as unmapped.
                // Nested values are flattened: BatchNumber and BestBeforeDate come from the
                // wrapped values in ItemInfo, ReasonId and ItemQualityClassificationId come from
                // the Id of the chosen reason and classification, and ItemBarcode comes from
                // Barcode.
                CreateMap<SelectedReturnLine, ReturnLineDto>()
                    .ForMember(dest => dest.Id, opts => opts.Ignore())
                    .ForMember(dest => dest.BatchNumber, opts => opts.MapFrom(src => src.ItemInfo.BatchNumber.Value))
                    .ForMember(dest => dest.BestBeforeDate, opts => opts.MapFrom(src => src.ItemInfo.BestBeforeDate.Value))
                    .ForMember(dest => dest.CustomerComment, opts => opts.MapFrom(src => src.CustomerComment))
                    .ForMember(dest => dest.InvoiceLineId, opts => opts.MapFrom(src => src.InvoiceLineId))
                    .ForMember(dest => dest.IsSpecialCase, opts => opts.MapFrom(src => src.IsSpecialCase))
                    .ForMember(dest => dest.PrintItemLabel, opts => opts.MapFrom(src => src.PrintItemLabel))
                    .ForMember(dest => dest.LocationCode, opts => opts.Ignore())
                    .ForMember(dest => dest.Quantity, opts => opts.MapFrom(src => src.Quantity))
                    .ForMember(dest => dest.ReasonId, opts => opts.MapFrom(src => src.Reason.Id))
                    .ForMember(dest => dest.ItemQualityClassificationId, opts => opts.MapFrom(src => src.ItemQualityClassification.Id))
                    .ForMember(dest => dest.UserComment, opts => opts.MapFrom(src => src.UserComment))
                    .ForMember(dest => dest.LocationCode, opts => opts.MapFrom(src => src.LocationCode))
                    .ForMember(dest => dest.BinId, opts => opts.MapFrom(src => src.BinId))
                    .ForMember(dest => dest.LineAmount, opts => opts.Ignore())
                    .ForMember(dest => dest.ItemName, opts => opts.Ignore())
                    .ForMember(dest => dest.InternalItemCode, opts => opts.Ignore())
                    .ForMember(dest => dest.ItemIdShop, opts => opts.Ignore())
                    .ForMember(dest => dest.ItemId, opts => opts.Ignore())
                    .ForMember(dest => dest.ItemBarcode, opts => opts.MapFrom(src => src.Barcode))
                    .ForMember(dest => dest.InvoiceItemSerialNumber, opts => opts.Ignore())
                    .ForMember(dest => dest.InvoiceItemQuantity, opts => opts.Ignore())
                    .ForMember(dest => dest.ItemPriceNet, opts => opts.Ignore())
                    .ForMember(dest => dest.ItemPriceGross, opts => opts.Ignore())
                    .ForMember(dest => dest.InvoiceItemPriceNet, opts => opts.Ignore())
                    .ForMember(dest => dest.InvoiceItemPriceGross, opts => opts.Ignore())
                    .ForMember(dest => dest.InvoiceFullItemPriceNet, opts => opts.Ignore())
                    .ForMember(dest => dest.InvoiceFullItemPriceGross, opts => opts.Ignore())
                    .ForMember(dest => dest.InvoiceCurrency, opts => opts.Ignore())
                    .ForMember(dest => dest.BinDetail, opts => opts.Ignore())
                    .ForMember(dest => dest.ReasonDescription, opts => opts.Ignore())
                    .ForMember(dest => dest.ItemQualityClassificationDescription, opts => opts.Ignore())
                    .ForMember(dest => dest.InvoiceItemTaxRate, opts => opts.Ignore())
                    .ForMember(dest => dest.ReturnItemQuantity, opts => opts.Ignore());

                // No member options are given, so members are paired by AutoMapper's naming
                // conventions, which include flattening nested properties into concatenated names.
                CreateMap<InvoiceSearchModel, InvoiceSearchDto>();
            }
        }
    }
}
