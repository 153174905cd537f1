using AutoMapper;
using velnovio.Infrastructure.Common.Standard.Dtos.Stock;
using velnovio.MobileShared.Models.Common;

namespace velnovio.Mobile.Config
{
    public partial class AutoMapperConfigMobile
    {
        public class StockShortageMapProfile : Profile
        {
            public StockShortageMapProfile()
            {
                // The default barcode is picked on the list page from the item's barcodes.
                CreateMap<StockShortageDto, StockShortageModel>()
                    .ForMember(dest => dest.DefaultBarcode, opts => opts.Ignore())
                    .ReverseMap();
            }
        }
    }
}
