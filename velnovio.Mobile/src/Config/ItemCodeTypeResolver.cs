/*
 * Supplies AutoMapper with the code type to show for an item, taken either from an item or from an
 * invoice line's item; both paths end in one lookup of the code marked default.
 */
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using velnovio.Infrastructure.Common.Standard.Dtos.Invoice;
using velnovio.Infrastructure.Common.Standard.Dtos.Items;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.ValueObjects;
using velnovio.MobileShared.Models.Common;

namespace velnovio.Mobile.Config
{
    /// <summary>
    /// The code an item is shown with: the type of its default code.
    /// </summary>
    public class ItemCodeTypeResolver :
        IValueResolver<ItemInfoDto, ItemCodeDisplayModel, ItemCodeTypeEnum>,
        IValueResolver<InvoiceLineDto, ItemCodeDisplayModel, ItemCodeTypeEnum>
    {
        public ItemCodeTypeEnum Resolve(ItemInfoDto source, ItemCodeDisplayModel destination, ItemCodeTypeEnum destMember, ResolutionContext context)
        {
            return DefaultCodeType(source.Barcodes);
        }

        public ItemCodeTypeEnum Resolve(InvoiceLineDto source, ItemCodeDisplayModel destination, ItemCodeTypeEnum destMember, ResolutionContext context)
        {
            // An invoice line without an item passes null here, which yields Barcode.
            return DefaultCodeType(source.Item?.Barcodes);
        }

        private static ItemCodeTypeEnum DefaultCodeType(IEnumerable<ItemCode> codes)
        {
            // Takes the first code with IsDefault set, so with two defaults the earlier one wins;
            // a null list, an empty list or no default code gives Barcode.
            return codes?.FirstOrDefault(x => x.IsDefault)?.Type ?? ItemCodeTypeEnum.Barcode;
        }
    }
}
