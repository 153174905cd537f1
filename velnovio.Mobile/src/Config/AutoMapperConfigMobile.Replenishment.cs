/*
 * Registers an AutoMapper profile that turns replenishment DTOs from the infrastructure layer into
 * the mobile app's models: documents with their transport bins, and line items built from either a
 * search-lines result or a full item-details result. The two bin maps at the top serve as nested
 * maps for the bin members of those results. All maps are registered in the profile constructor,
 * and AutoMapper resolves nested maps when the configuration is built, so the order of the
 * CreateMap calls does not matter.
 */
using AutoMapper;
using velnovio.Domain.Common.Standard;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.SearchLines;
using velnovio.MobileShared.Models.Replenishment;

namespace velnovio.Mobile.Config;

public partial class AutoMapperConfigMobile
{
    /// <summary>
    /// Mapper Profile for Replenishment Document
    /// </summary>
    public partial class ReplenishmentMapProfile : Profile
    {

        /// <summary>
        /// Constructor of the ReplenishmentMapProfile
        /// </summary>
        public ReplenishmentMapProfile()
        {
            // Only Id and Name are copied. ForAllOtherMembers(Ignore) leaves every other
            // BinDtoLight member at its default and keeps configuration validation from reporting
            // them as unmapped.
            CreateMap<TransportBinDto, BinDtoLight>()
               .ForMember(dest => dest.Id, opts => opts.MapFrom(x => x.Id))
               .ForMember(dest => dest.Name, opts => opts.MapFrom(x => x.Name))
               .ForAllOtherMembers(opts => opts.Ignore());

            // A line's source bin, as the lines' other bins are.
            CreateMap<ReplenishmentFromBinDto, BinDto>()
               .ForMember(dest => dest.Quantity, opts => opts.Ignore())
               .ForMember(dest => dest.LocationCode, opts => opts.Ignore())
               .ForMember(dest => dest.LastInventoryDate, opts => opts.Ignore());

            // Unlike the line-item maps, this one has no ForAllOtherMembers, so destination
            // members not listed here are still filled by AutoMapper's same-name convention. Bins
            // is mapped item by item into TransportBins, which needs a registered map for the
            // element types. The explicit entries matter where names differ, such as
            // ReplenishmentId becoming Id.
            CreateMap<ReplenishmentDocumentDto, ReplenishmentDocumentModel>()
                .ForMember(dest => dest.Id, opts => opts.MapFrom(x => x.ReplenishmentId))
                .ForMember(dest => dest.DocumentNumber, opts => opts.MapFrom(x => x.DocumentNumber))
                .ForMember(dest => dest.Status, opts => opts.MapFrom(x => x.Status))
                .ForMember(dest => dest.NumberOfItems, opts => opts.MapFrom(x => x.NumberOfItems))
                .ForMember(dest => dest.RequiredQty, opts => opts.MapFrom(x => x.RequiredQty))
                .ForMember(dest => dest.PickedQty, opts => opts.MapFrom(x => x.PickedQty))
                .ForMember(dest => dest.NotPickedQty, opts => opts.MapFrom(x => x.NotPickedQty))
                .ForMember(dest => dest.PutQty, opts => opts.MapFrom(x => x.PutQty))
                .ForMember(dest => dest.AssignedToUser, opts => opts.MapFrom(x => x.AssignedToUser))
                .ForMember(dest => dest.RecordCreatedOn, opts => opts.MapFrom(x => x.RecordCreatedOn))
                .ForMember(dest => dest.TransportBins, opts => opts.MapFrom(x => x.Bins))
                .ForMember(dest => dest.RecordCreatedOn, opts => opts.MapFrom(x => x.RecordCreatedOn));

            // The search result is flat, so each bin is rebuilt from an id and name pair. For
            // example, FromBinId 12 and FromBinName "A-01" give a SourceBin with Id 12 and Name
            // "A-01", and its other members stay unset. Because every other member is ignored, a
            // model built from this map lacks DocumentNumber, Tags, Codes, batch data and the
            // closed flag. It carries only identity, pictures, quantities and bins.
            CreateMap<SearchLinesDetailedDto, ReplenishmentLineItemModel>()
                 .ForMember(dest => dest.ReplenishmentId, opts => opts.MapFrom(x => x.ReplenishmentId))
                 .ForMember(dest => dest.ReplenishmentLineId, opts => opts.MapFrom(x => x.ReplenishmentLineId))
                 .ForMember(dest => dest.ItemName, opts => opts.MapFrom(x => x.ItemName))
                 .ForMember(dest => dest.ItemId, opts => opts.MapFrom(x => x.ItemId))
                 .ForMember(dest => dest.Eanupc, opts => opts.MapFrom(x => x.EANUPC))
                 .ForMember(dest => dest.PicSmall, opts => opts.MapFrom(x => x.picSmall))
                 .ForMember(dest => dest.PicLarge, opts => opts.MapFrom(x => x.picLarge))
                 .ForMember(dest => dest.RequiredQty, opts => opts.MapFrom(x => x.RequiredQty))
                 .ForMember(dest => dest.PickedQty, opts => opts.MapFrom(x => x.PickedQty))
                 .ForMember(dest => dest.PutQty, opts => opts.MapFrom(x => x.PutQty))
                 .ForMember(dest => dest.NotPickedQty, opts => opts.MapFrom(x => x.NotPickedQty))
                 .ForMember(dest => dest.TransportBin, opts => opts.MapFrom(x => new TransportBinDto { Id = x.TransportBinId, Name = x.TransportBinName }))
                 .ForMember(dest => dest.SourceBin, opts => opts.MapFrom(x => new BinDto { Id = x.FromBinId, Name = x.FromBinName }))
                 .ForMember(dest => dest.ToBinId, opts => opts.Ignore())
                 .ForAllOtherMembers(dest => dest.Ignore());

            // Fills the same line model as the search map but from the detailed result. It adds
            // document number, tags, batch list, scannable codes, manufacturer, closed flag and
            // modification time. There is no ForAllOtherMembers here, so unlisted members fall
            // back to name matching. TagList and ScannableItemCodesList are listed explicitly
            // because their names differ from Tags and Codes. ToBinId is ignored in both line
            // maps, so it is never set from these DTOs.
            CreateMap<ReplenishmentItemDetailsDto, ReplenishmentLineItemModel>()
                .ForMember(dest => dest.ReplenishmentLineId, opts => opts.MapFrom(x => x.ReplenishmentLineId))
                .ForMember(dest => dest.DocumentNumber, opts => opts.MapFrom(x => x.DocumentNumber))
                .ForMember(dest => dest.ItemId, opts => opts.MapFrom(x => x.ItemId))
                .ForMember(dest => dest.ItemName, opts => opts.MapFrom(x => x.ItemName))
                .ForMember(dest => dest.Eanupc, opts => opts.MapFrom(x => x.Eanupc))
                .ForMember(dest => dest.Tags, opts => opts.MapFrom(x => x.TagList))
                .ForMember(dest => dest.BatchManagementList, opts => opts.MapFrom(x => x.BatchManagementList))
                .ForMember(dest => dest.PicSmall, opts => opts.MapFrom(x => x.PicSmall))
                .ForMember(dest => dest.PicLarge, opts => opts.MapFrom(x => x.PicLarge))
                .ForMember(dest => dest.RequiredQty, opts => opts.MapFrom(x => x.RequiredQty))
                .ForMember(dest => dest.PickedQty, opts => opts.MapFrom(x => x.PickedQty))
                .ForMember(dest => dest.PutQty, opts => opts.MapFrom(x => x.PutQty))
                .ForMember(dest => dest.NotPickedQty, opts => opts.MapFrom(x => x.NotPickedQty))
                .ForMember(dest => dest.SourceBin, opts => opts.MapFrom(x => x.FromBin))
                .ForMember(dest => dest.TransportBin, opts => opts.MapFrom(x => x.TransportBin))
                .ForMember(dest => dest.RecordModifiedOn, opts => opts.MapFrom(x => x.RecordModifiedOn))
                .ForMember(dest => dest.Codes, opts => opts.MapFrom(x => x.ScannableItemCodesList))
                .ForMember(dest => dest.IsClosed, opts => opts.MapFrom(x => x.IsClosed))
                .ForMember(dest => dest.Manufacturer, opts => opts.MapFrom(x => x.Manufacturer))
                .ForMember(dest => dest.ToBinId, opts => opts.Ignore());
        }
    }
}
