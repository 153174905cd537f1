/*
 * Builds one AutoMapper mapper for the mobile app by registering the nested mapping profiles into
 * a single configuration, validating every map, and only then creating the mapper, so a mapping
 * gap makes the call throw instead of returning.
 */
using AutoMapper;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.StockOperations;
using velnovio.MobileShared.Models.Common;

namespace velnovio.Mobile.Config
{
    public partial class AutoMapperConfigMobile
    {
        public static IMapper Configure()
        {
            var config = new MapperConfiguration(cfg =>
            {
                cfg.AddProfile<BinMapProfile>();
                cfg.AddProfile<StockMovementTypeMapProfile>();
                cfg.AddProfile<BoxMapProfile>();
                cfg.AddProfile<PicklistMapProfile>();
                cfg.AddProfile<ReturnsMapProfile>();
                cfg.AddProfile<ItemMapProfile>();
                cfg.AddProfile<StockShortageMapProfile>();
                cfg.AddProfile<ReplenishmentMapProfile>();
            });
            // This throws if any destination member has neither a matching source member nor
            // explicit configuration, so such gaps fail when Configure runs rather than leaving
            // default values later.
            config.AssertConfigurationIsValid();
            return config.CreateMapper();
        }

        public class BinMapProfile : Profile
        {
            public BinMapProfile()
            {
                // HasItems, HasRequestedQuantity and IsSelected have no counterpart on BinDto, so they must
                // stay ignored or the validity check at startup throws.
                CreateMap<BinDto, BinModel>()
                    .ForMember(dest => dest.HasItems, opts => opts.Ignore())
                    .ForMember(dest => dest.HasRequestedQuantity, opts => opts.Ignore())
                    .ForMember(dest => dest.IsSelected, opts => opts.Ignore());
            }
        }
        public class StockMovementTypeMapProfile : Profile
        {
            public StockMovementTypeMapProfile()
            {
                // Every member maps by name with no overrides, so a new model property without a
                // matching DTO member fails the startup check.
                CreateMap<StockMovementTypeDto, StockMovementTypeModel>();
            }
        }
    }
}
