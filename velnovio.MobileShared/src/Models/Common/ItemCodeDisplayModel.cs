/*
 * Pairs an item code with its type and maps the type to a localized title.
 */
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.MobileShared.Resources;

namespace velnovio.MobileShared.Models.Common
{
    public class ItemCodeDisplayModel
    {
        public ItemCodeTypeEnum Type { get; set; }
        public string Value { get; set; }

        /// <summary>
        /// Title is looked up from the resources on each read rather than stored.
        /// </summary>
        public string Title
        {
            get
            {
                switch (Type)
                {
                    case ItemCodeTypeEnum.Barcode:
                        return VelnovioMobileResource.General_Barcode;
                    case ItemCodeTypeEnum.ShopCode:
                        return VelnovioMobileResource.General_ShopItemNumber;
                    case ItemCodeTypeEnum.InternalCode:
                        return VelnovioMobileResource.General_InternalItemNumber;
                    // Any enum value other than the three listed gets the barcode title, just as
                    // Barcode does.
                    default:
                        return VelnovioMobileResource.General_Barcode;
                }
            }
            
        }
    }
}
